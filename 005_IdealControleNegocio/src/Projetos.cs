/*
 * Lists, saves and deletes projects through the data layer, optionally with a blank first row.
 */
using System.Data;
using System.Web;

using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Negocio
{
    public class Projetos : NegocioBase<Dados.Projetos>
    {
        public Projetos() { }

        public DataTable Listar(bool InativosOcultar = false, bool VazioIncluir = false)
        {
            DataTable dtSaida = Dados.Listar(InativosOcultar);
            if (!VazioIncluir)
                return dtSaida;

            // The blank row is built from the table schema and goes in at index 0, so real
            // projects start at index 1.
            DataRow drVazio = dtSaida.NewRow();
            dtSaida.Rows.InsertAt(drVazio, 0);

            return dtSaida;
        }

        public void Salvar(int? idProjeto, string nmProjeto, string deProjeto, bool btAtivo)
        {
            Dados.Salvar(idProjeto, nmProjeto, deProjeto, btAtivo);
        }

        public void Excluir(int? idProjeto)
        {
            Dados.Excluir(idProjeto);
        }
    }
}
