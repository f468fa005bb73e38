namespace Ideal.Controle.Windows
{
    partial class frmProjetos
    {
        private Ideal.Controle.Utilidades.Rotulo lbldeProjeto;
        private Ideal.Controle.Utilidades.CaixaTexto txtnmProjeto;
        private Ideal.Controle.Utilidades.Rotulo lblnmProjeto;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeProjeto;
        private Ideal.Controle.Utilidades.Botao btnOK;
        private Ideal.Controle.Utilidades.Rotulo lblProjetos;
        private Ideal.Controle.Utilidades.Grade grdProjetos;
        private Ideal.Controle.Utilidades.Botao btnSalvar;
        private Ideal.Controle.Utilidades.Botao btnExcluir;
        private Ideal.Controle.Utilidades.CaixaTexto txtidProjeto;
        private Ideal.Controle.Utilidades.CaixaChecagem chkAtivo;
        private Ideal.Controle.Utilidades.CaixaChecagem chkInativosOcultar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidProjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmProjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldeProjeto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colbtAtivo;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbldeProjeto = new Ideal.Controle.Utilidades.Rotulo();
            this.txtnmProjeto = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblnmProjeto = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeProjeto = new Ideal.Controle.Utilidades.CaixaTexto();
            this.btnOK = new Ideal.Controle.Utilidades.Botao();
            this.lblProjetos = new Ideal.Controle.Utilidades.Rotulo();
            this.grdProjetos = new Ideal.Controle.Utilidades.Grade();
            this.btnSalvar = new Ideal.Controle.Utilidades.Botao();
            this.btnExcluir = new Ideal.Controle.Utilidades.Botao();
            this.txtidProjeto = new Ideal.Controle.Utilidades.CaixaTexto();
            this.chkAtivo = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.chkInativosOcultar = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.colidProjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnmProjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldeProjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colbtAtivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjetos)).BeginInit();
            this.SuspendLayout();
            // 
            // lbldeProjeto
            // 
            this.lbldeProjeto.AutoSize = true;
            this.lbldeProjeto.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeProjeto.Location = new System.Drawing.Point(5, 40);
            this.lbldeProjeto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeProjeto.Name = "lbldeProjeto";
            this.lbldeProjeto.Size = new System.Drawing.Size(67, 17);
            this.lbldeProjeto.TabIndex = 3;
            this.lbldeProjeto.Text = "Descrição";
            // 
            // txtnmProjeto
            // 
            this.txtnmProjeto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtnmProjeto.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtnmProjeto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnmProjeto.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtnmProjeto.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtnmProjeto.Location = new System.Drawing.Point(95, 5);
            this.txtnmProjeto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtnmProjeto.MaxLength = 60;
            this.txtnmProjeto.Name = "txtnmProjeto";
            this.txtnmProjeto.Size = new System.Drawing.Size(850, 24);
            this.txtnmProjeto.TabIndex = 1;
            // 
            // lblnmProjeto
            // 
            this.lblnmProjeto.AutoSize = true;
            this.lblnmProjeto.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblnmProjeto.Location = new System.Drawing.Point(5, 10);
            this.lblnmProjeto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblnmProjeto.Name = "lblnmProjeto";
            this.lblnmProjeto.Size = new System.Drawing.Size(41, 17);
            this.lblnmProjeto.TabIndex = 0;
            this.lblnmProjeto.Text = "Título";
            // 
            // txtdeProjeto
            // 
            this.txtdeProjeto.AcceptsReturn = true;
            this.txtdeProjeto.AcceptsTab = true;
            this.txtdeProjeto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtdeProjeto.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeProjeto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeProjeto.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeProjeto.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeProjeto.Location = new System.Drawing.Point(5, 60);
            this.txtdeProjeto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeProjeto.MaxLength = 2000;
            this.txtdeProjeto.Multiline = true;
            this.txtdeProjeto.Name = "txtdeProjeto";
            this.txtdeProjeto.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtdeProjeto.Size = new System.Drawing.Size(1011, 130);
            this.txtdeProjeto.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOK.Location = new System.Drawing.Point(905, 496);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 35);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblProjetos
            // 
            this.lblProjetos.AutoSize = true;
            this.lblProjetos.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblProjetos.Location = new System.Drawing.Point(5, 210);
            this.lblProjetos.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProjetos.Name = "lblProjetos";
            this.lblProjetos.Size = new System.Drawing.Size(59, 17);
            this.lblProjetos.TabIndex = 7;
            this.lblProjetos.Text = "Projetos";
            // 
            // grdProjetos
            // 
            this.grdProjetos.AllowUserToAddRows = false;
            this.grdProjetos.AllowUserToDeleteRows = false;
            this.grdProjetos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdProjetos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdProjetos.BackgroundColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.grdProjetos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdProjetos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdProjetos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProjetos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colidProjeto,
            this.colnmProjeto,
            this.coldeProjeto,
            this.colbtAtivo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdProjetos.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdProjetos.EnableHeadersVisualStyles = false;
            this.grdProjetos.GridColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.grdProjetos.Location = new System.Drawing.Point(5, 235);
            this.grdProjetos.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdProjetos.Name = "grdProjetos";
            this.grdProjetos.ReadOnly = true;
            this.grdProjetos.RowHeadersVisible = false;
            this.grdProjetos.RowHeadersWidth = 51;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdProjetos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdProjetos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdProjetos.Size = new System.Drawing.Size(1010, 256);
            this.grdProjetos.TabIndex = 9;
            this.grdProjetos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdProjetos_CellDoubleClick);
            this.grdProjetos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdProjetos_KeyDown);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSalvar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSalvar.Location = new System.Drawing.Point(790, 195);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(110, 35);
            this.btnSalvar.TabIndex = 5;
            this.btnSalvar.Text = "&Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcluir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExcluir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExcluir.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExcluir.Location = new System.Drawing.Point(905, 195);
            this.btnExcluir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(110, 35);
            this.btnExcluir.TabIndex = 6;
            this.btnExcluir.Text = "&Apagar";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // txtidProjeto
            // 
            this.txtidProjeto.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtidProjeto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtidProjeto.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtidProjeto.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtidProjeto.Location = new System.Drawing.Point(95, 5);
            this.txtidProjeto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtidProjeto.MaxLength = 60;
            this.txtidProjeto.Name = "txtidProjeto";
            this.txtidProjeto.Size = new System.Drawing.Size(100, 24);
            this.txtidProjeto.TabIndex = 10;
            this.txtidProjeto.Visible = false;
            // 
            // chkAtivo
            // 
            this.chkAtivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAtivo.AutoSize = true;
            this.chkAtivo.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.chkAtivo.Checked = true;
            this.chkAtivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAtivo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkAtivo.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkAtivo.Location = new System.Drawing.Point(958, 10);
            this.chkAtivo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAtivo.Name = "chkAtivo";
            this.chkAtivo.Size = new System.Drawing.Size(61, 21);
            this.chkAtivo.TabIndex = 2;
            this.chkAtivo.Text = "Ativo";
            this.chkAtivo.UseVisualStyleBackColor = false;
            // 
            // chkInativosOcultar
            // 
            this.chkInativosOcultar.AutoSize = true;
            this.chkInativosOcultar.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.chkInativosOcultar.Checked = true;
            this.chkInativosOcultar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInativosOcultar.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkInativosOcultar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkInativosOcultar.Location = new System.Drawing.Point(95, 210);
            this.chkInativosOcultar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkInativosOcultar.Name = "chkInativosOcultar";
            this.chkInativosOcultar.Size = new System.Drawing.Size(124, 21);
            this.chkInativosOcultar.TabIndex = 8;
            this.chkInativosOcultar.Text = "&Ocultar inativos";
            this.chkInativosOcultar.UseVisualStyleBackColor = false;
            this.chkInativosOcultar.CheckedChanged += new System.EventHandler(this.chkInativosOcultar_CheckedChanged);
            // 
            // colidProjeto
            // 
            this.colidProjeto.DataPropertyName = "idProjeto";
            this.colidProjeto.HeaderText = "Id";
            this.colidProjeto.MinimumWidth = 6;
            this.colidProjeto.Name = "colidProjeto";
            this.colidProjeto.ReadOnly = true;
            this.colidProjeto.Visible = false;
            this.colidProjeto.Width = 50;
            // 
            // colnmProjeto
            // 
            this.colnmProjeto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colnmProjeto.DataPropertyName = "nmProjeto";
            this.colnmProjeto.HeaderText = "Título";
            this.colnmProjeto.MinimumWidth = 6;
            this.colnmProjeto.Name = "colnmProjeto";
            this.colnmProjeto.ReadOnly = true;
            this.colnmProjeto.Width = 69;
            // 
            // coldeProjeto
            // 
            this.coldeProjeto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldeProjeto.DataPropertyName = "deProjeto";
            this.coldeProjeto.HeaderText = "Descrição";
            this.coldeProjeto.MinimumWidth = 6;
            this.coldeProjeto.Name = "coldeProjeto";
            this.coldeProjeto.ReadOnly = true;
            // 
            // colbtAtivo
            // 
            this.colbtAtivo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colbtAtivo.DataPropertyName = "btAtivo";
            this.colbtAtivo.HeaderText = "Ativo";
            this.colbtAtivo.MinimumWidth = 6;
            this.colbtAtivo.Name = "colbtAtivo";
            this.colbtAtivo.ReadOnly = true;
            this.colbtAtivo.Width = 44;
            // 
            // frmProjetos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(1021, 536);
            this.Controls.Add(this.chkInativosOcultar);
            this.Controls.Add(this.chkAtivo);
            this.Controls.Add(this.txtidProjeto);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.grdProjetos);
            this.Controls.Add(this.lblProjetos);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtdeProjeto);
            this.Controls.Add(this.lbldeProjeto);
            this.Controls.Add(this.txtnmProjeto);
            this.Controls.Add(this.lblnmProjeto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1037, 573);
            this.Name = "frmProjetos";
            this.Text = "Projetos";
            this.Load += new System.EventHandler(this.frmProjeto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdProjetos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
