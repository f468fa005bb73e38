/*
 * Shows the time-clock entries of the user in Sistema.UsuarioIdProcesso for a date range and lets
 * administrators add or delete an entry at a chosen date-time, optionally excusing or annotating
 * the day. On load it sets the range to the current month by the server clock. It enables the
 * editing controls only when the logged-in user has the administrator flag, and it starts a
 * one-second timer that advances a cached server time. Filtering, adding and deleting all end by
 * reloading the grid through gradeAtualizar. Clicking an entry or exit cell copies that time into
 * the registration picker, so Excluir acts on the clicked time.
 */
using Atualizacao;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;
using System;
using System.Windows.Forms;

namespace Ideal.Controle.Windows
{
    public partial class frmPontos : Formulario
    {
        #region Componentes Windows
        public frmPontos()
        {
            InitializeComponent();

            Estilo.TemaEscuroDefinir(this);
        }
        #endregion

        #region Eventos
        private void frmPonto_Load(object sender, EventArgs e)
        {
            this.Text += ": " + (string)new Usuarios().Obter(Sistema.UsuarioIdProcesso)["nmUsuario"];

            var dtHoje = Ideal.Controle.Utilidades.Sistema.ServidorDataHora().Date;

            // Subtracting Day minus one lands on the 1st; for 17 March it subtracts 16 days and
            // gives 1 March.
            var dtPrimeiroDiaDoMes = dtHoje.AddDays(-dtHoje.Day + 1);

            dtpdtInicio.Value = dtPrimeiroDiaDoMes;
            // One month after the 1st, less a day, is the month's last day: 1 March gives 31
            // March, and 1 February gives 28 or 29 February.
            dtpdtFim.Value = dtPrimeiroDiaDoMes.AddMonths(1).AddDays(-1);

            // The cast to bool? makes a null flag compare false, so a user without the flag gets
            // the read-only view.
            bool btEditar = (bool?)new Usuarios().Obter(Sistema.UsuarioId)["btAdministrador"] == true;
            dtpdhRegistro.Enabled = btEditar;
            cboAcao.Enabled = btEditar;
            btnIncluir.Enabled = btEditar;
            btnExcluir.Enabled = btEditar;

            // The first call queries the server; every later tick only adds one second to the
            // cached value, so the label counts ticks rather than re-reading the server.
            dtpdhRegistro.Value = servidorHorarioAtualizar();
            tmrServidorHorario.Enabled = true;

            gradeAtualizar();
        }
        private void gradeAtualizar()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Turning off generated columns keeps only the designer columns, which bind by
            // DataPropertyName.
            grdPontos.AutoGenerateColumns = false;
            grdPontos.DataSource = new Pontos().Listar(Sistema.UsuarioIdProcesso, dtpdtInicio.Value.Date, dtpdtFim.Value.Date);
        }
        private void btnOK_Click(object sender, EventArgs e) { this.Close(); }
        private void btnFiltrar_Click(object sender, EventArgs e) { gradeAtualizar(); }
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var dtRelatorio = new Pontos().Imprimir(Sistema.UsuarioIdProcesso, dtpdtInicio.Value.Date, dtpdtFim.Value.Date);

            try { Ideal.Controle.Utilidades.Sistema.ImpressaoAbrir(dtRelatorio); }
            catch (Exception ex) { Util.ErroExibir("Ocorreu um erro ao abrir o relatório!", ex); }
        }
        private void btnIncluir_Click(object sender, EventArgs e)
        {
            var txtAcao = "";
            // This text only changes the wording of the confirmation question.
            if (cboAcao.Text == "Abonar") txtAcao = " abonando o dia";
            else if (cboAcao.Text == "Anotar") txtAcao = " observando o dia";

            if (Util.MensagemExibir("Deseja incluir o apontamento \"" + dtpdhRegistro.Value.ToString("dd/MM/yyy HH:mm:ss") + "\"" + txtAcao + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string txAbono = null;
                string txObservacao = null;

                if (cboAcao.Text == "Abonar")
                {
                    txAbono = Util.EntradaExibir("Informe o motivo do abono:", "Atestado médico");
                    // A blank or cancelled reason saves nothing and resets the action to the empty
                    // first item.
                    if (string.IsNullOrWhiteSpace(txAbono))
                    {
                        cboAcao.SelectedIndex = 0;
                        return;
                    }
                }
                else if (cboAcao.Text == "Anotar")
                {
                    txObservacao = Util.EntradaExibir("Informe a observação:", "Descanço por banco de horas");
                    if (string.IsNullOrWhiteSpace(txObservacao))
                    {
                        cboAcao.SelectedIndex = 0;
                        return;
                    }
                }

                Cursor.Current = Cursors.WaitCursor;
                // The abono and anotação flags both come from the combo text, so at most one is
                // true; the user being recorded and the logged-in user are passed separately.
                new Pontos().Salvar(null, Sistema.UsuarioIdProcesso, dtpdhRegistro.Value, Sistema.UsuarioId, cboAcao.Text == "Abonar", txAbono, cboAcao.Text == "Anotar", txObservacao);

                cboAcao.SelectedIndex = 0;

                gradeAtualizar();
            }
            else
                cboAcao.SelectedIndex = 0;
        }
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (Util.MensagemExibir("Deseja realmente excluir o apontamento: \"" + dtpdhRegistro.Value.ToString("dd/MM/yyy HH:mm:ss") + "\"?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The entry is found by the user and the exact date-time in the picker.
                new Pontos().Excluir(Sistema.UsuarioIdProcesso, dtpdhRegistro.Value);
                gradeAtualizar();
            }
        }
        private void grdPontos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row; the name test matches only the six entrada/saida
            // columns.
            if (e.RowIndex > -1 && (grdPontos.Columns[e.ColumnIndex].Name.ToLower().Contains("entrada") || grdPontos.Columns[e.ColumnIndex].Name.ToLower().Contains("saida")))
            {
                dtpdhRegistro.Value = (DateTime)grdPontos[e.ColumnIndex, e.RowIndex].Value;
            }
        }
        private void tmrServidorHorario_Tick(object sender, EventArgs e) { servidorHorarioAtualizar(); }
        private DateTime servidorHorarioAtualizar()
        {
            // The value is null only before the first call, which is the one made from the Load
            // handler.
            if (!_ServidorHorario.HasValue)
                _ServidorHorario = Ideal.Controle.Utilidades.Sistema.ServidorDataHora();
            else
                _ServidorHorario = _ServidorHorario.Value.AddSeconds(1);

            lblServidorHorario.Text = "Horário do servidor: " + _ServidorHorario.Value.ToString("dd/MM/yyyy HH:mm:ss");

            return _ServidorHorario.Value;
        }
        void grdPontos_KeyDown(object sender, KeyEventArgs e)
        {
            // Swallowing Enter stops the grid from moving the selection to the next row.
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
        }
        #endregion
    }
}
