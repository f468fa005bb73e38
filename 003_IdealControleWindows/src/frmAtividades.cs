/*
 * Lists activities in a grid and prints them, using one set of filters for both. On Load the
 * filter combos are filled and a first query runs. atividadesListar turns the current filter state
 * into one Atividades.Listar call. GradeAtualizar binds the first returned table to the grid,
 * while the four print menu items pass the whole table array, with an action string, to
 * Sistema.ImpressaoAbrir. Double-click or Enter on a row opens frmAtividade for that row's id, and
 * Nova opens it for a new activity.
 */
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ideal.Controle.Windows
{
    public partial class frmAtividades : Formulario
    {
        /// <summary>
        /// Placeholder shown in the search box while it is empty; it must equal the designer's
        /// initial txtBusca.Text, because atividadesListar and the focus handlers compare against
        /// it.
        /// </summary>
        private const string default_busca = "(Busca)";

        public frmAtividades()
        {
            InitializeComponent();
            Atualizacao.Estilo.TemaEscuroDefinir(this);
            // Only the designer's columns, bound through DataPropertyName, are shown; extra
            // columns in the returned table are not added.
            grdAtividades.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Preenche os filtros: o tipo (o que o usuário do processo executa, o que abriu, todas), a situação
        /// (em aberto esconde as baixadas e canceladas), o projeto e o parceiro, com a primeira linha vazia para todos.
        /// </summary>
        private void frmAtividades_Load(object sender, EventArgs e)
        {
            cboTipo.Items.Clear();
            // The item order is a contract with atividadesListar: index 0, 1 and 2 select the
            // three branches of the Listar call.
            cboTipo.Items.AddRange(new object[] { "Responsável", "Criador", "Todas" });
            cboTipo.SelectedIndex = 0;
            cboSituacao.DisplayMember = "Value";
            cboSituacao.ValueMember = "Key";
            // The Key is cast to int and passed as the situation argument: 1 for "Em aberto", 0
            // for "Todas".
            cboSituacao.DataSource = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(1, "Em aberto"), new KeyValuePair<int, string>(0, "Todas") };
            cboidProjeto.DisplayMember = "nmProjeto";
            cboidProjeto.ValueMember = "idProjeto";
            cboidProjeto.DataSource = new Projetos().Listar(false, true);
            cboidParceiro.DisplayMember = "nmParceiro";
            cboidParceiro.ValueMember = "idParceiro";
            cboidParceiro.DataSource = new Parceiros().Listar(false, true);
            // The selected index itself (0, 1 or 2 for the three items set in the designer) is
            // passed to Listar as the date field to filter by.
            cboDataPor.SelectedIndex = 0;
            // Runs last, because atividadesListar reads the selected value of every combo filled
            // above.
            GradeAtualizar();
        }

        /// <summary>
        /// Fazer a atualização da grade de atividades
        /// </summary>
        public void GradeAtualizar()
        {
            // Returns without querying while cboTipo has no selection, as before Load has filled
            // it.
            if (cboTipo.SelectedIndex < 0) return;
            Cursor.Current = Cursors.WaitCursor;
            // Only the first table goes to the grid; the print handlers use the whole array.
            grdAtividades.DataSource = atividadesListar()[0];
        }

        /// <summary>
        /// Chamada da tabela de Atividades 
        /// </summary>
        private System.Data.DataTable[] atividadesListar(string ImpressaoAcao = null)
        {
            DataTable[] dt;
            int? objidProjeto = cboidProjeto.SelectedValue.ValorObter<int?>();
            int? objidParceiro = cboidParceiro.SelectedValue.ValorObter<int?>();
            DateTime? dtInicio, dtFim;
            // The pickers show a check box; an unchecked picker sends null, which leaves that end
            // of the date range open.
            dtInicio = (dtpdtInicio.Checked) ? dtpdtInicio.Value : (DateTime?)null;
            dtFim = (dtpdtFim.Checked) ? dtpdtFim.Value : (DateTime?)null;

            // The placeholder is sent as null so it is not searched as literal text.
            string objTexto = (txtBusca.Text == default_busca) ? null : txtBusca.Text;

            // All three calls are the same except for where UsuarioIdProcesso goes: the third
            // argument for index 0, the second for index 1, and neither for index 2.
            if (cboTipo.SelectedIndex == 0)
            {
                dt = new Atividades().Listar(base.Sistema.UsuarioId, null, base.Sistema.UsuarioIdProcesso, (int)cboSituacao.SelectedValue, objidProjeto, false, null, objTexto, objidParceiro, dtInicio, dtFim, cboDataPor.SelectedIndex, ImpressaoAcao);
            }
            else if (cboTipo.SelectedIndex == 1)
            {
                dt = new Atividades().Listar(base.Sistema.UsuarioId, base.Sistema.UsuarioIdProcesso, null, (int)cboSituacao.SelectedValue, objidProjeto, false, null, objTexto, objidParceiro, dtInicio, dtFim, cboDataPor.SelectedIndex, ImpressaoAcao);
            }
            else
            {
                dt = new Atividades().Listar(base.Sistema.UsuarioId, null, null, (int)cboSituacao.SelectedValue, objidProjeto, false, null, objTexto, objidParceiro, dtInicio, dtFim, cboDataPor.SelectedIndex, ImpressaoAcao);
            }
            return dt;
        }

        /// <summary>
        /// Ação de duplo clique para editar a grade
        /// </summary>
        private void grdAtividades_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, which has no activity id.
            if (e.RowIndex < 0) return;
            atividadeEditar();
        }

        /// <summary>
        /// Abrir tela detalhada da atividade
        /// </summary>
        private void atividadeEditar()
        {
            // Editing is blocked whenever the Nova button is disabled, so one flag controls both
            // creating and editing.
            if (!btnNova.Enabled) return;
            if (grdAtividades.CurrentRow == null) return;

            Cursor.Current = Cursors.WaitCursor;
            var objgridrow = grdAtividades.CurrentRow;
            // The cast expects the hidden idAtividade cell to hold a boxed int.
            var idAtividade = (int)objgridrow.Cells[colidAtividade.Name].Value;

            var frm = new frmAtividade();
            frm.Show(this, 0, new Dictionary<string, Object> { { "idAtividade", idAtividade } });
        }

        /// <summary>
        /// Ação de tecla para atualizar grade
        /// </summary>
        private void frmAtividades_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) GradeAtualizar();
        }

        /// <summary>
        /// Abrir tela de inclusão de Atividade
        /// </summary>
        private void btnNova_Click(object sender, EventArgs e)
        {
            AtividadeIncluir();
        }

        /// <summary>
        /// Abrir tela de inclusão de Atividade caso esteja no Form
        /// </summary>
        public void AtividadeIncluir()
        {
            var frm = new frmAtividade();
            frm.Show(this, base.Sistema.UsuarioIdProcesso);
        }

        /// <summary>
        /// Tecla de atalho ao editar atividade
        /// </summary>
        private void grdAtividades_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key keeps the grid from moving down a row first, so the row that
                // was selected is the one opened.
                e.SuppressKeyPress = true;
                atividadeEditar();
            }
        }

        /// <summary>
        /// Fechar tela
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Limpar a busca e tirar o itálico
        /// </summary>
        private void txtBusca_Enter(object sender, EventArgs e)
        {
            if (txtBusca.Text == default_busca)
            {
                // The font is replaced so typed text is regular rather than italic like the
                // placeholder.
                txtBusca.Clear();
                txtBusca.Font = new System.Drawing.Font(txtBusca.Font, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Deixar a busca em itálico com o texto padrão
        /// </summary>
        private void txtBusca_Leave(object sender, EventArgs e)
        {
            // Only an empty box gets the placeholder back; any typed text is kept as the search
            // term.
            if (string.IsNullOrEmpty(txtBusca.Text))
            {
                txtBusca.Text = default_busca;
                txtBusca.Font = new System.Drawing.Font(txtBusca.Font, System.Drawing.FontStyle.Italic);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Opens the print menu at the button's top-left corner.
            mnuImpressao.Show(btnImprimir, new System.Drawing.Point(0,0));
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            GradeAtualizar();
        }

        private void mnuImpressaoListagem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Each print item runs the same filtered query with its own action string, here
            // "listagem", and hands every returned table to the print routine.
            var dt = atividadesListar("listagem");
            Sistema.ImpressaoAbrir(dt);
        }

        private void mnuImpressaoAtendimento_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var dt = atividadesListar("atendimento");
            Sistema.ImpressaoAbrir(dt);
        }

        private void mnuImpressaoLevantamento_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var dt = atividadesListar("levantamento");
            Sistema.ImpressaoAbrir(dt);
        }

        private void mnuImpressaoListagemEnvio_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var dt = atividadesListar("listagem2");
            Sistema.ImpressaoAbrir(dt);
        }
    }
}
