namespace Ideal.Controle.Windows
{
    partial class frmLicenca
    {
        private Ideal.Controle.Utilidades.Rotulo lblConexao;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeGarvetraConexaoRemota;
        private Ideal.Controle.Utilidades.Rotulo lbldtLimite;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtLimite;
        private Ideal.Controle.Utilidades.Rotulo lblnuVersao;
        private Ideal.Controle.Utilidades.CaixaTexto txtnuVersao;
        private Ideal.Controle.Utilidades.Botao btnOK;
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
            this.lblConexao = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeGarvetraConexaoRemota = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldtLimite = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtLimite = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lblnuVersao = new Ideal.Controle.Utilidades.Rotulo();
            this.txtnuVersao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.btnOK = new Ideal.Controle.Utilidades.Botao();
            this.btnCancelar = new Ideal.Controle.Utilidades.Botao();
            this.SuspendLayout();
            // 
            // lblConexao
            // 
            this.lblConexao.AutoSize = true;
            this.lblConexao.Text = "Conexão";
            this.lblConexao.TabIndex = 0;
            this.lblConexao.Location = new System.Drawing.Point(8, 12);
            this.lblConexao.Name = "lblConexao";
            this.lblConexao.Size = new System.Drawing.Size(80, 13);
            // 
            // txtdeGarvetraConexaoRemota
            // 
            this.txtdeGarvetraConexaoRemota.ReadOnly = true;
            this.txtdeGarvetraConexaoRemota.TabIndex = 1;
            this.txtdeGarvetraConexaoRemota.Location = new System.Drawing.Point(110, 8);
            this.txtdeGarvetraConexaoRemota.Name = "txtdeGarvetraConexaoRemota";
            this.txtdeGarvetraConexaoRemota.Size = new System.Drawing.Size(250, 20);
            // 
            // lbldtLimite
            // 
            this.lbldtLimite.AutoSize = true;
            this.lbldtLimite.Text = "Expiração";
            this.lbldtLimite.TabIndex = 2;
            this.lbldtLimite.Location = new System.Drawing.Point(8, 40);
            this.lbldtLimite.Name = "lbldtLimite";
            this.lbldtLimite.Size = new System.Drawing.Size(80, 13);
            // 
            // dtpdtLimite
            // 
            this.dtpdtLimite.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtLimite.TabIndex = 3;
            this.dtpdtLimite.Location = new System.Drawing.Point(110, 36);
            this.dtpdtLimite.Name = "dtpdtLimite";
            this.dtpdtLimite.Size = new System.Drawing.Size(120, 20);
            // 
            // lblnuVersao
            // 
            this.lblnuVersao.AutoSize = true;
            this.lblnuVersao.Text = "Versão";
            this.lblnuVersao.TabIndex = 4;
            this.lblnuVersao.Location = new System.Drawing.Point(8, 68);
            this.lblnuVersao.Name = "lblnuVersao";
            this.lblnuVersao.Size = new System.Drawing.Size(80, 13);
            // 
            // txtnuVersao
            // 
            this.txtnuVersao.MaxLength = 50;
            this.txtnuVersao.TabIndex = 5;
            this.txtnuVersao.Location = new System.Drawing.Point(110, 64);
            this.txtnuVersao.Name = "txtnuVersao";
            this.txtnuVersao.Size = new System.Drawing.Size(120, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Text = "&OK";
            this.btnOK.TabIndex = 6;
            this.btnOK.Location = new System.Drawing.Point(180, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 26);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Location = new System.Drawing.Point(272, 100);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(88, 26);
            // 
            // frmLicenca
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(368, 134);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtnuVersao);
            this.Controls.Add(this.lblnuVersao);
            this.Controls.Add(this.dtpdtLimite);
            this.Controls.Add(this.lbldtLimite);
            this.Controls.Add(this.txtdeGarvetraConexaoRemota);
            this.Controls.Add(this.lblConexao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licença";
            this.Load += new System.EventHandler(this.frmLicenca_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
