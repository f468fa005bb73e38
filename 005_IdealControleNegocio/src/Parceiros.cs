/*
 * Lists, saves and deletes partners through the data layer, and Listar can put a blank row first
 * in the returned table.
 */
using System;
using System.Data;
using System.Web;

using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Negocio
{
    public class Parceiros : NegocioBase< Dados.Parceiros>
    {
        public Parceiros() { }

        /// <summary>
        /// The second data-layer argument is always null. The other filters go to the data layer
        /// unchanged, and VazioIncluir only adds a row.
        /// </summary>
        public DataTable Listar(bool InativosOcultar = false, bool VazioIncluir = false, bool? LiberacaoNecessaria = null, bool? ExpiracaoProxima = null)
        {
            DataTable dtSaida = Dados.Listar(InativosOcultar, null, LiberacaoNecessaria, ExpiracaoProxima);
            if (!VazioIncluir)
                return dtSaida;

            // NewRow follows the table's schema and column defaults, and InsertAt index 0 puts it
            // first, so real partners start at index 1.
            DataRow drVazio = dtSaida.NewRow();
            dtSaida.Rows.InsertAt(drVazio, 0);

            return dtSaida;
        }

        /// <summary>
        /// All twenty values are forwarded in the same order, with no checks made here.
        /// </summary>
        public void Salvar(int? idParceiro, string nmParceiro, string nuCNPJCPF, string deEMail, string deObservacao, bool btAtivo, bool btEMailNotificacao, string nuTelefone, string deSoftware, string deGarvetraConexaoRemota, string deConexaoRemotaTipo, string deConexaoRemotaUsuario, string deConexaoRemotaSenha, string deConexaoRemotaChave, string deConexaoRemotaObservacao, DateTime? dtLicencaLiberacao, DateTime? dtLicencaExpiracao, DateTime? dtAbertoPrimeiro, DateTime? dtPagamentoUltimo, string nuVersao)
        {
            Dados.Salvar(idParceiro, nmParceiro, nuCNPJCPF, deEMail, deObservacao, btAtivo, btEMailNotificacao, nuTelefone, deSoftware, deGarvetraConexaoRemota, deConexaoRemotaTipo, deConexaoRemotaUsuario, deConexaoRemotaSenha, deConexaoRemotaChave, deConexaoRemotaObservacao, dtLicencaLiberacao, dtLicencaExpiracao, dtAbertoPrimeiro, dtPagamentoUltimo, nuVersao);
        }

        public void Excluir(int? idParceiro)
        {
            Dados.Excluir(idParceiro);
        }
    }
}
