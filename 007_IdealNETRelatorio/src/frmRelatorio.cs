using System;
using System.Windows.Forms;

namespace Ideal.NET.Relatorio
{
    /// <summary>
    /// A janela do relatório, aberta por Relatorio.Abrir com o layout e os dados já carregados no visualizador.
    /// </summary>
    public partial class frmRelatorio : Form
    {
        public frmRelatorio()
        {
            InitializeComponent();
        }

        private void frmRelatorio_Load(object sender, EventArgs e)
        {
            rpvRelatorio.RefreshReport();
        }

        public bool PDFExportar(string Arquivo)
        {
            return ArquivoExportar(Arquivo, "PDF");
        }

        public bool ArquivoExportar(string Arquivo, string Formato)
        {
            return Relatorio.ArquivoExportar(this, Arquivo, Formato);
        }
    }
}
