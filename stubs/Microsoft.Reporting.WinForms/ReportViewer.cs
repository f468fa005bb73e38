// Stand-in for the report viewer control of Microsoft.Reporting.WinForms, which no registry here
// serves. A renderer is not rebuilt: RefreshReport shows the rows of the first data source in a
// read-only grid and raises RenderingComplete; nothing is printed. Only the members that
// Ideal.NET.Relatorio calls.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode
    {
        PageWidth
    }

    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public class ReportViewer : UserControl
    {
        private readonly DataGridView _grade;

        public ReportViewer()
        {
            _grade = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false
            };
            Controls.Add(_grade);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public ZoomMode ZoomMode { get; set; }

        public event EventHandler<RenderingCompleteEventArgs> RenderingComplete;

        /// <summary>The grid has one display mode only.</summary>
        public void SetDisplayMode(DisplayMode mode)
        {
        }

        public void RefreshReport()
        {
            var dados = LocalReport.DataSources.FirstOrDefault()?.Value;
            _grade.DataSource = dados as DataTable ?? (object)(dados as IList) ?? (dados as IEnumerable)?.Cast<object>().ToList();
            RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs());
        }

        public DialogResult PrintDialog()
        {
            return DialogResult.Cancel;
        }
    }
}
