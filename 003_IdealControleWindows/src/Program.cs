/*
 * Asks for a user name and password in input boxes until Entrar returns a main window, then runs
 * that window as the application's message loop; an empty or cancelled user name ends the program
 * with no window shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Atualizacao;
using Ideal.Controle.Negocio;

namespace Ideal.Controle.Windows
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first input box, because this call throws once any window has
            // been created.
            Application.SetCompatibleTextRenderingDefault(false);

            frmPrincipal principal = null;
            while (principal == null)
            {
                string usuario = Util.EntradaExibir("Usuário:", "");
                // A cancelled input box returns "", so cancelling also exits.
                if (string.IsNullOrEmpty(usuario))
                    return;
                principal = Entrar(usuario, Util.EntradaExibir("Senha:", ""));
                if (principal == null)
                    Util.MensagemExibir("Usuário ou senha inválidos!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Application.Run(principal);
        }

        /// <summary>
        /// A janela principal do usuário, ou null quando o usuário ou a senha não conferem.
        /// </summary>
        internal static frmPrincipal Entrar(string Usuario, string Senha)
        {
            // A null result means the credentials were rejected.
            Dictionary<string, object> usuario = new Usuarios().Obter(Usuario, Senha, Application.ProductVersion);
            if (usuario == null)
                return null;
            var principal = new frmPrincipal();
            // Both ids start as the signed-in user's id.
            principal.Sistema.UsuarioId = (int)usuario["idUsuario"];
            principal.Sistema.UsuarioIdProcesso = (int)usuario["idUsuario"];
            return principal;
        }
    }
}
