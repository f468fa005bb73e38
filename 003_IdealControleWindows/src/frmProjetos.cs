using System;
using System.Windows.Forms;
using Atualizacao;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Windows
{
    public partial class frmProjetos : Formulario
    {
        public frmProjetos()
        {
            InitializeComponent();

            // Aplicar tema ao formulário
            Estilo.TemaEscuroDefinir(this);

            // Desabilitar a criação automática de colunas na grade
            grdProjetos.AutoGenerateColumns = false;
        }

        private void frmProjeto_Load(object sender, EventArgs e)
        {
            camposLimpar();
            gradeAtualizar();
        }

        private void gradeAtualizar()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Carregar os dados na grade
            grdProjetos.DataSource = new Projetos().Listar(chkInativosOcultar.Checked);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK is also the form's CancelButton, so Escape closes the form too.
            Close();
        }

        /// <summary>
        /// Only the title is required. An empty description is saved as it is.
        /// </summary>
        private bool camposValidos()
        {
            // Validar os campos, retornando se são válidos
            if (string.IsNullOrWhiteSpace(txtnmProjeto.Text))
            {
                Util.MensagemExibir("O nome do projeto é obrigatório!", MessageBoxButtons.OK, MessageBoxIcon.Information, this);
                txtnmProjeto.Focus();
                return false;
            }
            return true;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Verificar se os campos são válidos antes de salvar
            if (!camposValidos()) return;

            // Obter valores do formulário
            int? idProjeto = txtidProjeto.Text.ValorObter<int?>();
            
            // Salvar o projeto no negócio
            try
            {
                // A null id comes from an empty hidden id box, which camposLimpar produces. The
                // business layer gets null for a new entry and the loaded id for an existing one.
                new Projetos().Salvar(idProjeto, txtnmProjeto.Text, txtdeProjeto.Text, chkAtivo.Checked);

                // Limpar os campos de edição
                camposLimpar();

                // Atualizar as informações na grade
                gradeAtualizar();
            }
            catch (Exception ex)
            {
                Util.ErroExibir("Ocorreu um erro ao salvar o projeto!", ex);
            }
        }

        private void camposLimpar()
        {
            // Clearing the hidden id is what turns the next save into a new project instead of an
            // update of the last edited row.
            txtidProjeto.Clear();
            txtnmProjeto.Clear();
            txtdeProjeto.Clear();
            // Applies the same default as the designer: new projects start active.
            chkAtivo.Checked = true;

            // Deixar o foco no nome do projeto
            txtnmProjeto.Focus();
        }

        /// <summary>
        /// Fields are cleared before the delete runs, so the form is emptied even when the delete
        /// fails or no project was loaded.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Obter código do projeto
            int? idProjeto = txtidProjeto.Text.ValorObter<int?>();

            // Limpar campos de edição
            camposLimpar();

            // Excluir o projeto
            if (idProjeto > 0)
            {
                // Excluir no negócio
                try
                {
                    // Only reached when the hidden id parses to a value above zero. A null id
                    // makes the lifted comparison false, so a new, unsaved entry deletes nothing.
                    new Projetos().Excluir(idProjeto);

                    // Atualizar as informações na grade
                    gradeAtualizar();
                }
                catch (Exception ex)
                {
                    Util.ErroExibir("Ocorreu um erro ao excluir o projeto!", ex);
                }
            }
        }

        private void grdProjetos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignorar o cabeçalho
            if (e.RowIndex < 0) return;

            // Editar projeto
            projetoEditar();
        }

        private void projetoEditar()
        {
            // Verificar se há linha selecionada na grade
            if (grdProjetos.CurrentRow == null) return;

            // Preencher os campos para edição
            txtidProjeto.Text = grdProjetos.CurrentRow.Cells[colidProjeto.Name].Value.ToString();
            // The hidden id box is filled from the grid row, so a later save updates that project.
            txtnmProjeto.Text = (string)grdProjetos.CurrentRow.Cells[colnmProjeto.Name].Value;
            chkAtivo.Checked = (bool)grdProjetos.CurrentRow.Cells[colbtAtivo.Name].Value;
            txtdeProjeto.Text = (string)grdProjetos.CurrentRow.Cells[coldeProjeto.Name].Value;

            // Dar foco no nmProjeto
            txtnmProjeto.Focus();
        }

        private void grdProjetos_KeyDown(object sender, KeyEventArgs e)
        {
            // Se teclado Enter...
            if (e.KeyCode == Keys.Return)
            {
                // Suprimir barulho do enter
                e.SuppressKeyPress = true;

                // Editar projeto
                projetoEditar();
            }
        }

        /// <summary>
        /// The designer sets the box as checked before this handler is attached, so startup does
        /// not load the grid twice. The first load comes from the form's Load event.
        /// </summary>
        private void chkInativosOcultar_CheckedChanged(object sender, EventArgs e)
        {
            // Atualizar a grade
            gradeAtualizar();
        }
    }
}
