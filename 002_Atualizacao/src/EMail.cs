using System;
using System.Net.Mail;

namespace Atualizacao
{
    /// <summary>
    /// Sends mail over SMTP and builds the standard footer for automatic e-mails.
    /// </summary>
    public class EMail
	{
		public EMail()
		{
		}

        /// <summary>
        /// Retorna o e-mail de contato da Garvetra
        /// </summary>
        public static string ContatoEMailPadraoObter()
        {
            var resultado = "contato@garvetra.example";

            return resultado;
        }

        /// <summary>
        /// Retorna o rodapé com fonte padrão de todos os emails automáticos, avisando ao cliente que o e-mail é automático
        /// </summary>
        public static string EMailRodapeAssinaturaHTMLPadraoObter(string SoftwareNome = "Garvetra iControle")
		{
            // SoftwareNome is inserted into the HTML as is. Callers append this footer to the
            // body.
            var resultado = "<hr />" + Environment.NewLine + "<br />" + Environment.NewLine + "<i>Este e-mail foi enviado de forma automática pelo software " + SoftwareNome + " e não deve ser respondido diretamente. Para maiores informações utilize os canais de atendimento.</i><br /><br />" + Environment.NewLine + "<div style='width: 100px; text-align: center;'>" + Environment.NewLine + "<a href='https://www.garvetra.example'><img style='border-style: none;' src='https://www.garvetra.example/images/logo-default-191x52.png' /></a><br />" + Environment.NewLine + "<a style='font-size: 11px;' href='https://www.garvetra.example'>www.garvetra.example</a>" + Environment.NewLine + "</div>";

			return resultado;
		}

        /// <summary>
        /// Envia um e-mail para o suporte Garvetra
        /// </summary>
        public static void ContatoEMailEnviar(string Titulo, string Corpo, string[] Destinatarios, string[] Copias = null, string[] CopiasOcultas = null, string[] Anexos = null)
        {
            // Uses the server, port and SSL of the settings SMTPServidor, SMTPPorta and SMTPSSL,
            // or mail.garvetra.example on port 587 with SSL when they are absent. The contact
            // address is both sender and login.
            var configuracoes = System.Configuration.ConfigurationManager.AppSettings;
            EMailEnviar(configuracoes["SMTPServidor"] ?? "mail.garvetra.example", int.TryParse(configuracoes["SMTPPorta"], out var porta) ? porta : 587, bool.TryParse(configuracoes["SMTPSSL"], out var ssl) ? ssl : true, ContatoEMailPadraoObter(), "SMTP_PASSWORD", Titulo, Corpo, true, Destinatarios, Copias, CopiasOcultas, Anexos);
        }

        public static void EMailEnviar(string SMTPServidor, int? SMTPPorta, bool SMTPSSL, string Remetente, string Senha, string Titulo, string Corpo, bool HTMLFormato, string[] Destinatarios, string[] Copias, string[] CopiasOcultas, string[] Anexos)
		{
			using MailMessage mail = new MailMessage();
			// Mono's MailMessage.Dispose leaves the attachments' files open, so they are disposed too.
			using AttachmentCollection anexos = mail.Attachments;
			mail.Subject = Titulo;
			mail.Body = Corpo;
			mail.IsBodyHtml = HTMLFormato;
			mail.From = new MailAddress(Remetente);

			// At least one list must be non-null. Empty arrays still pass this check.
			if (Destinatarios == null && Copias == null && CopiasOcultas == null) throw new Exception("Pelo menos um destinatário ou uma cópia ou uma cópia oculta devem ser especicidados!");

			if (Destinatarios != null)
			  foreach (string email in Destinatarios)
				mail.To.Add(email);


			if (Copias != null)
			  foreach (string email in Copias)
				mail.CC.Add(email);


			if (CopiasOcultas != null)
			  foreach (string email in CopiasOcultas)
				mail.Bcc.Add(email);


			if (Anexos != null)
			  foreach (string nomeArquivo in Anexos)
            
                mail.Attachments.Add(new Attachment(nomeArquivo));


            using SmtpClient smtp = new SmtpClient(SMTPServidor);
			smtp.Credentials = new System.Net.NetworkCredential(Remetente, Senha);
			// A null port falls back to 25.
			smtp.Port = SMTPPorta.GetValueOrDefault(25);
			smtp.EnableSsl = SMTPSSL;
			// Send is synchronous and throws SmtpException on failure. The message, with its
			// attachments' files, and the client are disposed either way.
			smtp.Send(mail);
		}
	}
}
