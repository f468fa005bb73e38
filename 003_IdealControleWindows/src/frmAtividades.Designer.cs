namespace Ideal.Controle.Windows
{
    partial class frmAtividades
    {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdAtividades = new Ideal.Controle.Utilidades.Grade();
            this.lblTipo = new Ideal.Controle.Utilidades.Rotulo();
            this.cboTipo = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.btnNova = new Ideal.Controle.Utilidades.Botao();
            this.chkBaixadasOcultar = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.btnOK = new Ideal.Controle.Utilidades.Botao();
            this.cboidProjeto = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.rotulo1 = new Ideal.Controle.Utilidades.Rotulo();
            this.txtBusca = new Ideal.Controle.Utilidades.CaixaTexto();
            this.dtpdtInicio = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lbldtInicio = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtFim = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.rotulo2 = new Ideal.Controle.Utilidades.Rotulo();
            this.cboidParceiro = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.rotulo3 = new Ideal.Controle.Utilidades.Rotulo();
            this.cboDataPor = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.rotulo4 = new Ideal.Controle.Utilidades.Rotulo();
            this.btnImprimir = new Ideal.Controle.Utilidades.Botao();
            this.btnFiltrar = new Ideal.Controle.Utilidades.Botao();
            this.lblSituacao = new Ideal.Controle.Utilidades.Rotulo();
            this.cboSituacao = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.mnuImpressao = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuImpressaoListagem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImpressaoAtendimento = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImpressaoLevantamento = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImpressaoListagemEnvio = new System.Windows.Forms.ToolStripMenuItem();
            this.colidAtividade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnuPrioridade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidUsuarioAbertura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnmUsuarioAbertura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidUsuarioExecucao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnmUsuarioExecucao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcdSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldeSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnmAtividade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqtAnexos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldeAtividade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidParceiro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnmParceiro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidProjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnmProjeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldhAtividade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldhBaixa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldtLimite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldeResolucao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdAtividades)).BeginInit();
            this.mnuImpressao.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdAtividades
            // 
            this.grdAtividades.AllowUserToAddRows = false;
            this.grdAtividades.AllowUserToDeleteRows = false;
            this.grdAtividades.AllowUserToResizeRows = false;
            this.grdAtividades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAtividades.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdAtividades.BackgroundColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.grdAtividades.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdAtividades.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdAtividades.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAtividades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colidAtividade,
            this.colnuPrioridade,
            this.colidUsuarioAbertura,
            this.colnmUsuarioAbertura,
            this.colidUsuarioExecucao,
            this.colnmUsuarioExecucao,
            this.colcdSituacao,
            this.coldeSituacao,
            this.colnmAtividade,
            this.colqtAnexos,
            this.coldeAtividade,
            this.colidParceiro,
            this.colnmParceiro,
            this.colidProjeto,
            this.colnmProjeto,
            this.coldhAtividade,
            this.coldhBaixa,
            this.coldtLimite,
            this.coldeResolucao});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdAtividades.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdAtividades.EnableHeadersVisualStyles = false;
            this.grdAtividades.GridColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.grdAtividades.Location = new System.Drawing.Point(5, 70);
            this.grdAtividades.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdAtividades.Name = "grdAtividades";
            this.grdAtividades.ReadOnly = true;
            this.grdAtividades.RowHeadersVisible = false;
            this.grdAtividades.RowHeadersWidth = 51;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdAtividades.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdAtividades.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdAtividades.Size = new System.Drawing.Size(1010, 420);
            this.grdAtividades.TabIndex = 15;
            this.grdAtividades.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAtividades_CellDoubleClick);
            this.grdAtividades.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdAtividades_KeyDown);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblTipo.Location = new System.Drawing.Point(5, 10);
            this.lblTipo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(34, 17);
            this.lblTipo.TabIndex = 0;
            this.lblTipo.Text = "Tipo";
            // 
            // cboTipo
            // 
            this.cboTipo.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboTipo.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Location = new System.Drawing.Point(60, 5);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(124, 24);
            this.cboTipo.TabIndex = 1;
            // 
            // btnNova
            // 
            this.btnNova.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNova.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNova.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNova.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNova.Location = new System.Drawing.Point(790, 495);
            this.btnNova.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnNova.Name = "btnNova";
            this.btnNova.Size = new System.Drawing.Size(110, 35);
            this.btnNova.TabIndex = 17;
            this.btnNova.Text = "&Nova";
            this.btnNova.UseVisualStyleBackColor = true;
            this.btnNova.Click += new System.EventHandler(this.btnNova_Click);
            // 
            // chkBaixadasOcultar
            // 
            this.chkBaixadasOcultar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBaixadasOcultar.AutoSize = true;
            this.chkBaixadasOcultar.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.chkBaixadasOcultar.Checked = true;
            this.chkBaixadasOcultar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBaixadasOcultar.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkBaixadasOcultar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkBaixadasOcultar.Location = new System.Drawing.Point(640, 185);
            this.chkBaixadasOcultar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkBaixadasOcultar.Name = "chkBaixadasOcultar";
            this.chkBaixadasOcultar.Size = new System.Drawing.Size(212, 21);
            this.chkBaixadasOcultar.TabIndex = 5;
            this.chkBaixadasOcultar.Text = "Ocultar concluídas/canceladas";
            this.chkBaixadasOcultar.UseVisualStyleBackColor = false;
            this.chkBaixadasOcultar.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOK.Location = new System.Drawing.Point(905, 495);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 35);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboidProjeto
            // 
            this.cboidProjeto.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.cboidProjeto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboidProjeto.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboidProjeto.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboidProjeto.FormattingEnabled = true;
            this.cboidProjeto.Items.AddRange(new object[] {
            "Responsável",
            "Criador"});
            this.cboidProjeto.Location = new System.Drawing.Point(60, 35);
            this.cboidProjeto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboidProjeto.Name = "cboidProjeto";
            this.cboidProjeto.Size = new System.Drawing.Size(219, 24);
            this.cboidProjeto.TabIndex = 7;
            // 
            // rotulo1
            // 
            this.rotulo1.AutoSize = true;
            this.rotulo1.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.rotulo1.Location = new System.Drawing.Point(5, 40);
            this.rotulo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rotulo1.Name = "rotulo1";
            this.rotulo1.Size = new System.Drawing.Size(53, 17);
            this.rotulo1.TabIndex = 6;
            this.rotulo1.Text = "Projeto";
            // 
            // txtBusca
            // 
            this.txtBusca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBusca.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtBusca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBusca.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBusca.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtBusca.Location = new System.Drawing.Point(485, 5);
            this.txtBusca.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBusca.Name = "txtBusca";
            this.txtBusca.Size = new System.Drawing.Size(230, 24);
            this.txtBusca.TabIndex = 4;
            this.txtBusca.Text = "(Busca)";
            this.txtBusca.Enter += new System.EventHandler(this.txtBusca_Enter);
            this.txtBusca.Leave += new System.EventHandler(this.txtBusca_Leave);
            // 
            // dtpdtInicio
            // 
            this.dtpdtInicio.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtInicio.Checked = false;
            this.dtpdtInicio.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtInicio.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtInicio.Location = new System.Drawing.Point(330, 35);
            this.dtpdtInicio.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpdtInicio.Name = "dtpdtInicio";
            this.dtpdtInicio.ShowCheckBox = true;
            this.dtpdtInicio.Size = new System.Drawing.Size(144, 24);
            this.dtpdtInicio.TabIndex = 9;
            // 
            // lbldtInicio
            // 
            this.lbldtInicio.AutoSize = true;
            this.lbldtInicio.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldtInicio.Location = new System.Drawing.Point(290, 40);
            this.lbldtInicio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldtInicio.Name = "lbldtInicio";
            this.lbldtInicio.Size = new System.Drawing.Size(39, 17);
            this.lbldtInicio.TabIndex = 8;
            this.lbldtInicio.Text = "Início";
            // 
            // dtpdtFim
            // 
            this.dtpdtFim.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtFim.Checked = false;
            this.dtpdtFim.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtFim.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtFim.Location = new System.Drawing.Point(515, 35);
            this.dtpdtFim.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpdtFim.Name = "dtpdtFim";
            this.dtpdtFim.ShowCheckBox = true;
            this.dtpdtFim.Size = new System.Drawing.Size(144, 24);
            this.dtpdtFim.TabIndex = 11;
            // 
            // rotulo2
            // 
            this.rotulo2.AutoSize = true;
            this.rotulo2.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.rotulo2.Location = new System.Drawing.Point(485, 40);
            this.rotulo2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rotulo2.Name = "rotulo2";
            this.rotulo2.Size = new System.Drawing.Size(29, 17);
            this.rotulo2.TabIndex = 10;
            this.rotulo2.Text = "Fim";
            // 
            // cboidParceiro
            // 
            this.cboidParceiro.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.cboidParceiro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboidParceiro.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboidParceiro.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboidParceiro.FormattingEnabled = true;
            this.cboidParceiro.Items.AddRange(new object[] {
            "Responsável",
            "Criador"});
            this.cboidParceiro.Location = new System.Drawing.Point(255, 5);
            this.cboidParceiro.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboidParceiro.Name = "cboidParceiro";
            this.cboidParceiro.Size = new System.Drawing.Size(219, 24);
            this.cboidParceiro.TabIndex = 3;
            // 
            // rotulo3
            // 
            this.rotulo3.AutoSize = true;
            this.rotulo3.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.rotulo3.Location = new System.Drawing.Point(195, 10);
            this.rotulo3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rotulo3.Name = "rotulo3";
            this.rotulo3.Size = new System.Drawing.Size(57, 17);
            this.rotulo3.TabIndex = 2;
            this.rotulo3.Text = "Parceiro";
            // 
            // cboDataPor
            // 
            this.cboDataPor.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.cboDataPor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataPor.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboDataPor.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboDataPor.FormattingEnabled = true;
            this.cboDataPor.Items.AddRange(new object[] {
            "Criação",
            "Baixa",
            "Início"});
            this.cboDataPor.Location = new System.Drawing.Point(700, 35);
            this.cboDataPor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDataPor.Name = "cboDataPor";
            this.cboDataPor.Size = new System.Drawing.Size(124, 24);
            this.cboDataPor.TabIndex = 13;
            // 
            // rotulo4
            // 
            this.rotulo4.AutoSize = true;
            this.rotulo4.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.rotulo4.Location = new System.Drawing.Point(670, 40);
            this.rotulo4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rotulo4.Name = "rotulo4";
            this.rotulo4.Size = new System.Drawing.Size(29, 17);
            this.rotulo4.TabIndex = 12;
            this.rotulo4.Text = "Por";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImprimir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnImprimir.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnImprimir.Location = new System.Drawing.Point(5, 495);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(110, 35);
            this.btnImprimir.TabIndex = 16;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFiltrar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFiltrar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnFiltrar.Location = new System.Drawing.Point(835, 35);
            this.btnFiltrar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(75, 26);
            this.btnFiltrar.TabIndex = 14;
            this.btnFiltrar.Text = "&Filtrar";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // lblSituacao
            // 
            this.lblSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblSituacao.Location = new System.Drawing.Point(725, 10);
            this.lblSituacao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Size = new System.Drawing.Size(60, 17);
            this.lblSituacao.TabIndex = 19;
            this.lblSituacao.Text = "Situação";
            // 
            // cboSituacao
            // 
            this.cboSituacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSituacao.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.cboSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSituacao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboSituacao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cboSituacao.FormattingEnabled = true;
            this.cboSituacao.Items.AddRange(new object[] {
            "Criação",
            "Baixa"});
            this.cboSituacao.Location = new System.Drawing.Point(790, 5);
            this.cboSituacao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboSituacao.Name = "cboSituacao";
            this.cboSituacao.Size = new System.Drawing.Size(224, 24);
            this.cboSituacao.TabIndex = 20;
            // 
            // mnuImpressao
            // 
            this.mnuImpressao.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuImpressao.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImpressaoListagem,
            this.mnuImpressaoAtendimento,
            this.mnuImpressaoLevantamento,
            this.toolStripMenuItem1,
            this.mnuImpressaoListagemEnvio});
            this.mnuImpressao.Name = "mnuImpressao";
            this.mnuImpressao.Size = new System.Drawing.Size(213, 106);
            // 
            // mnuImpressaoListagem
            // 
            this.mnuImpressaoListagem.Name = "mnuImpressaoListagem";
            this.mnuImpressaoListagem.Size = new System.Drawing.Size(212, 24);
            this.mnuImpressaoListagem.Text = "&Listagem";
            this.mnuImpressaoListagem.Click += new System.EventHandler(this.mnuImpressaoListagem_Click);
            // 
            // mnuImpressaoAtendimento
            // 
            this.mnuImpressaoAtendimento.Name = "mnuImpressaoAtendimento";
            this.mnuImpressaoAtendimento.Size = new System.Drawing.Size(212, 24);
            this.mnuImpressaoAtendimento.Text = "&Atendimento";
            this.mnuImpressaoAtendimento.Click += new System.EventHandler(this.mnuImpressaoAtendimento_Click);
            // 
            // mnuImpressaoLevantamento
            // 
            this.mnuImpressaoLevantamento.Name = "mnuImpressaoLevantamento";
            this.mnuImpressaoLevantamento.Size = new System.Drawing.Size(212, 24);
            this.mnuImpressaoLevantamento.Text = "L&evantamento";
            this.mnuImpressaoLevantamento.Click += new System.EventHandler(this.mnuImpressaoLevantamento_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(209, 6);
            // 
            // mnuImpressaoListagemEnvio
            // 
            this.mnuImpressaoListagemEnvio.Name = "mnuImpressaoListagemEnvio";
            this.mnuImpressaoListagemEnvio.Size = new System.Drawing.Size(212, 24);
            this.mnuImpressaoListagemEnvio.Text = "L&istagem para envio";
            this.mnuImpressaoListagemEnvio.Click += new System.EventHandler(this.mnuImpressaoListagemEnvio_Click);
            // 
            // colidAtividade
            // 
            this.colidAtividade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colidAtividade.DataPropertyName = "idAtividade";
            this.colidAtividade.HeaderText = "Id";
            this.colidAtividade.MinimumWidth = 6;
            this.colidAtividade.Name = "colidAtividade";
            this.colidAtividade.ReadOnly = true;
            this.colidAtividade.Width = 48;
            // 
            // colnuPrioridade
            // 
            this.colnuPrioridade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colnuPrioridade.DataPropertyName = "nuPrioridade";
            dataGridViewCellStyle4.Format = "0";
            dataGridViewCellStyle4.NullValue = "999";
            this.colnuPrioridade.DefaultCellStyle = dataGridViewCellStyle4;
            this.colnuPrioridade.HeaderText = "Pri.";
            this.colnuPrioridade.MinimumWidth = 6;
            this.colnuPrioridade.Name = "colnuPrioridade";
            this.colnuPrioridade.ReadOnly = true;
            this.colnuPrioridade.Width = 55;
            // 
            // colidUsuarioAbertura
            // 
            this.colidUsuarioAbertura.DataPropertyName = "idUsuarioAbertura";
            this.colidUsuarioAbertura.HeaderText = "Criador Id";
            this.colidUsuarioAbertura.MinimumWidth = 6;
            this.colidUsuarioAbertura.Name = "colidUsuarioAbertura";
            this.colidUsuarioAbertura.ReadOnly = true;
            this.colidUsuarioAbertura.Visible = false;
            this.colidUsuarioAbertura.Width = 50;
            // 
            // colnmUsuarioAbertura
            // 
            this.colnmUsuarioAbertura.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colnmUsuarioAbertura.DataPropertyName = "nmUsuarioAbertura";
            this.colnmUsuarioAbertura.HeaderText = "Criador";
            this.colnmUsuarioAbertura.MinimumWidth = 6;
            this.colnmUsuarioAbertura.Name = "colnmUsuarioAbertura";
            this.colnmUsuarioAbertura.ReadOnly = true;
            this.colnmUsuarioAbertura.Width = 80;
            // 
            // colidUsuarioExecucao
            // 
            this.colidUsuarioExecucao.DataPropertyName = "idUsuarioExecucao";
            this.colidUsuarioExecucao.HeaderText = "Responsável Id";
            this.colidUsuarioExecucao.MinimumWidth = 6;
            this.colidUsuarioExecucao.Name = "colidUsuarioExecucao";
            this.colidUsuarioExecucao.ReadOnly = true;
            this.colidUsuarioExecucao.Visible = false;
            this.colidUsuarioExecucao.Width = 50;
            // 
            // colnmUsuarioExecucao
            // 
            this.colnmUsuarioExecucao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colnmUsuarioExecucao.DataPropertyName = "nmUsuarioExecucao";
            this.colnmUsuarioExecucao.HeaderText = "Respons.";
            this.colnmUsuarioExecucao.MinimumWidth = 6;
            this.colnmUsuarioExecucao.Name = "colnmUsuarioExecucao";
            this.colnmUsuarioExecucao.ReadOnly = true;
            this.colnmUsuarioExecucao.Width = 92;
            // 
            // colcdSituacao
            // 
            this.colcdSituacao.DataPropertyName = "cdSituacao";
            this.colcdSituacao.HeaderText = "Situação Cd";
            this.colcdSituacao.MinimumWidth = 6;
            this.colcdSituacao.Name = "colcdSituacao";
            this.colcdSituacao.ReadOnly = true;
            this.colcdSituacao.Visible = false;
            this.colcdSituacao.Width = 50;
            // 
            // coldeSituacao
            // 
            this.coldeSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldeSituacao.DataPropertyName = "deSituacao";
            this.coldeSituacao.HeaderText = "Situação";
            this.coldeSituacao.MinimumWidth = 6;
            this.coldeSituacao.Name = "coldeSituacao";
            this.coldeSituacao.ReadOnly = true;
            this.coldeSituacao.Width = 88;
            // 
            // colnmAtividade
            // 
            this.colnmAtividade.DataPropertyName = "nmAtividade";
            this.colnmAtividade.HeaderText = "Título";
            this.colnmAtividade.MinimumWidth = 6;
            this.colnmAtividade.Name = "colnmAtividade";
            this.colnmAtividade.ReadOnly = true;
            this.colnmAtividade.Width = 125;
            // 
            // colqtAnexos
            // 
            this.colqtAnexos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colqtAnexos.DataPropertyName = "qtAnexos";
            this.colqtAnexos.HeaderText = "@";
            this.colqtAnexos.MinimumWidth = 6;
            this.colqtAnexos.Name = "colqtAnexos";
            this.colqtAnexos.ReadOnly = true;
            this.colqtAnexos.Width = 49;
            // 
            // coldeAtividade
            // 
            this.coldeAtividade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldeAtividade.DataPropertyName = "deAtividade";
            this.coldeAtividade.HeaderText = "Descrição";
            this.coldeAtividade.MinimumWidth = 100;
            this.coldeAtividade.Name = "coldeAtividade";
            this.coldeAtividade.ReadOnly = true;
            // 
            // colidParceiro
            // 
            this.colidParceiro.DataPropertyName = "idParceiro";
            this.colidParceiro.HeaderText = "Parceiro Id";
            this.colidParceiro.MinimumWidth = 6;
            this.colidParceiro.Name = "colidParceiro";
            this.colidParceiro.ReadOnly = true;
            this.colidParceiro.Visible = false;
            this.colidParceiro.Width = 50;
            // 
            // colnmParceiro
            // 
            this.colnmParceiro.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colnmParceiro.DataPropertyName = "nmParceiro";
            this.colnmParceiro.HeaderText = "Parceiro";
            this.colnmParceiro.MinimumWidth = 6;
            this.colnmParceiro.Name = "colnmParceiro";
            this.colnmParceiro.ReadOnly = true;
            this.colnmParceiro.Width = 85;
            // 
            // colidProjeto
            // 
            this.colidProjeto.DataPropertyName = "idProjeto";
            this.colidProjeto.HeaderText = "Projeto Id";
            this.colidProjeto.MinimumWidth = 6;
            this.colidProjeto.Name = "colidProjeto";
            this.colidProjeto.ReadOnly = true;
            this.colidProjeto.Visible = false;
            this.colidProjeto.Width = 50;
            // 
            // colnmProjeto
            // 
            this.colnmProjeto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colnmProjeto.DataPropertyName = "nmProjeto";
            this.colnmProjeto.HeaderText = "Projeto";
            this.colnmProjeto.MinimumWidth = 6;
            this.colnmProjeto.Name = "colnmProjeto";
            this.colnmProjeto.ReadOnly = true;
            this.colnmProjeto.Width = 81;
            // 
            // coldhAtividade
            // 
            this.coldhAtividade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhAtividade.DataPropertyName = "dhAtividade";
            dataGridViewCellStyle5.Format = "dd/MM/yyyy HH:mm";
            this.coldhAtividade.DefaultCellStyle = dataGridViewCellStyle5;
            this.coldhAtividade.HeaderText = "Momento";
            this.coldhAtividade.MinimumWidth = 6;
            this.coldhAtividade.Name = "coldhAtividade";
            this.coldhAtividade.ReadOnly = true;
            this.coldhAtividade.Width = 94;
            // 
            // coldhBaixa
            // 
            this.coldhBaixa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhBaixa.DataPropertyName = "dhBaixa";
            dataGridViewCellStyle6.Format = "dd/MM/yyyy HH:mm";
            this.coldhBaixa.DefaultCellStyle = dataGridViewCellStyle6;
            this.coldhBaixa.HeaderText = "Baixa";
            this.coldhBaixa.MinimumWidth = 6;
            this.coldhBaixa.Name = "coldhBaixa";
            this.coldhBaixa.ReadOnly = true;
            this.coldhBaixa.Width = 68;
            // 
            // coldtLimite
            // 
            this.coldtLimite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldtLimite.DataPropertyName = "dtLimite";
            dataGridViewCellStyle7.Format = "dd/MM/yyyy";
            this.coldtLimite.DefaultCellStyle = dataGridViewCellStyle7;
            this.coldtLimite.HeaderText = "Limite";
            this.coldtLimite.MinimumWidth = 6;
            this.coldtLimite.Name = "coldtLimite";
            this.coldtLimite.ReadOnly = true;
            this.coldtLimite.Width = 71;
            // 
            // coldeResolucao
            // 
            this.coldeResolucao.DataPropertyName = "deResolucao";
            this.coldeResolucao.HeaderText = "Resolução";
            this.coldeResolucao.MinimumWidth = 6;
            this.coldeResolucao.Name = "coldeResolucao";
            this.coldeResolucao.ReadOnly = true;
            this.coldeResolucao.Width = 125;
            // 
            // frmAtividades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(1021, 536);
            this.Controls.Add(this.cboSituacao);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.btnFiltrar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.cboDataPor);
            this.Controls.Add(this.rotulo4);
            this.Controls.Add(this.cboidParceiro);
            this.Controls.Add(this.rotulo3);
            this.Controls.Add(this.dtpdtFim);
            this.Controls.Add(this.rotulo2);
            this.Controls.Add(this.dtpdtInicio);
            this.Controls.Add(this.lbldtInicio);
            this.Controls.Add(this.txtBusca);
            this.Controls.Add(this.cboidProjeto);
            this.Controls.Add(this.rotulo1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkBaixadasOcultar);
            this.Controls.Add(this.btnNova);
            this.Controls.Add(this.cboTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.grdAtividades);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1037, 571);
            this.Name = "frmAtividades";
            this.Text = "Atividades";
            this.Load += new System.EventHandler(this.frmAtividades_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAtividades_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grdAtividades)).EndInit();
            this.mnuImpressao.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Ideal.Controle.Utilidades.Grade grdAtividades;
        private Ideal.Controle.Utilidades.Rotulo lblTipo;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboTipo;
        private Ideal.Controle.Utilidades.Botao btnNova;
        private Ideal.Controle.Utilidades.CaixaChecagem chkBaixadasOcultar;
        private Ideal.Controle.Utilidades.Botao btnOK;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboidProjeto;
        private Ideal.Controle.Utilidades.Rotulo rotulo1;
        private Ideal.Controle.Utilidades.CaixaTexto txtBusca;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtInicio;
        private Ideal.Controle.Utilidades.Rotulo lbldtInicio;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtFim;
        private Ideal.Controle.Utilidades.Rotulo rotulo2;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboidParceiro;
        private Ideal.Controle.Utilidades.Rotulo rotulo3;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboDataPor;
        private Ideal.Controle.Utilidades.Rotulo rotulo4;
        private Ideal.Controle.Utilidades.Botao btnImprimir;
        private Ideal.Controle.Utilidades.Botao btnFiltrar;
        private Ideal.Controle.Utilidades.Rotulo lblSituacao;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboSituacao;
        private System.Windows.Forms.ContextMenuStrip mnuImpressao;
        private System.Windows.Forms.ToolStripMenuItem mnuImpressaoListagem;
        private System.Windows.Forms.ToolStripMenuItem mnuImpressaoAtendimento;
        private System.Windows.Forms.ToolStripMenuItem mnuImpressaoLevantamento;
        private System.Windows.Forms.ToolStripMenuItem mnuImpressaoListagemEnvio;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidAtividade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnuPrioridade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidUsuarioAbertura;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmUsuarioAbertura;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidUsuarioExecucao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmUsuarioExecucao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcdSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldeSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmAtividade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colqtAnexos;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldeAtividade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidParceiro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmParceiro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidProjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmProjeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldhAtividade;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldhBaixa;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldtLimite;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldeResolucao;
    }
}
