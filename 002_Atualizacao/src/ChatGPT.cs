/*
 * Drives a chat web page inside a WebView2 control: scripts injected into the page type the
 * question and send it, and the answer comes back as a web message. The constructor wires the
 * events. A completed navigation sets _pronto after a delay, and each received message stops
 * polling, cuts the text at the ".4o" marker and hands it to the stored callback. Perguntar stores
 * the callback and sends the question at once or after the next navigation. perguntar runs the
 * send script and, if it succeeded, starts a timer that calls RespostaTentar every 600 ms until a
 * message arrives. Only one callback is held, so a new question replaces the previous question's
 * callback.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Web;
using System.Windows.Forms;

namespace Atualizacao
{
    public class ChatGPT
    {
        public ChatGPT(WebView2 navegador = null)
        {
            // When no control is passed, a new one is created; setting Source at the end of the
            // constructor is what starts the first navigation.
            _navegador = navegador ?? new WebView2();
            _navegador.CoreWebView2InitializationCompleted += (a, b) =>
            {
            };
            _navegador.NavigationCompleted += (a, b) =>
            {
                // The ready flag is set through Util.AssincronoConclusaoExecutar with a delay of
                // twice intervalorPadrao, about 1200 ms, so the page has time to build its
                // controls.
                Util.AssincronoConclusaoExecutar(() =>
                {
                    _pronto = true;
                }, intervalorPadrao * 2);
            };
            _navegador.WebMessageReceived += (a, b) =>
            {
                // Polling stops before the text is handled, so no further RespostaTentar script
                // posts a second copy of the same answer.
                timerParar();
                var e = b.TryGetWebMessageAsString();
                var g = respostaLimparObter(e);
                _Resposta(g);
            };
            _navegador.Source = new Uri("https://chatgpt.com");
        }

        private WebView2 _navegador;
        /// <summary>
        /// Marker at which the posted page text is cut; everything from its first occurrence on is
        /// dropped.
        /// </summary>
        private string _mensagemSeparadorPlat = ".4o";
        private Timer _timer;
        private Action<string> _Resposta;
        private bool _pronto = false;
        /// <summary>
        /// Used as the polling interval (600), as half of the readiness delay (1200) and, minus
        /// 100, as the wait inside the answer script (500).
        /// </summary>
        private int intervalorPadrao = 600;

        public void Perguntar(string Pergunta, Action<string> Resposta)
        {
            if (String.IsNullOrWhiteSpace(Pergunta)) return;

            _Resposta = Resposta;

            // Before the page is ready, the question waits for the next NavigationCompleted event,
            // whose handler then removes itself, and is sent 1000 ms after it.
            if (_pronto)
                perguntar(Pergunta);
            else
            {
                EventHandler<CoreWebView2NavigationCompletedEventArgs> aoConcluir = null;
                aoConcluir = (a, b) => { _navegador.NavigationCompleted -= aoConcluir; Util.AssincronoConclusaoExecutar(() => perguntar(Pergunta), 1000); };
                _navegador.NavigationCompleted += aoConcluir;
            }
        }

        private string respostaLimparObter(string mensagem)
        {
            // Only the part before the first marker is kept: "Olá.4o mini" gives "Olá"; text
            // without the marker is returned whole.
            var resposta = mensagem.Split(new string[] { _mensagemSeparadorPlat }, StringSplitOptions.None)[0];
            return resposta;
        }

        private async void perguntar(string Pergunta)
        {
            if (String.IsNullOrWhiteSpace(Pergunta)) return;            

            // The question is JavaScript-string-encoded because it sits inside single quotes in
            // the script, and is set as plain text. If no 'Novo chat' button is found, nothing is
            // typed or sent and no polling starts: the script's value is whether it was found.
            string jsCode = $@"
novo = document.querySelector(""button[aria-label='Novo chat']"");

if (novo) {{
    novo.click();

    setTimeout(function() {{
        document.querySelector('#prompt-textarea > p').textContent = '{HttpUtility.JavaScriptStringEncode(Pergunta)}';

        setTimeout(function() {{
            document.querySelector('[data-testid=""send-button""]').click();
        }}, 100);
    }}, 100);
}}
novo != null;
";
            // ExecuteScriptAsync returns the JSON form of the script's last expression, so a found
            // button gives the string "true".
            if (await _navegador.ExecuteScriptAsync(jsCode) == "true")
                timerIniciar();
        }

        private void timerIniciar()
        {
            // Any running timer is stopped first, so only one timer polls at a time.
            timerParar();

            _timer = new Timer() { Interval = intervalorPadrao };
            _timer.Tick += (a, b) => RespostaTentar();
            _timer.Start();
        }

        private void timerParar()
        {
            if (this._timer != null)
            {
                this._timer.Stop();
                // Clearing the field lets both the message handler and timerIniciar call this
                // again without effect.
                this._timer = null;
            }
        }

        public void RespostaTentar()
        {
            // The script acts only when a 'Copiar' button exists on the page. It then waits 500 ms
            // and posts the textContent of the last conversation turn. Without the button it posts
            // nothing, and the next tick tries again.
            var js = $@"
copiar = document.querySelector(""button[aria-label='Copiar']"");

if (copiar) {{
    setTimeout(function() {{
        respostas = document.querySelectorAll('.group\\/conversation-turn');

        if (respostas.length > 0) {{    
            ultima = respostas[respostas.length - 1];

            conteudo = ultima.textContent;

            window.chrome.webview.postMessage(conteudo);
        }}
    }}, {intervalorPadrao - 100});
}}
            ";

            _navegador.ExecuteScriptAsync(js);
        }
    }
}
