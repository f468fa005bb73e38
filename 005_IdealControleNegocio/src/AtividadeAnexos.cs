/*
 * Passes attachment reads, saves and deletes for an activity to the data layer, and shapes listed
 * rows into dictionaries whose deAnexo entry keeps the raw bytes.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ideal.Controle.Utilidades;
using Ideal.Controle.Dados;

namespace Ideal.Controle.Negocio
{
    public class AtividadeAnexos : NegocioBase<Dados.AtividadeAnexos>
    {
        public AtividadeAnexos()
        {
        }


        public IEnumerable<Dictionary<string, object>> Listar(int AtividadeId)
        {
            DataTable anexos = Dados.Listar(AtividadeId);
            // The query is lazy, so rows are read and converted only when the caller enumerates
            // it. A table with no rows gives an empty sequence, not null.
            var Anexos = (from ite in anexos.AsEnumerable() select new Dictionary<string, object>() { { "idAnexo", ite["idAnexo"].ValorObter<int>() }, { "idAtividade", ite["idAtividade"].ValorObter<int>() }, { "nmAnexo", ite["nmAnexo"].ValorObter<string>() }, { "deAnexo", ite["deAnexo"].ValorObter<byte[]>() } });
            return Anexos;
        }

        public void Salvar(int AtividadeId, string Nome, byte[] Anexo)
        {
            Dados.Salvar(AtividadeId, Nome, Anexo);
        }

        public void Excluir(int AtividadeId, string Nome)
        {
            Dados.Excluir(AtividadeId, Nome);
        }
    }
}
