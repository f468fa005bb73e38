/*
 * Lists, saves and deletes parceiros through stored procedures. Each method packs its arguments
 * into a dictionary keyed by the @ names of its SQL text. Omitted optional filters in Listar go
 * out as nulls, and Excluir does nothing without an id.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Parceiros
    {
        public Parceiros()
        {

        }

        /// <summary>
        /// InativosOcultar is always sent. The three optional filters default to null and are
        /// passed on as nulls, leaving their meaning to ParceirosListar.
        /// </summary>
        public DataTable Listar(bool InativosOcultar, int? idParceiro = null, bool? LiberacaoNecessaria = null, bool? ExpiracaoProxima = null)
        {
            string sql = @"execute ParceirosListar @InativosOcultar, @idParceiro, @LiberacaoNecessaria, @ExpiracaoProxima";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("InativosOcultar", InativosOcultar);
            dcParametros.Add("idParceiro", idParceiro);
            dcParametros.Add("LiberacaoNecessaria", LiberacaoNecessaria);
            dcParametros.Add("ExpiracaoProxima", ExpiracaoProxima);

            DataTable dt = Sistema.SQLExecutar(sql, dcParametros);
            return dt;
        }

        /// <summary>
        /// idParceiro may be null. All twenty values are sent exactly as received, with no
        /// validation or conversion in this method.
        /// </summary>
        public void Salvar(int? idParceiro, string nmParceiro, string nuCNPJCPF, string deEMail, string deObservacao, bool btAtivo, bool btEMailNotifacao, string nuTelefone, string deSoftware, string deGarvetraConexaoRemota, string deConexaoRemotaTipo, string deConexaoRemotaUsuario, string deConexaoRemotaSenha, string deConexaoRemotaChave, string deConexaoRemotaObservacao, DateTime? dtLicencaLiberacao, DateTime? dtLicencaExpiracao, DateTime? dtAbertoPrimeiro, DateTime? dtPagamentoUltimo, string nuVersao)
        {
            string sql = @"execute ParceiroSalvar @idParceiro, @nmParceiro, @nuCNPJCPF, @deEMail, @deObservacao, @btAtivo, @btEMailNotificacao, @nuTelefone, @deSoftware, @deGarvetraConexaoRemota, @deConexaoRemotaTipo, @deConexaoRemotaUsuario, @deConexaoRemotaSenha, @deConexaoRemotaChave, @deConexaoRemotaObservacao, @dtLicencaLiberacao, @dtLicencaExpiracao, @dtAbertoPrimeiro, @dtPagamentoUltimo, @nuVersao";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idParceiro", idParceiro);
            dcParametros.Add("nmParceiro", nmParceiro);
            dcParametros.Add("nuCNPJCPF", nuCNPJCPF);
            dcParametros.Add("deEMail", deEMail);
            dcParametros.Add("deObservacao", deObservacao);
            dcParametros.Add("btAtivo", btAtivo);
            // The argument btEMailNotifacao is stored under the key btEMailNotificacao, which
            // follows the spelling in the SQL text rather than the argument's.
            dcParametros.Add("btEMailNotificacao", btEMailNotifacao);
            dcParametros.Add("nuTelefone", nuTelefone);

            dcParametros.Add("deSoftware", deSoftware);
            dcParametros.Add("deGarvetraConexaoRemota", deGarvetraConexaoRemota);
            dcParametros.Add("deConexaoRemotaTipo", deConexaoRemotaTipo);
            dcParametros.Add("deConexaoRemotaUsuario", deConexaoRemotaUsuario);
            dcParametros.Add("deConexaoRemotaSenha", deConexaoRemotaSenha);
            dcParametros.Add("deConexaoRemotaChave", deConexaoRemotaChave);
            dcParametros.Add("deConexaoRemotaObservacao", deConexaoRemotaObservacao);
            // The licence, first-opened and last-payment dates are nullable and go as null when
            // not supplied.
            dcParametros.Add("dtLicencaLiberacao", dtLicencaLiberacao);
            dcParametros.Add("dtLicencaExpiracao", dtLicencaExpiracao);
            dcParametros.Add("dtAbertoPrimeiro", dtAbertoPrimeiro);
            dcParametros.Add("dtPagamentoUltimo", dtPagamentoUltimo);
            dcParametros.Add("nuVersao", nuVersao);

            Sistema.SQLExecutar(sql, dcParametros);
        }

        public void Excluir(int? idParceiro)
        {
            // A null id makes Excluir a no-op: no procedure runs and nothing is thrown.
            if (idParceiro.HasValue)
            {
                string sql = @"execute ParceiroExcluir @idParceiro";
                Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
                dcParametros.Add("idParceiro", idParceiro);

                Sistema.SQLExecutar(sql, dcParametros);
            }
        }
    }
}
