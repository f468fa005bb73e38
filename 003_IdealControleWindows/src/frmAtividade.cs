/*
 * Edits one activity: the load handler fills the situation, project, partner and executor combo
 * boxes, then either loads the activity whose id is in Sistema.Parametros or prepares a new one.
 * Saving validates the required fields, passes every field to Atividades().Salvar, and reloads the
 * form from the id it returns. The nullable _idAtividade is the shared state: attachments can be
 * added, listed, opened or removed only after it is set. Attachments are stored through
 * AtividadeAnexos, keyed by activity id and file name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Atualizacao;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Windows
{
    /// <summary>
    /// O editor de uma atividade: aberto com o parâmetro "idAtividade" edita aquela atividade; sem ele começa uma nova
    /// para o usuário do processo como responsável.
    /// </summary>
    public partial class frmAtividade : Formulario
    {
        /// <summary>
        /// Null for an activity not yet saved; set by atividadeCarregar, and every attachment
        /// method reads it with .Value.
        /// </summary>
        private int? _idAtividade;
        /// <summary>
        /// User who opened the activity, sent to Salvar; an existing activity keeps its stored
        /// opener rather than the current user.
        /// </summary>
        private int _idUsuarioAbertura;

        public frmAtividade()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every designer control already exists when
            // the theme is applied.
            Estilo.TemaEscuroDefinir(this);
        }

        private void frmAtividade_Load(object sender, EventArgs e)
        {
            cbocdSituacao.DisplayMember = "deSituacao";
            cbocdSituacao.ValueMember = "cdSituacao";
            var situacoes = new Atividades().SituacoesListar();
            // A blank first row lets the situation stay empty; its DBNull value becomes null
            // through "as string" in btnSalvar_Click.
            situacoes.Rows.InsertAt(situacoes.NewRow(), 0);
            cbocdSituacao.DataSource = situacoes;
            cboidProjeto.DisplayMember = "nmProjeto";
            cboidProjeto.ValueMember = "idProjeto";
            cboidProjeto.DataSource = new Projetos().Listar(false, true);
            cboidParceiro.DisplayMember = "nmParceiro";
            cboidParceiro.ValueMember = "idParceiro";
            cboidParceiro.DataSource = new Parceiros().Listar(false, true);
            cboidUsuarioExecucao.DisplayMember = "nmUsuario";
            cboidUsuarioExecucao.ValueMember = "idUsuario";
            cboidUsuarioExecucao.DataSource = new Usuarios().Listar(null, true, true);

            // Without the parameter the form starts a new activity.
            if (Sistema.Parametros != null && Sistema.Parametros.ContainsKey("idAtividade"))
                atividadeCarregar((int)Sistema.Parametros["idAtividade"]);
            else
            {
                // A new activity is opened by the logged-in user, assigned to the process user,
                // and dated by the server clock rather than the local one.
                _idUsuarioAbertura = Sistema.UsuarioId;
                cboidUsuarioExecucao.SelectedValue = Sistema.UsuarioIdProcesso;
                dtpdhAtividade.ValorDefinir(Ideal.Controle.Utilidades.Sistema.ServidorDataHora());
            }
        }

        private void atividadeCarregar(int idAtividade)
        {
            var atividade = new Atividades().Obter(idAtividade);
            _idAtividade = idAtividade;
            // Kept from the stored row, so saving does not replace the original opener.
            _idUsuarioAbertura = (int)atividade["idUsuarioAbertura"];
            Text = "Atividade " + idAtividade;
            txtidAtividade.Text = idAtividade.ToString();
            dtpdhAtividade.ValorDefinir((DateTime)atividade["dhAtividade"]);
            cbocdSituacao.SelectedValue = atividade["cdSituacao"];
            txtnmAtividade.Text = (string)atividade["nmAtividade"];
            cboidProjeto.SelectedValue = atividade["idProjeto"];
            cboidParceiro.SelectedValue = atividade["idParceiro"];
            cboidUsuarioExecucao.SelectedValue = atividade["idUsuarioExecucao"];
            // Formatted with pt-BR, so 2.5 is shown as "2,5".
            txtnuPrioridade.Text = Convert.ToString(atividade["nuPrioridade"], CultureInfo.GetCultureInfo("pt-BR"));
            txtqtPrevisaoTempo.Text = Convert.ToString(atividade["qtPrevisaoTempo"], CultureInfo.GetCultureInfo("pt-BR"));
            dtpdtPrevisao.ValorDefinir((DateTime?)atividade["dtPrevisao"]);
            dtpdtInicio.ValorDefinir((DateTime?)atividade["dtInicio"]);
            dtpdtLimite.ValorDefinir((DateTime?)atividade["dtLimite"]);
            // The null-conditional leaves the box empty when there is no parent activity.
            txtidAtividadePai.Text = atividade["idAtividadePai"]?.ToString();
            txtnuVersao.Text = (string)atividade["nuVersao"];
            txtdeVersao.Text = (string)atividade["deVersao"];
            txtdeAtividade.Text = (string)atividade["deAtividade"];
            txtdeResolucao.Text = (string)atividade["deResolucao"];
            // Cleared on every load, including the reload after a save, so the same interaction
            // text is not passed to Salvar again.
            txtInteracao.Clear();
            anexosListar();
        }

        /// <summary>
        /// O que falta para salvar (título, projeto, parceiro e responsável), ou null quando nada falta.
        /// </summary>
        internal string ValidacaoMensagemObter()
        {
            if (string.IsNullOrWhiteSpace(txtnmAtividade.Text))
                return "O título da atividade é obrigatório!";
            // Checks run in order and return the first missing item; for example, with no title
            // and no project, only the title message is shown.
            if (cboidProjeto.SelectedValue.ValorObter<int?>() == null)
                return "O projeto da atividade é obrigatório!";
            if (cboidParceiro.SelectedValue.ValorObter<int?>() == null)
                return "O parceiro da atividade é obrigatório!";
            if (cboidUsuarioExecucao.SelectedValue.ValorObter<int?>() == null)
                return "O responsável pela atividade é obrigatório!";
            return null;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            var mensagem = ValidacaoMensagemObter();
            if (mensagem != null)
            {
                Util.MensagemExibir(mensagem, MessageBoxButtons.OK, MessageBoxIcon.Information, this);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            Tuple<int, Exception> salvo;
            try
            {
                // The (int) casts rely on ValidacaoMensagemObter having confirmed that these three
                // combo boxes have values.
                salvo = new Atividades().Salvar(_idAtividade, _idUsuarioAbertura, (int)cboidUsuarioExecucao.SelectedValue, (int)cboidProjeto.SelectedValue,
                    cbocdSituacao.SelectedValue as string, txtnmAtividade.Text, txtdeAtividade.Text, txtdeResolucao.Text, dtpdhAtividade.ValorObter(true).Value,
                    txtnuPrioridade.Text.ValorObter<decimal?>(), txtidAtividadePai.Text.ValorObter<int?>(), dtpdtInicio.ValorObter(), txtqtPrevisaoTempo.Text.ValorObter<decimal?>(),
                    dtpdtPrevisao.ValorObter(), dtpdtLimite.ValorObter(), (int)cboidParceiro.SelectedValue, txtInteracao.Text, Sistema.UsuarioId, txtnuVersao.Text, txtdeVersao.Text);
            }
            catch (Exception ex)
            {
                Util.ErroExibir("Ocorreu um erro ao salvar a atividade!", ex);
                return;
            }
            // Item1 is the saved id, so a new activity gets its id, title and _idAtividade here,
            // which enables attachments.
            atividadeCarregar(salvo.Item1);
            (Owner as frmAtividades)?.GradeAtualizar();
            // Item2 is a failure of the notice e-mail only; the activity is already saved at this
            // point.
            if (salvo.Item2 != null)
                Util.ErroExibir("A atividade foi salva, mas o e-mail de aviso não foi enviado!", salvo.Item2);
        }

        private void anexosListar()
        {
            // Only names are shown; the name is the key that AnexoGravar and Excluir use to find
            // an attachment.
            lstAnexos.DataSource = new AtividadeAnexos().Listar(_idAtividade.Value).Select(a => (string)a["nmAnexo"]).ToList();
        }

        private void btnAnexoAdicionar_Click(object sender, EventArgs e)
        {
            // Attachments need an activity id, so the user must save first.
            if (_idAtividade == null)
            {
                Util.MensagemExibir("Salve a atividade antes de incluir anexos!", MessageBoxButtons.OK, MessageBoxIcon.Information, this);
                return;
            }
            using (var dialogo = new OpenFileDialog { Title = "Selecione o anexo" })
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    AnexoAdicionar(dialogo.FileName);
        }

        internal void AnexoAdicionar(string Arquivo)
        {
            // Stored under the bare file name, with the whole file read into memory.
            new AtividadeAnexos().Salvar(_idAtividade.Value, Path.GetFileName(Arquivo), File.ReadAllBytes(Arquivo));
            anexosListar();
        }

        private void btnAnexoAbrir_Click(object sender, EventArgs e)
        {
            if (lstAnexos.SelectedItem == null)
                return;
            try
            {
                // Opens the temporary copy with the program associated with its type; any failure,
                // including a name that First cannot match, is shown as an error.
                Process.Start(AnexoGravar((string)lstAnexos.SelectedItem));
            }
            catch (Exception ex)
            {
                Util.ErroExibir("Ocorreu um erro ao abrir o anexo!", ex);
            }
        }

        /// <summary>
        /// Grava o anexo numa pasta temporária da atividade e retorna o caminho do arquivo.
        /// </summary>
        internal string AnexoGravar(string Nome)
        {
            // Fetches the attachment list again and takes the first row with this name.
            var anexo = new AtividadeAnexos().Listar(_idAtividade.Value).First(a => (string)a["nmAnexo"] == Nome);
            // For activity 42 this is the temp folder plus iControle\42; CreateDirectory does not
            // fail if the folder already exists.
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "iControle", _idAtividade.ToString()));
            var arquivo = Path.Combine(pasta.FullName, Nome);
            // WriteAllBytes overwrites any earlier copy with the same name.
            File.WriteAllBytes(arquivo, (byte[])anexo["deAnexo"]);
            return arquivo;
        }

        private void btnAnexoRemover_Click(object sender, EventArgs e)
        {
            if (lstAnexos.SelectedItem == null)
                return;
            // Deletes by activity id and name, then refreshes the list.
            new AtividadeAnexos().Excluir(_idAtividade.Value, (string)lstAnexos.SelectedItem);
            anexosListar();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closes without saving; only btnSalvar_Click persists changes.
            Close();
        }
    }
}
