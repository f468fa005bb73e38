/*
 * Lists a user's linked users through UsuarioLigacoesListar, always sending false for
 * @MomentoDescOrdenar.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System.Data;
    using System.Collections.Generic;

    public class UsuarioLigacoes
    {
        public UsuarioLigacoes()
        {

        }

        public DataTable Listar(int UsuarioId, bool IncluirUsuarioPrincipal, bool ImagensIgnorar = false, string Hash = null)
        {
            DataTable dt = Sistema.SQLExecutar("execute UsuarioLigacoesListar @idUsuario, @UsuarioPrincipalIncluir, @ImagensIgnorar, @MomentoDescOrdenar, @Hash", new Dictionary<string, dynamic>() { { "idUsuario", UsuarioId }, { "UsuarioPrincipalIncluir", IncluirUsuarioPrincipal }, { "ImagensIgnorar", ImagensIgnorar }, { "MomentoDescOrdenar", false }, { "Hash", Hash } });

            return dt;
        }
    }
}
