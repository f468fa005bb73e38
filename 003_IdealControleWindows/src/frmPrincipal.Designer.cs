namespace Ideal.Controle.Windows
{
    partial class frmPrincipal
    {
        private System.Windows.Forms.Panel pnlUsuario;
        private Ideal.Controle.Utilidades.Imagem picUsuario;
        private Ideal.Controle.Utilidades.Rotulo lblUsuario;
        private System.Windows.Forms.Panel pnlContatos;
        private Ideal.Controle.Utilidades.Rotulo lblContatos;
        private Ideal.Controle.Utilidades.Grade grdContatos;
        private Ideal.Controle.Utilidades.Botao btnAtividades;
        private Ideal.Controle.Utilidades.Botao btnProjetos;
        private Ideal.Controle.Utilidades.Botao btnParceiros;
        private Ideal.Controle.Utilidades.Botao btnPontos;
        private System.Windows.Forms.Timer tmrAtualizacao;
        private System.Windows.Forms.DataGridViewImageColumn colimgSituacao;
        private System.Windows.Forms.DataGridViewImageColumn colimgUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldeSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidUsuario;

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
            this.components = new System.ComponentModel.Container();
            this.pnlUsuario = new System.Windows.Forms.Panel();
            this.picUsuario = new Ideal.Controle.Utilidades.Imagem();
            this.lblUsuario = new Ideal.Controle.Utilidades.Rotulo();
            this.pnlContatos = new System.Windows.Forms.Panel();
            this.lblContatos = new Ideal.Controle.Utilidades.Rotulo();
            this.grdContatos = new Ideal.Controle.Utilidades.Grade();
            this.colimgSituacao = new System.Windows.Forms.DataGridViewImageColumn();
            this.colimgUsuario = new System.Windows.Forms.DataGridViewImageColumn();
            this.colnmUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldeSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAtividades = new Ideal.Controle.Utilidades.Botao();
            this.btnProjetos = new Ideal.Controle.Utilidades.Botao();
            this.btnParceiros = new Ideal.Controle.Utilidades.Botao();
            this.btnPontos = new Ideal.Controle.Utilidades.Botao();
            this.tmrAtualizacao = new System.Windows.Forms.Timer(this.components);
            this.pnlUsuario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUsuario)).BeginInit();
            this.pnlContatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdContatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlUsuario
            // 
            this.pnlUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUsuario.Controls.Add(this.picUsuario);
            this.pnlUsuario.Controls.Add(this.lblUsuario);
            this.pnlUsuario.Location = new System.Drawing.Point(4, 4);
            this.pnlUsuario.Name = "pnlUsuario";
            this.pnlUsuario.Size = new System.Drawing.Size(376, 60);
            this.pnlUsuario.TabIndex = 0;
            // 
            // picUsuario
            // 
            this.picUsuario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picUsuario.Location = new System.Drawing.Point(0, 0);
            this.picUsuario.Name = "picUsuario";
            this.picUsuario.Size = new System.Drawing.Size(80, 60);
            this.picUsuario.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picUsuario.TabIndex = 0;
            this.picUsuario.TabStop = false;
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblUsuario.Location = new System.Drawing.Point(88, 20);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(0, 19);
            this.lblUsuario.TabIndex = 1;
            // 
            // pnlContatos
            // 
            this.pnlContatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContatos.Controls.Add(this.lblContatos);
            this.pnlContatos.Controls.Add(this.grdContatos);
            this.pnlContatos.Location = new System.Drawing.Point(4, 68);
            this.pnlContatos.Name = "pnlContatos";
            this.pnlContatos.Size = new System.Drawing.Size(376, 384);
            this.pnlContatos.TabIndex = 1;
            // 
            // lblContatos
            // 
            this.lblContatos.AutoSize = true;
            this.lblContatos.Location = new System.Drawing.Point(0, 0);
            this.lblContatos.Name = "lblContatos";
            this.lblContatos.Size = new System.Drawing.Size(52, 13);
            this.lblContatos.TabIndex = 0;
            this.lblContatos.Text = "Contatos";
            // 
            // grdContatos
            // 
            this.grdContatos.AllowUserToAddRows = false;
            this.grdContatos.AllowUserToDeleteRows = false;
            this.grdContatos.AllowUserToResizeRows = false;
            this.grdContatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdContatos.AutoGenerateColumns = false;
            this.grdContatos.ColumnHeadersVisible = false;
            this.grdContatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colimgSituacao,
            this.colimgUsuario,
            this.colnmUsuario,
            this.coldeSituacao,
            this.colidUsuario});
            this.grdContatos.Location = new System.Drawing.Point(0, 16);
            this.grdContatos.MultiSelect = false;
            this.grdContatos.Name = "grdContatos";
            this.grdContatos.ReadOnly = true;
            this.grdContatos.RowHeadersVisible = false;
            this.grdContatos.RowTemplate.Height = 50;
            this.grdContatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdContatos.Size = new System.Drawing.Size(376, 368);
            this.grdContatos.TabIndex = 1;
            this.grdContatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdContatos_CellDoubleClick);
            this.grdContatos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdContatos_KeyDown);
            // 
            // colimgSituacao
            // 
            this.colimgSituacao.DataPropertyName = "imgSituacao";
            this.colimgSituacao.HeaderText = "";
            this.colimgSituacao.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colimgSituacao.Name = "colimgSituacao";
            this.colimgSituacao.ReadOnly = true;
            this.colimgSituacao.Width = 24;
            // 
            // colimgUsuario
            // 
            this.colimgUsuario.DataPropertyName = "imgUsuario";
            this.colimgUsuario.HeaderText = "";
            this.colimgUsuario.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colimgUsuario.Name = "colimgUsuario";
            this.colimgUsuario.ReadOnly = true;
            this.colimgUsuario.Width = 64;
            // 
            // colnmUsuario
            // 
            this.colnmUsuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colnmUsuario.DataPropertyName = "nmUsuario";
            this.colnmUsuario.HeaderText = "Nome";
            this.colnmUsuario.Name = "colnmUsuario";
            this.colnmUsuario.ReadOnly = true;
            // 
            // coldeSituacao
            // 
            this.coldeSituacao.DataPropertyName = "deSituacao";
            this.coldeSituacao.HeaderText = "Situação";
            this.coldeSituacao.Name = "coldeSituacao";
            this.coldeSituacao.ReadOnly = true;
            this.coldeSituacao.Width = 140;
            // 
            // colidUsuario
            // 
            this.colidUsuario.DataPropertyName = "idUsuario";
            this.colidUsuario.HeaderText = "Id";
            this.colidUsuario.Name = "colidUsuario";
            this.colidUsuario.ReadOnly = true;
            this.colidUsuario.Visible = false;
            // 
            // btnAtividades
            // 
            this.btnAtividades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAtividades.Location = new System.Drawing.Point(4, 458);
            this.btnAtividades.Name = "btnAtividades";
            this.btnAtividades.Size = new System.Drawing.Size(90, 26);
            this.btnAtividades.TabIndex = 2;
            this.btnAtividades.Text = "&Atividades";
            this.btnAtividades.Click += new System.EventHandler(this.btnAtividades_Click);
            // 
            // btnProjetos
            // 
            this.btnProjetos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProjetos.Location = new System.Drawing.Point(98, 458);
            this.btnProjetos.Name = "btnProjetos";
            this.btnProjetos.Size = new System.Drawing.Size(90, 26);
            this.btnProjetos.TabIndex = 3;
            this.btnProjetos.Text = "Pro&jetos";
            this.btnProjetos.Click += new System.EventHandler(this.btnProjetos_Click);
            // 
            // btnParceiros
            // 
            this.btnParceiros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnParceiros.Location = new System.Drawing.Point(192, 458);
            this.btnParceiros.Name = "btnParceiros";
            this.btnParceiros.Size = new System.Drawing.Size(90, 26);
            this.btnParceiros.TabIndex = 4;
            this.btnParceiros.Text = "Pa&rceiros";
            this.btnParceiros.Click += new System.EventHandler(this.btnParceiros_Click);
            // 
            // btnPontos
            // 
            this.btnPontos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPontos.Location = new System.Drawing.Point(286, 458);
            this.btnPontos.Name = "btnPontos";
            this.btnPontos.Size = new System.Drawing.Size(90, 26);
            this.btnPontos.TabIndex = 5;
            this.btnPontos.Text = "P&ontos";
            this.btnPontos.Click += new System.EventHandler(this.btnPontos_Click);
            // 
            // tmrAtualizacao
            // 
            this.tmrAtualizacao.Interval = 5000;
            this.tmrAtualizacao.Tick += new System.EventHandler(this.tmrAtualizacao_Tick);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(384, 490);
            this.Controls.Add(this.btnPontos);
            this.Controls.Add(this.btnParceiros);
            this.Controls.Add(this.btnProjetos);
            this.Controls.Add(this.btnAtividades);
            this.Controls.Add(this.pnlContatos);
            this.Controls.Add(this.pnlUsuario);
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "iControle";
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.pnlUsuario.ResumeLayout(false);
            this.pnlUsuario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUsuario)).EndInit();
            this.pnlContatos.ResumeLayout(false);
            this.pnlContatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdContatos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
