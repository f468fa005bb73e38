/*
 * Lists requisicoes for one user id through RequisicoesListar, with an optional type code.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System.Collections.Generic;
    using System.Data;

    public class Requisicoes
    {
        public Requisicoes()
        {

        }

        public DataTable Listar(int idUsuarioOuidUsuarioResposta, string cdTipo = null)
        {
            string sql = @"execute RequisicoesListar @idUsuarioOuidUsuarioResposta, @cdTipo";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuarioOuidUsuarioResposta", idUsuarioOuidUsuarioResposta);
            dcParametros.Add("cdTipo", cdTipo);

            DataTable dt = Sistema.SQLExecutar(sql, dcParametros);
            return dt;
        }
    }
}
