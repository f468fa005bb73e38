/*
 * Saves, deletes and lists time-clock entries per user. Listar and Imprimir run the same data
 * query and differ only in its last flag.
 */
using System;
using System.Data;
using System.Web;

using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Negocio
{
    public class Pontos : NegocioBase<Dados.Pontos>
    {
        public int Salvar(int? idPonto, int idUsuario, DateTime? dhRegistro, int? idUsuarioOperacao, bool? btAbono, string deAbono, bool? btObservacao, string deObservacao)
        {
            DataRow drPonto = Dados.Salvar(idPonto, idUsuario, dhRegistro, idUsuarioOperacao, btAbono, deAbono, btObservacao, deObservacao);
            // The result is the idPonto column of the row the data layer returns after saving.
            return drPonto["idPonto"].ValorObter<int>();
        }

        public void Excluir(int idUsuario, DateTime dhRegistro)
        {
            Dados.Excluir(idUsuario, dhRegistro);
        }

        public DataTable Listar(int idUsuario, DateTime dtInicial, DateTime dtFinal)
        {
            // With the flag false only the first returned table is used, while Imprimir passes
            // true and returns every table.
            DataTable[] dts = Dados.Listar(idUsuario, dtInicial, dtFinal, false);
            return dts[0];
        }

        public DataTable[] Imprimir(int idUsuario, DateTime dtInicial, DateTime dtFinal)
        {
            DataTable[] dts = Dados.Listar(idUsuario, dtInicial, dtFinal, true);
            return dts;
        }
    }
}
