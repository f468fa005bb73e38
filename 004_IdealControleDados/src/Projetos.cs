/*
 * Lists, saves and deletes projetos through stored procedures, using the same named-parameter
 * dictionaries as the other data classes here.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System.Collections.Generic;
    using System.Data;

    public class Projetos
    {
        public Projetos()
        {

        }

        public DataTable Listar(bool InativosOcultar)
        {
            // InativosOcultar is the only filter and is always sent.
            string sql = @"execute ProjetosListar @InativosOcultar";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("InativosOcultar", InativosOcultar);

            DataTable dt = Sistema.SQLExecutar(sql, dcParametros);
            return dt;
        }

        /// <summary>
        /// A null idProjeto is passed through as null, and ProjetoSalvar decides what that means.
        /// </summary>
        public void Salvar(int? idProjeto, string nmProjeto, string deProjeto, bool btAtivo)
        {
            string sql = @"execute ProjetoSalvar @idProjeto, @nmProjeto, @deProjeto, @btAtivo";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idProjeto", idProjeto);
            dcParametros.Add("nmProjeto", nmProjeto);
            dcParametros.Add("deProjeto", deProjeto);
            dcParametros.Add("btAtivo", btAtivo);

            Sistema.SQLExecutar(sql, dcParametros);
        }

        public void Excluir(int? idProjeto)
        {
            // Skips the call entirely for a null id, so no procedure runs and nothing is thrown.
            if (idProjeto.HasValue)
                Sistema.SQLExecutar(@"execute ProjetoExcluir @idProjeto", new Dictionary<string, dynamic>() { { "idProjeto", idProjeto } });
        }
    }
}
