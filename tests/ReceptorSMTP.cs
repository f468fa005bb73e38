/*
 * Opens a loopback listener when constructed and starts a background task that accepts a single
 * client. The task answers it with minimal SMTP replies and gathers the envelope commands and
 * message body into the string that Mensagem yields. Tests point a sender at Porta, then await
 * Mensagem; Dispose stops the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace IdealControle.Testes
{
    /// <summary>
    /// Receptor SMTP local de uma só mensagem, sem TLS nem autenticação, para os testes de e-mail.
    /// </summary>
    internal sealed class ReceptorSMTP : IDisposable
    {
        private readonly TcpListener _ouvinte;
        public Task<string> Mensagem { get; }
        /// <summary>
        /// When the constructor gets port 0, the system picks a free port, so the real one is read
        /// back from the bound endpoint.
        /// </summary>
        public int Porta => ((IPEndPoint)_ouvinte.LocalEndpoint).Port;

        public ReceptorSMTP(int Porta = 0)
        {
            _ouvinte = new TcpListener(IPAddress.Loopback, Porta);
            _ouvinte.Start();
            // The task is started only after Start, so the port already accepts connections. It
            // ends when the client sends QUIT or closes the stream.
            Mensagem = Task.Run(() => receber());
        }

        private string receber()
        {
            using (var cliente = _ouvinte.AcceptTcpClient())
            using (var fluxo = cliente.GetStream())
            using (var leitor = new StreamReader(fluxo, Encoding.UTF8))
            using (var escritor = new StreamWriter(fluxo, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                var conteudo = new StringBuilder();
                escritor.WriteLine("220 localhost");
                string linha;
                while ((linha = leitor.ReadLine()) != null)
                {
                    // The uppercase copy is used only to match commands; the recorded text keeps
                    // the original case.
                    var comando = linha.ToUpperInvariant();
                    if (comando.StartsWith("DATA"))
                    {
                        escritor.WriteLine("354 fim com .");
                        // Body lines are collected until a line holding only "."; if the stream
                        // ends first, the loop also stops.
                        while ((linha = leitor.ReadLine()) != null && linha != ".")
                            conteudo.AppendLine(linha);
                        escritor.WriteLine("250 OK");
                    }
                    else if (comando.StartsWith("QUIT"))
                    {
                        escritor.WriteLine("221 tchau");
                        break;
                    }
                    else
                    {
                        // Only MAIL and RCPT lines are kept; any other command, such as HELO or
                        // EHLO, still gets "250 OK" but is not recorded.
                        if (comando.StartsWith("MAIL") || comando.StartsWith("RCPT"))
                            conteudo.AppendLine(linha);
                        escritor.WriteLine("250 OK");
                    }
                }
                return conteudo.ToString();
            }
        }

        public void Dispose()
        {
            // If no client has connected yet, stopping the listener interrupts the pending accept,
            // so Mensagem ends faulted instead of returning.
            _ouvinte.Stop();
        }
    }
}
