/*
 * Turns one user's requests into a list of dictionaries, one per table row, each with the same
 * fixed keys.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Negocio
{
    public class Requisicoes : NegocioBase< Dados.Requisicoes>
    {
        public Requisicoes() { }

        /// <summary>
        /// The second data-layer argument is always null. idMensagem, idAtividade and idAssistencia
        /// are read as nullable ints, so those keys may hold null, while the other ids are read as
        /// int. ToList builds every dictionary inside this call.
        /// </summary>
        public List<Dictionary<string, object>> Listar(int UsuarioIdOuResposta)
        {

            EnumerableRowCollection<Dictionary<string, object>> saida =
                from req in Dados.Listar(UsuarioIdOuResposta, null).AsEnumerable()
                select new Dictionary<string, object>
                {
                    { "idRequisicao", req["idRequisicao"].ValorObter<int>() },
                    { "idUsuario", req["idUsuario"].ValorObter<int>() },
                    { "idUsuarioResposta", req["idUsuarioResposta"].ValorObter<int>() },
                    { "cdTipo", req["cdTipo"].ValorObter<string>() },
                    { "deRequisicao", req["deRequisicao"].ValorObter<string>() },
                    { "deResposta", req["deResposta"].ValorObter<string>() },
                    { "idMensagem", req["idMensagem"].ValorObter<int?>()},
                    { "idAtividade", req["idAtividade"].ValorObter<int?>()},
                    { "idAssistencia", req["idAssistencia"].ValorObter<int?>()}
                };

            return saida.ToList();
        }
    }
}
