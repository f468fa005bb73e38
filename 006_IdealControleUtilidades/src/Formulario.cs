using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ideal.Controle.Utilidades
{
    /// <summary>
    /// A base de todos os formulários: o seu Sistema (o usuário do programa, o da tela e os parâmetros de quem a abriu)
    /// e o evento da primeira ativação.
    /// </summary>
    public class Formulario : Form
    {
        private bool _ativado;

        public Sistema Sistema { get; } = new Sistema();

        public event EventHandler AtivouPrimeiraVez;

        public void Show(IWin32Window Dono, int UsuarioIdProcesso, Dictionary<string, object> Parametros = null)
        {
            Sistema.UsuarioIdProcesso = UsuarioIdProcesso;
            Sistema.Parametros = Parametros;
            Show(Dono);
        }

        public DialogResult ShowDialog(IWin32Window Dono, int UsuarioIdProcesso, Dictionary<string, object> Parametros)
        {
            Sistema.UsuarioIdProcesso = UsuarioIdProcesso;
            Sistema.Parametros = Parametros;
            return ShowDialog(Dono);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (!_ativado)
            {
                _ativado = true;
                AtivouPrimeiraVez?.Invoke(this, e);
            }
        }
    }
}
