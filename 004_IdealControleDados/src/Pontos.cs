/*
 * Wraps three stored procedures that save, delete and list records keyed by a user id and a
 * registration timestamp. Each method builds a dictionary of named values whose keys match the
 * placeholders in its execute statement, then passes both to Sistema. The methods share no state,
 * so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Ideal.Controle.Dados;
using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Dados
{
    public class Pontos
    {

        public DataRow Salvar(int? idPonto, int idUsuario, DateTime? dhRegistro, int? idUsuarioOperacao, bool? btAbono, string deAbono, bool? btObservacao, string deObservacao)
        {
            string SQL = "execute PontoSalvar @idPonto, @idUsuario, @dhRegistro, @idUsuarioOperacao, @btAbono, @deAbono, @btObservacao, @deObservacao";

            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            // Keys leave out the @ prefix, so each key must match its placeholder name without it.
            Parametros.Add("idPonto", idPonto);
            Parametros.Add("idUsuario", idUsuario);
            Parametros.Add("dhRegistro", dhRegistro);
            Parametros.Add("idUsuarioOperacao", idUsuarioOperacao);
            // Both false and null become null, so the procedure only ever receives true or null
            // for this flag; for example, btAbono=false sends null.
            Parametros.Add("btAbono", (btAbono==true) ? (bool?)true : null);
            Parametros.Add("deAbono", deAbono);
            Parametros.Add("btObservacao", (btObservacao == true) ? (bool?)true : null);
            Parametros.Add("deObservacao", deObservacao);

            DataTable Tabela = Sistema.SQLExecutar(SQL, Parametros);

            // An empty result yields null rather than an exception, so callers must check for
            // null.
            DataRow Linha = (Tabela.Rows.Count > 0) ? Tabela.Rows[0] : null;

            return Linha;
        }

        public void Excluir(int idUsuario, DateTime dhRegistro)
        {
            string SQL = "execute PontoExcluir @idUsuario, @dhRegistro";

            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            Parametros.Add("idUsuario", idUsuario);
            Parametros.Add("dhRegistro", dhRegistro);

            // Any result table is discarded.
            Sistema.SQLExecutar(SQL, Parametros);

        }

        public DataTable[] Listar(int idUsuario, DateTime dtInicial, DateTime dtFinal, bool btImpressao = false)
        {
            string SQL = "execute PontosListar @idUsuario, @dtInicial, @dtFinal, @btImpressao";

            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            Parametros.Add("idUsuario", idUsuario);
            Parametros.Add("dtInicial", dtInicial);
            Parametros.Add("dtFinal", dtFinal);
            Parametros.Add("btImpressao", btImpressao);

            // The array from NSQLExecutar is returned unchanged, and btImpressao defaults to false
            // when omitted.
            DataTable[] Tabela = Sistema.NSQLExecutar(SQL, Parametros);

            return Tabela;
        }

    }
}
