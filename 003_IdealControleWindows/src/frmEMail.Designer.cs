namespace Ideal.Controle.Windows
{
    partial class frmEMail
    {
        private Ideal.Controle.Utilidades.Rotulo lblPara;
        private Ideal.Controle.Utilidades.CaixaTexto txtPara;
        private Ideal.Controle.Utilidades.Rotulo lblAssunto;
        private Ideal.Controle.Utilidades.CaixaTexto txtAssunto;
        private Ideal.Controle.Utilidades.Rotulo lblCorpo;
        private Ideal.Controle.Utilidades.CaixaTexto txtCorpo;
        private Ideal.Controle.Utilidades.Botao btnEnviar;
        private Ideal.Controle.Utilidades.Botao btnCancelar;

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
            this.lblPara = new Ideal.Controle.Utilidades.Rotulo();
            this.txtPara = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblAssunto = new Ideal.Controle.Utilidades.Rotulo();
            this.txtAssunto = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblCorpo = new Ideal.Controle.Utilidades.Rotulo();
            this.txtCorpo = new Ideal.Controle.Utilidades.CaixaTexto();
            this.btnEnviar = new Ideal.Controle.Utilidades.Botao();
            this.btnCancelar = new Ideal.Controle.Utilidades.Botao();
            this.SuspendLayout();
            // 
            // lblPara
            // 
            this.lblPara.AutoSize = true;
            this.lblPara.Text = "Para";
            this.lblPara.TabIndex = 0;
            this.lblPara.Location = new System.Drawing.Point(8, 12);
            this.lblPara.Name = "lblPara";
            this.lblPara.Size = new System.Drawing.Size(80, 13);
            // 
            // txtPara
            // 
            this.txtPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPara.ReadOnly = true;
            this.txtPara.TabIndex = 1;
            this.txtPara.Location = new System.Drawing.Point(80, 8);
            this.txtPara.Name = "txtPara";
            this.txtPara.Size = new System.Drawing.Size(512, 20);
            // 
            // lblAssunto
            // 
            this.lblAssunto.AutoSize = true;
            this.lblAssunto.Text = "Assunto";
            this.lblAssunto.TabIndex = 2;
            this.lblAssunto.Location = new System.Drawing.Point(8, 40);
            this.lblAssunto.Name = "lblAssunto";
            this.lblAssunto.Size = new System.Drawing.Size(80, 13);
            // 
            // txtAssunto
            // 
            this.txtAssunto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssunto.MaxLength = 200;
            this.txtAssunto.TabIndex = 3;
            this.txtAssunto.Location = new System.Drawing.Point(80, 36);
            this.txtAssunto.Name = "txtAssunto";
            this.txtAssunto.Size = new System.Drawing.Size(512, 20);
            // 
            // lblCorpo
            // 
            this.lblCorpo.AutoSize = true;
            this.lblCorpo.Text = "Mensagem";
            this.lblCorpo.TabIndex = 4;
            this.lblCorpo.Location = new System.Drawing.Point(8, 68);
            this.lblCorpo.Name = "lblCorpo";
            this.lblCorpo.Size = new System.Drawing.Size(80, 13);
            // 
            // txtCorpo
            // 
            this.txtCorpo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpo.AcceptsReturn = true;
            this.txtCorpo.Multiline = true;
            this.txtCorpo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCorpo.TabIndex = 5;
            this.txtCorpo.Location = new System.Drawing.Point(8, 88);
            this.txtCorpo.Name = "txtCorpo";
            this.txtCorpo.Size = new System.Drawing.Size(584, 260);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            this.btnEnviar.TabIndex = 6;
            this.btnEnviar.Location = new System.Drawing.Point(412, 356);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(88, 26);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Location = new System.Drawing.Point(504, 356);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(88, 26);
            // 
            // frmEMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(600, 390);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.txtCorpo);
            this.Controls.Add(this.lblCorpo);
            this.Controls.Add(this.txtAssunto);
            this.Controls.Add(this.lblAssunto);
            this.Controls.Add(this.txtPara);
            this.Controls.Add(this.lblPara);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "frmEMail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail";
            this.Load += new System.EventHandler(this.frmEMail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
