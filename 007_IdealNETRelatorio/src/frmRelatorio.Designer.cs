namespace Ideal.NET.Relatorio
{
    partial class frmRelatorio
    {
        public Ideal.NET.Relatorio.ReportViewer rpvRelatorio;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rpvRelatorio = new Ideal.NET.Relatorio.ReportViewer();
            this.SuspendLayout();
            // 
            // rpvRelatorio
            // 
            this.rpvRelatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpvRelatorio.Location = new System.Drawing.Point(0, 0);
            this.rpvRelatorio.Name = "rpvRelatorio";
            this.rpvRelatorio.Size = new System.Drawing.Size(1008, 729);
            this.rpvRelatorio.TabIndex = 0;
            // 
            // frmRelatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.rpvRelatorio);
            this.Name = "frmRelatorio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatório";
            this.Load += new System.EventHandler(this.frmRelatorio_Load);
            this.ResumeLayout(false);
        }
    }
}
