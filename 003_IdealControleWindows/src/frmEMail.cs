/*
 * Sends an HTML e-mail to the addresses passed in the "para" parameter. On load each entry is
 * split on ';', trimmed, emptied entries dropped and duplicates removed, then joined with "; "
 * into the read-only recipient box. Sending HTML-encodes the body, appends the standard footer and
 * splits the recipient box back on "; ".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Atualizacao;
using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Windows
{
    /// <summary>
    /// O e-mail aos parceiros do parâmetro "para", enviado pelo e-mail de contato com o rodapé padrão.
    /// </summary>
    public partial class frmEMail : Formulario
    {
        public frmEMail()
        {
            InitializeComponent();
            Estilo.TemaEscuroDefinir(this);
        }

        private void frmEMail_Load(object sender, EventArgs e)
        {
            var para = (List<string>)Sistema.Parametros["para"];
            // For example, ["a@x; b@x", "a@x", " "] becomes "a@x; b@x".
            txtPara.Text = string.Join("; ", para.SelectMany(p => p.Split(';')).Select(p => p.Trim()).Where(p => p != "").Distinct());
        }

        /// <summary>
        /// Envia o assunto e a mensagem, em HTML com o rodapé padrão, aos destinatários.
        /// </summary>
        internal void EMailEnviar()
        {
            // Encoding happens before the line breaks become <br /> tags, so those tags are not
            // escaped.
            var corpo = WebUtility.HtmlEncode(txtCorpo.Text).Replace(Environment.NewLine, "<br />") + Environment.NewLine + EMail.EMailRodapeAssinaturaHTMLPadraoObter();
            EMail.ContatoEMailEnviar(txtAssunto.Text, corpo, txtPara.Text.Split(new[] { "; " }, StringSplitOptions.RemoveEmptyEntries));
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtPara.Text))
            {
                Util.MensagemExibir("Nenhum destinatário foi selecionado!", MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                EMailEnviar();
            }
            catch (Exception ex)
            {
                Util.ErroExibir("Ocorreu um erro ao enviar o e-mail!", ex, this);
                return;
            }
            Util.MensagemExibir("E-mail enviado!", MessageBoxButtons.OK, MessageBoxIcon.Information, this);
            // Setting DialogResult closes the modal form with OK; on failure the form stays open.
            DialogResult = DialogResult.OK;
        }
    }
}
