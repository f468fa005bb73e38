/*
 * Runs UsuarioHierarquiasListar with a set of display flags. Each returned row is reshaped into a
 * dictionary of codigo, codigoPai, descricao, imagem and ordem, and the results are sorted by
 * ordem.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;

    public class UsuarioHierarquias
    {
        public UsuarioHierarquias()
        {

        }

        public IEnumerable<Dictionary<string, dynamic>> Listar(int idUsuario, bool UsuariosExibe, bool ProjetosExibe, bool AtividadesExibe, bool Usuarios2Exibe, int idUsuarioSolicitante)
        {
            string sql = @"execute UsuarioHierarquiasListar @idUsuario, @UsuariosExibe, @ProjetosExibe, @AtividadesExibe, @Usuarios2Exibe, @idUsuarioSolicitante";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuario", idUsuario);
            dcParametros.Add("UsuariosExibe", UsuariosExibe);
            dcParametros.Add("ProjetosExibe", ProjetosExibe);
            dcParametros.Add("AtividadesExibe", AtividadesExibe);
            dcParametros.Add("Usuarios2Exibe", Usuarios2Exibe);
            dcParametros.Add("idUsuarioSolicitante", idUsuarioSolicitante);

            DataTable dt = Sistema.SQLExecutar(sql, dcParametros);
            // codigoPai becomes null when the row has a pai and its codigo equals "U" followed by
            // that pai; for example, pai 5 with codigo "U5" gives null. Otherwise the codigoPai
            // column is used. Sorting compares ordem as strings, so "10" comes before "9".
            var hierarquias = from hie in dt.AsEnumerable()
                                  orderby hie["ordem"].ValorObter<string>()
                                  select new Dictionary<string, dynamic>() {
                                      {"codigo", hie["codigo"].ValorObter<string>() },
                                      {"codigoPai", hie["pai"].ValorObter<int?>() != null ? hie["codigo"].ValorObter<string>() == "U" + hie["pai"].ValorObter<int>() ? null : hie["codigoPai"].ValorObter<string>() : hie["codigoPai"].ValorObter<string>()},
                                      {"descricao", hie["descricao"].ValorObter<string>() },
                                      {"imagem", hie["imagem"].ValorObter<string>() },
                                      {"ordem", hie["ordem"].ValorObter<string>() }
                                  };
            // Returns the query unevaluated. The table is already filled, but the sorting and
            // projection run each time the caller enumerates, building new dictionaries on every
            // pass.
            return hierarquias;
        }
    }
}
