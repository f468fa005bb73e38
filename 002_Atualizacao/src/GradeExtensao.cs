using System.Windows.Forms;

namespace Atualizacao
{
    /// <summary>
    /// Extensão da grade no tema: o botão direito seleciona a célula sob o ponteiro, para que o menu de contexto aja sobre ela.
    /// </summary>
    public class GradeExtensao
    {
        public GradeExtensao(DataGridView Grade)
        {
            Grade.CellMouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    Grade.CurrentCell = Grade.Rows[e.RowIndex].Cells[e.ColumnIndex];
            };
        }
    }
}
