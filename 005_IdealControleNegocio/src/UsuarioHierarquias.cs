/*
 * Forwards a user-hierarchy query, with its display flags and requesting user, to the data layer
 * and returns its sequence of dictionaries.
 */
using System.Collections.Generic;

using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Negocio
{
    public class UsuarioHierarquias : NegocioBase< Dados.UsuarioHierarquias> 
    {
        #region Construtor / Destrutor

        public UsuarioHierarquias() { }

        #endregion

        /// <summary>
        /// No copying or filtering happens here.
        /// </summary>
        public IEnumerable<Dictionary<string, object>> Listar(int UsuarioId, bool UsuariosExibe, bool ProjetosExibe, bool AtividadesExibe, bool Usuarios2Exibe, int UsuarioIdSolicitante)
        {
            IEnumerable<Dictionary<string, object>> lstResposta = Dados.Listar(UsuarioId, UsuariosExibe, ProjetosExibe, AtividadesExibe, Usuarios2Exibe, UsuarioIdSolicitante);
            return lstResposta;
        }
    }
}
