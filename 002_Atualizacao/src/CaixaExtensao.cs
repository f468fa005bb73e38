using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Atualizacao
{
    /// <summary>
    /// Extensão da caixa de texto no tema: Ctrl+A seleciona todo o texto, também nas caixas que o tema torna de várias linhas.
    /// </summary>
    public class CaixaExtensao
    {
        public CaixaExtensao(TextBox Caixa)
        {
            Caixa.KeyDown += (sender, e) =>
            {
                if (e.Control && e.KeyCode == Keys.A)
                {
                    Caixa.SelectAll();
                    e.SuppressKeyPress = true;
                }
            };
        }
    }

    public static class CaixaTextoExtensao
    {
        private const int EM_SETTABSTOPS = 0xCB;

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageTabulacoes(IntPtr hWnd, int msg, int wParam, int[] lParam);

        /// <summary>
        /// Define as paradas de tabulação da caixa a cada Espacos espaços (4 unidades de diálogo por caractere).
        /// </summary>
        public static void TabulacaoEspacoDefinir(this TextBox Caixa, int Espacos)
        {
            SendMessageTabulacoes(Caixa.Handle, EM_SETTABSTOPS, 1, new[] { Espacos * 4 });
        }
    }
}
