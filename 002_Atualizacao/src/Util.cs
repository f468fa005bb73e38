using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Atualizacao
{
    /// <summary>
    /// Utilidades das telas: execução adiada, mensagens, entrada de texto, escala de DPI e imagens.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Executa a ação depois de Milissegundos, na thread da interface que a pediu.
        /// </summary>
        public static void AssincronoConclusaoExecutar(Action Acao, int Milissegundos)
        {
            var temporizador = new Timer { Interval = Math.Max(1, Milissegundos) };
            temporizador.Tick += (sender, e) =>
            {
                temporizador.Stop();
                temporizador.Dispose();
                Acao();
            };
            temporizador.Start();
        }

        /// <summary>
        /// Executa a ação em segundo plano depois de Milissegundos.
        /// </summary>
        public static void AssincronoExecutar(Action Acao, int Milissegundos)
        {
            Task.Delay(Milissegundos).ContinueWith(tarefa => Acao());
        }

        public static void ControleBufferDuploDefinir(Control Controle)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Controle, true, null);
        }

        /// <summary>
        /// O valor em pixels na escala da tela: 100 a 96 DPI é 100, a 120 DPI é 125.
        /// </summary>
        public static int DpiEscalaObter(int Valor)
        {
            using (var grafico = Graphics.FromHwnd(IntPtr.Zero))
                return (int)Math.Round(Valor * grafico.DpiX / 96f);
        }

        /// <summary>
        /// O corpo da resposta de erro de um serviço web, ou a mensagem do erro quando não há resposta.
        /// </summary>
        public static string WebExceptionTextoObter(Exception Erro)
        {
            if (Erro is WebException erroWeb && erroWeb.Response != null)
                using (var leitor = new StreamReader(erroWeb.Response.GetResponseStream()))
                    return leitor.ReadToEnd();
            return Erro.Message;
        }

        public static void ErroExibir(string Mensagem, Exception Erro, IWin32Window Dono = null)
        {
            var texto = Mensagem;
            if (Erro != null)
                texto += Environment.NewLine + Environment.NewLine + Erro.Message;
            MessageBox.Show(Dono, texto, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult MensagemExibir(string Mensagem, MessageBoxButtons Botoes, MessageBoxIcon Icone, IWin32Window Dono = null)
        {
            return MessageBox.Show(Dono, Mensagem, Application.ProductName, Botoes, Icone);
        }

        /// <summary>
        /// Pede um texto ao usuário; o cancelamento devolve "".
        /// </summary>
        public static string EntradaExibir(string Mensagem, string Padrao)
        {
            return Microsoft.VisualBasic.Interaction.InputBox(Mensagem, Application.ProductName, Padrao);
        }

        public static void SomPadrao()
        {
            SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// A imagem da tela principal, sem o ponteiro do mouse.
        /// </summary>
        public static Image TelaObter()
        {
            Image imagem = null;
            Desenho.TelaCapturar(ref imagem, false);
            return imagem;
        }

        /// <summary>
        /// As imagens dos arquivos; os que não são imagens são avisados, ou ignorados quando a mensagem é suprimida.
        /// </summary>
        public static Image[] ImagensObter(string[] Arquivos, bool SuprimirMensagemErro)
        {
            var imagens = new List<Image>();
            foreach (var arquivo in Arquivos)
            {
                try
                {
                    imagens.Add(Desenho.BytesParaImagem(File.ReadAllBytes(arquivo)));
                }
                catch (Exception ex)
                {
                    if (!SuprimirMensagemErro)
                        ErroExibir("Não foi possível abrir a imagem \"" + arquivo + "\"!", ex);
                }
            }
            return imagens.ToArray();
        }

        /// <summary>
        /// A imagem, ou as imagens dos arquivos, da área de transferência; null quando não há nenhuma.
        /// </summary>
        public static Image[] AreaTransfImagensObter(bool SuprimirMensagemErro)
        {
            if (Clipboard.ContainsImage())
                return new[] { Clipboard.GetImage() };
            if (Clipboard.ContainsFileDropList())
            {
                var arquivos = new string[Clipboard.GetFileDropList().Count];
                Clipboard.GetFileDropList().CopyTo(arquivos, 0);
                return ImagensObter(arquivos, SuprimirMensagemErro);
            }
            if (!SuprimirMensagemErro)
                MensagemExibir("Não há imagem na área de transferência!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return null;
        }

        /// <summary>
        /// Reduz a imagem ao tamanho de uma tela Full HD, quando maior, para o envio.
        /// </summary>
        public static Image ImagemResolucaoReduzir(Image Imagem)
        {
            return Desenho.ImagemTamanhoMaximoEnquadrarSeMaior(Imagem, 1920, 1080);
        }
    }
}
