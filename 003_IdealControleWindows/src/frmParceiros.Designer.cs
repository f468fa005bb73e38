namespace Ideal.Controle.Windows
{
    partial class frmParceiros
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
            this.lblnuCNPJ = new Ideal.Controle.Utilidades.Rotulo();
            this.txtnmParceiro = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblnmParceiro = new Ideal.Controle.Utilidades.Rotulo();
            this.btnOK = new Ideal.Controle.Utilidades.Botao();
            this.lblParceiros = new Ideal.Controle.Utilidades.Rotulo();
            this.grdParceiros = new Ideal.Controle.Utilidades.Grade();
            this.btnSalvar = new Ideal.Controle.Utilidades.Botao();
            this.btnExcluir = new Ideal.Controle.Utilidades.Botao();
            this.txtidParceiro = new Ideal.Controle.Utilidades.CaixaTexto();
            this.chkAtivo = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.chkInativosOcultar = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.txtnuCNPJ = new Ideal.Controle.Utilidades.CaixaTexto();
            this.txtdeEMail = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeEMail = new Ideal.Controle.Utilidades.Rotulo();
            this.chkbtEMailNotificacao = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.lbldeObservacao = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeObservacao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.txtnuTelefone = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblnuTelefone = new Ideal.Controle.Utilidades.Rotulo();
            this.btnLicenca = new Ideal.Controle.Utilidades.Botao();
            this.grbPadrao = new Ideal.Controle.Utilidades.Controles.Grupo();
            this.radPadrao = new Ideal.Controle.Utilidades.BotaoOpcao();
            this.radLicenca = new Ideal.Controle.Utilidades.BotaoOpcao();
            this.grbLicenca = new Ideal.Controle.Utilidades.Controles.Grupo();
            this.txtnuVersao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblnuVersao = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtPagamentoUltimo = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lbldtPagamentoUltimo = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtAbertoPrimeiro = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lbldtAbertoPrimeiro = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtLicencaExpiracao = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lbldtLicencaExpiracao = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtLicencaLiberacao = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lbldtLicencaLiberacao = new Ideal.Controle.Utilidades.Rotulo();
            this.lbldeGarvetraConexaoRemota = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeGarvetraConexaoRemota = new Ideal.Controle.Utilidades.CaixaTexto();
            this.txtdeSoftware = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeSoftware = new Ideal.Controle.Utilidades.Rotulo();
            this.radAcesso = new Ideal.Controle.Utilidades.BotaoOpcao();
            this.grbAcesso = new Ideal.Controle.Utilidades.Controles.Grupo();
            this.btndeConexaoRemotaSenhaCopiar = new Ideal.Controle.Utilidades.Botao();
            this.btndeConexaoRemotaUsuarioCopiar = new Ideal.Controle.Utilidades.Botao();
            this.btndeConexaoRemotaChaveCopiar = new Ideal.Controle.Utilidades.Botao();
            this.cbodeConexaoRemotaTipo = new System.Windows.Forms.ComboBox();
            this.btnConectar = new Ideal.Controle.Utilidades.Botao();
            this.txtdeConexaoRemotaSenha = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeConexaoRemotaSenha = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeConexaoRemotaUsuario = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeConexaoRemotaUsuario = new Ideal.Controle.Utilidades.Rotulo();
            this.lbldeConexaoRemotaObservacao = new Ideal.Controle.Utilidades.Rotulo();
            this.lbldeConexaoRemotaChave = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeConexaoRemotaObservacao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.txtdeConexaoRemotaChave = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeConexaoRemotaTipo = new Ideal.Controle.Utilidades.Rotulo();
            this.tipDica = new System.Windows.Forms.ToolTip(this.components);
            this.chkbtLicencaLiberacaoNecessaria = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.btnEMail = new Ideal.Controle.Utilidades.Botao();
            this.chkbtLicencaExpiracaoProxima = new Ideal.Controle.Utilidades.CaixaChecagem();
            this.colidParceiro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnmParceiro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnuCNPJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldeEMail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldeObservacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colbtFinanceiroDebito = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colbtLicencaLiberacaoNecessaria = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colbtAtivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colbtEMailNotificacao = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colnuTelefone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colnuVersao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldtLicencaExpiracao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdParceiros)).BeginInit();
            this.grbPadrao.SuspendLayout();
            this.grbLicenca.SuspendLayout();
            this.grbAcesso.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblnuCNPJ
            // 
            this.lblnuCNPJ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblnuCNPJ.AutoSize = true;
            this.lblnuCNPJ.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblnuCNPJ.Location = new System.Drawing.Point(715, 25);
            this.lblnuCNPJ.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblnuCNPJ.Name = "lblnuCNPJ";
            this.lblnuCNPJ.Size = new System.Drawing.Size(40, 17);
            this.lblnuCNPJ.TabIndex = 4;
            this.lblnuCNPJ.Text = "CNPJ";
            // 
            // txtnmParceiro
            // 
            this.txtnmParceiro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtnmParceiro.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtnmParceiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnmParceiro.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtnmParceiro.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtnmParceiro.Location = new System.Drawing.Point(95, 5);
            this.txtnmParceiro.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtnmParceiro.MaxLength = 60;
            this.txtnmParceiro.Name = "txtnmParceiro";
            this.txtnmParceiro.Size = new System.Drawing.Size(800, 24);
            this.txtnmParceiro.TabIndex = 2;
            // 
            // lblnmParceiro
            // 
            this.lblnmParceiro.AutoSize = true;
            this.lblnmParceiro.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblnmParceiro.Location = new System.Drawing.Point(5, 10);
            this.lblnmParceiro.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblnmParceiro.Name = "lblnmParceiro";
            this.lblnmParceiro.Size = new System.Drawing.Size(44, 17);
            this.lblnmParceiro.TabIndex = 0;
            this.lblnmParceiro.Text = "Nome";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOK.Location = new System.Drawing.Point(905, 496);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 35);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblParceiros
            // 
            this.lblParceiros.AutoSize = true;
            this.lblParceiros.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblParceiros.Location = new System.Drawing.Point(5, 190);
            this.lblParceiros.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblParceiros.Name = "lblParceiros";
            this.lblParceiros.Size = new System.Drawing.Size(63, 17);
            this.lblParceiros.TabIndex = 10;
            this.lblParceiros.Text = "Parceiros";
            // 
            // grdParceiros
            // 
            this.grdParceiros.AllowUserToAddRows = false;
            this.grdParceiros.AllowUserToDeleteRows = false;
            this.grdParceiros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdParceiros.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdParceiros.BackgroundColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.grdParceiros.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdParceiros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdParceiros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdParceiros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colidParceiro,
            this.colnmParceiro,
            this.colnuCNPJ,
            this.coldeEMail,
            this.coldeObservacao,
            this.colbtFinanceiroDebito,
            this.colbtLicencaLiberacaoNecessaria,
            this.colbtAtivo,
            this.colbtEMailNotificacao,
            this.colnuTelefone,
            this.colnuVersao,
            this.coldtLicencaExpiracao});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdParceiros.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdParceiros.EnableHeadersVisualStyles = false;
            this.grdParceiros.GridColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.grdParceiros.Location = new System.Drawing.Point(5, 215);
            this.grdParceiros.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdParceiros.Name = "grdParceiros";
            this.grdParceiros.ReadOnly = true;
            this.grdParceiros.RowHeadersVisible = false;
            this.grdParceiros.RowHeadersWidth = 51;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdParceiros.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdParceiros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdParceiros.Size = new System.Drawing.Size(1010, 275);
            this.grdParceiros.TabIndex = 12;
            this.grdParceiros.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdParceiros_CellDoubleClick);
            this.grdParceiros.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdParceiros_KeyDown);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSalvar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSalvar.Location = new System.Drawing.Point(790, 175);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(110, 35);
            this.btnSalvar.TabIndex = 8;
            this.btnSalvar.Text = "&Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExcluir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExcluir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExcluir.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExcluir.Location = new System.Drawing.Point(905, 175);
            this.btnExcluir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(110, 35);
            this.btnExcluir.TabIndex = 9;
            this.btnExcluir.Text = "&Apagar";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // txtidParceiro
            // 
            this.txtidParceiro.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtidParceiro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtidParceiro.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtidParceiro.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtidParceiro.Location = new System.Drawing.Point(95, 5);
            this.txtidParceiro.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtidParceiro.MaxLength = 60;
            this.txtidParceiro.Name = "txtidParceiro";
            this.txtidParceiro.Size = new System.Drawing.Size(74, 24);
            this.txtidParceiro.TabIndex = 1;
            this.txtidParceiro.Visible = false;
            // 
            // chkAtivo
            // 
            this.chkAtivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkAtivo.AutoSize = true;
            this.chkAtivo.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.chkAtivo.Checked = true;
            this.chkAtivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAtivo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkAtivo.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkAtivo.Location = new System.Drawing.Point(908, 10);
            this.chkAtivo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAtivo.Name = "chkAtivo";
            this.chkAtivo.Size = new System.Drawing.Size(61, 21);
            this.chkAtivo.TabIndex = 3;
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
            this.chkInativosOcultar.Location = new System.Drawing.Point(95, 190);
            this.chkInativosOcultar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkInativosOcultar.Name = "chkInativosOcultar";
            this.chkInativosOcultar.Size = new System.Drawing.Size(124, 21);
            this.chkInativosOcultar.TabIndex = 11;
            this.chkInativosOcultar.Text = "&Ocultar inativos";
            this.chkInativosOcultar.UseVisualStyleBackColor = false;
            this.chkInativosOcultar.CheckedChanged += new System.EventHandler(this.chkInativosOcultar_CheckedChanged);
            // 
            // txtnuCNPJ
            // 
            this.txtnuCNPJ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtnuCNPJ.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtnuCNPJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnuCNPJ.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtnuCNPJ.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtnuCNPJ.Location = new System.Drawing.Point(765, 20);
            this.txtnuCNPJ.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtnuCNPJ.MaxLength = 14;
            this.txtnuCNPJ.Name = "txtnuCNPJ";
            this.txtnuCNPJ.Size = new System.Drawing.Size(124, 24);
            this.txtnuCNPJ.TabIndex = 5;
            // 
            // txtdeEMail
            // 
            this.txtdeEMail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtdeEMail.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeEMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeEMail.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeEMail.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeEMail.Location = new System.Drawing.Point(90, 20);
            this.txtdeEMail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeEMail.MaxLength = 255;
            this.txtdeEMail.Name = "txtdeEMail";
            this.txtdeEMail.Size = new System.Drawing.Size(404, 24);
            this.txtdeEMail.TabIndex = 1;
            // 
            // lbldeEMail
            // 
            this.lbldeEMail.AutoSize = true;
            this.lbldeEMail.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeEMail.Location = new System.Drawing.Point(5, 25);
            this.lbldeEMail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeEMail.Name = "lbldeEMail";
            this.lbldeEMail.Size = new System.Drawing.Size(42, 17);
            this.lbldeEMail.TabIndex = 0;
            this.lbldeEMail.Text = "E-Mail";
            // 
            // chkbtEMailNotificacao
            // 
            this.chkbtEMailNotificacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkbtEMailNotificacao.AutoSize = true;
            this.chkbtEMailNotificacao.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.chkbtEMailNotificacao.Checked = true;
            this.chkbtEMailNotificacao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbtEMailNotificacao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkbtEMailNotificacao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkbtEMailNotificacao.Location = new System.Drawing.Point(904, 25);
            this.chkbtEMailNotificacao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkbtEMailNotificacao.Name = "chkbtEMailNotificacao";
            this.chkbtEMailNotificacao.Size = new System.Drawing.Size(102, 21);
            this.chkbtEMailNotificacao.TabIndex = 6;
            this.chkbtEMailNotificacao.Text = "Notificações";
            this.chkbtEMailNotificacao.UseVisualStyleBackColor = false;
            // 
            // lbldeObservacao
            // 
            this.lbldeObservacao.AutoSize = true;
            this.lbldeObservacao.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeObservacao.Location = new System.Drawing.Point(5, 60);
            this.lbldeObservacao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeObservacao.Name = "lbldeObservacao";
            this.lbldeObservacao.Size = new System.Drawing.Size(81, 17);
            this.lbldeObservacao.TabIndex = 7;
            this.lbldeObservacao.Text = "Observação";
            // 
            // txtdeObservacao
            // 
            this.txtdeObservacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtdeObservacao.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeObservacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeObservacao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeObservacao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeObservacao.Location = new System.Drawing.Point(90, 55);
            this.txtdeObservacao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeObservacao.MaxLength = 1000;
            this.txtdeObservacao.Multiline = true;
            this.txtdeObservacao.Name = "txtdeObservacao";
            this.txtdeObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtdeObservacao.Size = new System.Drawing.Size(914, 70);
            this.txtdeObservacao.TabIndex = 8;
            // 
            // txtnuTelefone
            // 
            this.txtnuTelefone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtnuTelefone.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtnuTelefone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnuTelefone.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtnuTelefone.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtnuTelefone.Location = new System.Drawing.Point(555, 20);
            this.txtnuTelefone.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtnuTelefone.MaxLength = 30;
            this.txtnuTelefone.Name = "txtnuTelefone";
            this.txtnuTelefone.Size = new System.Drawing.Size(150, 24);
            this.txtnuTelefone.TabIndex = 3;
            // 
            // lblnuTelefone
            // 
            this.lblnuTelefone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblnuTelefone.AutoSize = true;
            this.lblnuTelefone.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblnuTelefone.Location = new System.Drawing.Point(505, 25);
            this.lblnuTelefone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblnuTelefone.Name = "lblnuTelefone";
            this.lblnuTelefone.Size = new System.Drawing.Size(38, 17);
            this.lblnuTelefone.TabIndex = 2;
            this.lblnuTelefone.Text = "Fone";
            // 
            // btnLicenca
            // 
            this.btnLicenca.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLicenca.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLicenca.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnLicenca.Location = new System.Drawing.Point(5, 495);
            this.btnLicenca.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnLicenca.Name = "btnLicenca";
            this.btnLicenca.Size = new System.Drawing.Size(110, 35);
            this.btnLicenca.TabIndex = 13;
            this.btnLicenca.Text = "Licença";
            this.btnLicenca.UseVisualStyleBackColor = true;
            this.btnLicenca.Click += new System.EventHandler(this.btnLicenca_Click);
            // 
            // grbPadrao
            // 
            this.grbPadrao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grbPadrao.Controls.Add(this.lbldeEMail);
            this.grbPadrao.Controls.Add(this.lblnuCNPJ);
            this.grbPadrao.Controls.Add(this.txtnuCNPJ);
            this.grbPadrao.Controls.Add(this.txtdeEMail);
            this.grbPadrao.Controls.Add(this.txtnuTelefone);
            this.grbPadrao.Controls.Add(this.chkbtEMailNotificacao);
            this.grbPadrao.Controls.Add(this.lblnuTelefone);
            this.grbPadrao.Controls.Add(this.lbldeObservacao);
            this.grbPadrao.Controls.Add(this.txtdeObservacao);
            this.grbPadrao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.grbPadrao.Location = new System.Drawing.Point(5, 35);
            this.grbPadrao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbPadrao.Name = "grbPadrao";
            this.grbPadrao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbPadrao.Size = new System.Drawing.Size(1010, 135);
            this.grbPadrao.TabIndex = 6;
            this.grbPadrao.TabStop = false;
            // 
            // radPadrao
            // 
            this.radPadrao.AutoSize = true;
            this.radPadrao.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.radPadrao.Checked = true;
            this.radPadrao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.radPadrao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.radPadrao.Location = new System.Drawing.Point(10, 31);
            this.radPadrao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radPadrao.Name = "radPadrao";
            this.radPadrao.Size = new System.Drawing.Size(72, 21);
            this.radPadrao.TabIndex = 4;
            this.radPadrao.TabStop = true;
            this.radPadrao.Text = "Padrão";
            this.radPadrao.UseVisualStyleBackColor = false;
            this.radPadrao.CheckedChanged += new System.EventHandler(this.radPadrao_CheckedChanged);
            // 
            // radLicenca
            // 
            this.radLicenca.AutoSize = true;
            this.radLicenca.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.radLicenca.Font = new System.Drawing.Font("Tahoma", 8F);
            this.radLicenca.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.radLicenca.Location = new System.Drawing.Point(95, 31);
            this.radLicenca.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radLicenca.Name = "radLicenca";
            this.radLicenca.Size = new System.Drawing.Size(74, 21);
            this.radLicenca.TabIndex = 5;
            this.radLicenca.Text = "Licença";
            this.radLicenca.UseVisualStyleBackColor = false;
            this.radLicenca.CheckedChanged += new System.EventHandler(this.radLicenca_CheckedChanged);
            // 
            // grbLicenca
            // 
            this.grbLicenca.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grbLicenca.Controls.Add(this.txtnuVersao);
            this.grbLicenca.Controls.Add(this.lblnuVersao);
            this.grbLicenca.Controls.Add(this.dtpdtPagamentoUltimo);
            this.grbLicenca.Controls.Add(this.lbldtPagamentoUltimo);
            this.grbLicenca.Controls.Add(this.dtpdtAbertoPrimeiro);
            this.grbLicenca.Controls.Add(this.lbldtAbertoPrimeiro);
            this.grbLicenca.Controls.Add(this.dtpdtLicencaExpiracao);
            this.grbLicenca.Controls.Add(this.lbldtLicencaExpiracao);
            this.grbLicenca.Controls.Add(this.dtpdtLicencaLiberacao);
            this.grbLicenca.Controls.Add(this.lbldtLicencaLiberacao);
            this.grbLicenca.Controls.Add(this.lbldeGarvetraConexaoRemota);
            this.grbLicenca.Controls.Add(this.txtdeGarvetraConexaoRemota);
            this.grbLicenca.Controls.Add(this.txtdeSoftware);
            this.grbLicenca.Controls.Add(this.lbldeSoftware);
            this.grbLicenca.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.grbLicenca.Location = new System.Drawing.Point(5, 240);
            this.grbLicenca.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbLicenca.Name = "grbLicenca";
            this.grbLicenca.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbLicenca.Size = new System.Drawing.Size(1010, 135);
            this.grbLicenca.TabIndex = 7;
            this.grbLicenca.TabStop = false;
            this.grbLicenca.Visible = false;
            // 
            // txtnuVersao
            // 
            this.txtnuVersao.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtnuVersao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnuVersao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtnuVersao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtnuVersao.Location = new System.Drawing.Point(575, 50);
            this.txtnuVersao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtnuVersao.MaxLength = 30;
            this.txtnuVersao.Name = "txtnuVersao";
            this.txtnuVersao.Size = new System.Drawing.Size(150, 24);
            this.txtnuVersao.TabIndex = 13;
            // 
            // lblnuVersao
            // 
            this.lblnuVersao.AutoSize = true;
            this.lblnuVersao.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblnuVersao.Location = new System.Drawing.Point(490, 55);
            this.lblnuVersao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblnuVersao.Name = "lblnuVersao";
            this.lblnuVersao.Size = new System.Drawing.Size(49, 17);
            this.lblnuVersao.TabIndex = 12;
            this.lblnuVersao.Text = "Versão";
            // 
            // dtpdtPagamentoUltimo
            // 
            this.dtpdtPagamentoUltimo.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtPagamentoUltimo.Checked = false;
            this.dtpdtPagamentoUltimo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtPagamentoUltimo.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtPagamentoUltimo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtPagamentoUltimo.Location = new System.Drawing.Point(335, 80);
            this.dtpdtPagamentoUltimo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpdtPagamentoUltimo.Name = "dtpdtPagamentoUltimo";
            this.dtpdtPagamentoUltimo.ShowCheckBox = true;
            this.dtpdtPagamentoUltimo.Size = new System.Drawing.Size(144, 24);
            this.dtpdtPagamentoUltimo.TabIndex = 11;
            // 
            // lbldtPagamentoUltimo
            // 
            this.lbldtPagamentoUltimo.AutoSize = true;
            this.lbldtPagamentoUltimo.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldtPagamentoUltimo.Location = new System.Drawing.Point(250, 85);
            this.lbldtPagamentoUltimo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldtPagamentoUltimo.Name = "lbldtPagamentoUltimo";
            this.lbldtPagamentoUltimo.Size = new System.Drawing.Size(78, 17);
            this.lbldtPagamentoUltimo.TabIndex = 10;
            this.lbldtPagamentoUltimo.Text = "Pagamento";
            // 
            // dtpdtAbertoPrimeiro
            // 
            this.dtpdtAbertoPrimeiro.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtAbertoPrimeiro.Checked = false;
            this.dtpdtAbertoPrimeiro.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtAbertoPrimeiro.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtAbertoPrimeiro.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtAbertoPrimeiro.Location = new System.Drawing.Point(335, 50);
            this.dtpdtAbertoPrimeiro.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpdtAbertoPrimeiro.Name = "dtpdtAbertoPrimeiro";
            this.dtpdtAbertoPrimeiro.ShowCheckBox = true;
            this.dtpdtAbertoPrimeiro.Size = new System.Drawing.Size(144, 24);
            this.dtpdtAbertoPrimeiro.TabIndex = 9;
            // 
            // lbldtAbertoPrimeiro
            // 
            this.lbldtAbertoPrimeiro.AutoSize = true;
            this.lbldtAbertoPrimeiro.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldtAbertoPrimeiro.Location = new System.Drawing.Point(250, 55);
            this.lbldtAbertoPrimeiro.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldtAbertoPrimeiro.Name = "lbldtAbertoPrimeiro";
            this.lbldtAbertoPrimeiro.Size = new System.Drawing.Size(49, 17);
            this.lbldtAbertoPrimeiro.TabIndex = 8;
            this.lbldtAbertoPrimeiro.Text = "Aberto";
            // 
            // dtpdtLicencaExpiracao
            // 
            this.dtpdtLicencaExpiracao.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtLicencaExpiracao.Checked = false;
            this.dtpdtLicencaExpiracao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtLicencaExpiracao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtLicencaExpiracao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtLicencaExpiracao.Location = new System.Drawing.Point(90, 80);
            this.dtpdtLicencaExpiracao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpdtLicencaExpiracao.Name = "dtpdtLicencaExpiracao";
            this.dtpdtLicencaExpiracao.ShowCheckBox = true;
            this.dtpdtLicencaExpiracao.Size = new System.Drawing.Size(144, 24);
            this.dtpdtLicencaExpiracao.TabIndex = 7;
            // 
            // lbldtLicencaExpiracao
            // 
            this.lbldtLicencaExpiracao.AutoSize = true;
            this.lbldtLicencaExpiracao.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldtLicencaExpiracao.Location = new System.Drawing.Point(5, 85);
            this.lbldtLicencaExpiracao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldtLicencaExpiracao.Name = "lbldtLicencaExpiracao";
            this.lbldtLicencaExpiracao.Size = new System.Drawing.Size(68, 17);
            this.lbldtLicencaExpiracao.TabIndex = 6;
            this.lbldtLicencaExpiracao.Text = "Expiração";
            // 
            // dtpdtLicencaLiberacao
            // 
            this.dtpdtLicencaLiberacao.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtLicencaLiberacao.Checked = false;
            this.dtpdtLicencaLiberacao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtLicencaLiberacao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtLicencaLiberacao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtLicencaLiberacao.Location = new System.Drawing.Point(90, 50);
            this.dtpdtLicencaLiberacao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpdtLicencaLiberacao.Name = "dtpdtLicencaLiberacao";
            this.dtpdtLicencaLiberacao.ShowCheckBox = true;
            this.dtpdtLicencaLiberacao.Size = new System.Drawing.Size(144, 24);
            this.dtpdtLicencaLiberacao.TabIndex = 5;
            // 
            // lbldtLicencaLiberacao
            // 
            this.lbldtLicencaLiberacao.AutoSize = true;
            this.lbldtLicencaLiberacao.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldtLicencaLiberacao.Location = new System.Drawing.Point(5, 55);
            this.lbldtLicencaLiberacao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldtLicencaLiberacao.Name = "lbldtLicencaLiberacao";
            this.lbldtLicencaLiberacao.Size = new System.Drawing.Size(66, 17);
            this.lbldtLicencaLiberacao.TabIndex = 4;
            this.lbldtLicencaLiberacao.Text = "Liberação";
            // 
            // lbldeGarvetraConexaoRemota
            // 
            this.lbldeGarvetraConexaoRemota.AutoSize = true;
            this.lbldeGarvetraConexaoRemota.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeGarvetraConexaoRemota.Location = new System.Drawing.Point(250, 25);
            this.lbldeGarvetraConexaoRemota.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeGarvetraConexaoRemota.Name = "lbldeGarvetraConexaoRemota";
            this.lbldeGarvetraConexaoRemota.Size = new System.Drawing.Size(160, 17);
            this.lbldeGarvetraConexaoRemota.TabIndex = 2;
            this.lbldeGarvetraConexaoRemota.Text = "Garvetra Conexão Remota";
            // 
            // txtdeGarvetraConexaoRemota
            // 
            this.txtdeGarvetraConexaoRemota.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtdeGarvetraConexaoRemota.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeGarvetraConexaoRemota.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeGarvetraConexaoRemota.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeGarvetraConexaoRemota.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeGarvetraConexaoRemota.Location = new System.Drawing.Point(420, 20);
            this.txtdeGarvetraConexaoRemota.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeGarvetraConexaoRemota.MaxLength = 255;
            this.txtdeGarvetraConexaoRemota.Name = "txtdeGarvetraConexaoRemota";
            this.txtdeGarvetraConexaoRemota.Size = new System.Drawing.Size(584, 24);
            this.txtdeGarvetraConexaoRemota.TabIndex = 3;
            // 
            // txtdeSoftware
            // 
            this.txtdeSoftware.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeSoftware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeSoftware.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeSoftware.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeSoftware.Location = new System.Drawing.Point(90, 20);
            this.txtdeSoftware.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeSoftware.MaxLength = 30;
            this.txtdeSoftware.Name = "txtdeSoftware";
            this.txtdeSoftware.Size = new System.Drawing.Size(144, 24);
            this.txtdeSoftware.TabIndex = 1;
            // 
            // lbldeSoftware
            // 
            this.lbldeSoftware.AutoSize = true;
            this.lbldeSoftware.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeSoftware.Location = new System.Drawing.Point(5, 25);
            this.lbldeSoftware.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeSoftware.Name = "lbldeSoftware";
            this.lbldeSoftware.Size = new System.Drawing.Size(62, 17);
            this.lbldeSoftware.TabIndex = 0;
            this.lbldeSoftware.Text = "Software";
            // 
            // radAcesso
            // 
            this.radAcesso.AutoSize = true;
            this.radAcesso.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.radAcesso.Font = new System.Drawing.Font("Tahoma", 8F);
            this.radAcesso.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.radAcesso.Location = new System.Drawing.Point(189, 31);
            this.radAcesso.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radAcesso.Name = "radAcesso";
            this.radAcesso.Size = new System.Drawing.Size(136, 21);
            this.radAcesso.TabIndex = 6;
            this.radAcesso.Text = "Conexão Remota";
            this.radAcesso.UseVisualStyleBackColor = false;
            this.radAcesso.CheckedChanged += new System.EventHandler(this.radAcesso_CheckedChanged);
            // 
            // grbAcesso
            // 
            this.grbAcesso.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grbAcesso.Controls.Add(this.btndeConexaoRemotaSenhaCopiar);
            this.grbAcesso.Controls.Add(this.btndeConexaoRemotaUsuarioCopiar);
            this.grbAcesso.Controls.Add(this.btndeConexaoRemotaChaveCopiar);
            this.grbAcesso.Controls.Add(this.cbodeConexaoRemotaTipo);
            this.grbAcesso.Controls.Add(this.btnConectar);
            this.grbAcesso.Controls.Add(this.txtdeConexaoRemotaSenha);
            this.grbAcesso.Controls.Add(this.lbldeConexaoRemotaSenha);
            this.grbAcesso.Controls.Add(this.txtdeConexaoRemotaUsuario);
            this.grbAcesso.Controls.Add(this.lbldeConexaoRemotaUsuario);
            this.grbAcesso.Controls.Add(this.lbldeConexaoRemotaObservacao);
            this.grbAcesso.Controls.Add(this.lbldeConexaoRemotaChave);
            this.grbAcesso.Controls.Add(this.txtdeConexaoRemotaObservacao);
            this.grbAcesso.Controls.Add(this.txtdeConexaoRemotaChave);
            this.grbAcesso.Controls.Add(this.lbldeConexaoRemotaTipo);
            this.grbAcesso.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.grbAcesso.Location = new System.Drawing.Point(5, 365);
            this.grbAcesso.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbAcesso.Name = "grbAcesso";
            this.grbAcesso.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbAcesso.Size = new System.Drawing.Size(1010, 135);
            this.grbAcesso.TabIndex = 8;
            this.grbAcesso.TabStop = false;
            this.grbAcesso.Visible = false;
            // 
            // btndeConexaoRemotaSenhaCopiar
            // 
            this.btndeConexaoRemotaSenhaCopiar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btndeConexaoRemotaSenhaCopiar.BackgroundImage = Ideal.Controle.Windows.Properties.Resources.copiar;
            this.btndeConexaoRemotaSenhaCopiar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btndeConexaoRemotaSenhaCopiar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btndeConexaoRemotaSenhaCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btndeConexaoRemotaSenhaCopiar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btndeConexaoRemotaSenhaCopiar.Location = new System.Drawing.Point(860, 18);
            this.btndeConexaoRemotaSenhaCopiar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btndeConexaoRemotaSenhaCopiar.Name = "btndeConexaoRemotaSenhaCopiar";
            this.btndeConexaoRemotaSenhaCopiar.Size = new System.Drawing.Size(30, 30);
            this.btndeConexaoRemotaSenhaCopiar.TabIndex = 11;
            this.tipDica.SetToolTip(this.btndeConexaoRemotaSenhaCopiar, "Copiar Senha");
            this.btndeConexaoRemotaSenhaCopiar.UseVisualStyleBackColor = true;
            this.btndeConexaoRemotaSenhaCopiar.Click += new System.EventHandler(this.btndeConexaoRemotaSenhaCopiar_Click);
            // 
            // btndeConexaoRemotaUsuarioCopiar
            // 
            this.btndeConexaoRemotaUsuarioCopiar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btndeConexaoRemotaUsuarioCopiar.BackgroundImage = Ideal.Controle.Windows.Properties.Resources.copiar;
            this.btndeConexaoRemotaUsuarioCopiar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btndeConexaoRemotaUsuarioCopiar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btndeConexaoRemotaUsuarioCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btndeConexaoRemotaUsuarioCopiar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btndeConexaoRemotaUsuarioCopiar.Location = new System.Drawing.Point(665, 18);
            this.btndeConexaoRemotaUsuarioCopiar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btndeConexaoRemotaUsuarioCopiar.Name = "btndeConexaoRemotaUsuarioCopiar";
            this.btndeConexaoRemotaUsuarioCopiar.Size = new System.Drawing.Size(30, 30);
            this.btndeConexaoRemotaUsuarioCopiar.TabIndex = 8;
            this.tipDica.SetToolTip(this.btndeConexaoRemotaUsuarioCopiar, "Copiar Usuário");
            this.btndeConexaoRemotaUsuarioCopiar.UseVisualStyleBackColor = true;
            this.btndeConexaoRemotaUsuarioCopiar.Click += new System.EventHandler(this.btndeConexaoRemotaUsuarioCopiar_Click);
            // 
            // btndeConexaoRemotaChaveCopiar
            // 
            this.btndeConexaoRemotaChaveCopiar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btndeConexaoRemotaChaveCopiar.BackgroundImage = Ideal.Controle.Windows.Properties.Resources.copiar;
            this.btndeConexaoRemotaChaveCopiar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btndeConexaoRemotaChaveCopiar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btndeConexaoRemotaChaveCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btndeConexaoRemotaChaveCopiar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btndeConexaoRemotaChaveCopiar.Location = new System.Drawing.Point(465, 18);
            this.btndeConexaoRemotaChaveCopiar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btndeConexaoRemotaChaveCopiar.Name = "btndeConexaoRemotaChaveCopiar";
            this.btndeConexaoRemotaChaveCopiar.Size = new System.Drawing.Size(30, 30);
            this.btndeConexaoRemotaChaveCopiar.TabIndex = 4;
            this.tipDica.SetToolTip(this.btndeConexaoRemotaChaveCopiar, "Copiar Acesso/ID");
            this.btndeConexaoRemotaChaveCopiar.UseVisualStyleBackColor = true;
            this.btndeConexaoRemotaChaveCopiar.Click += new System.EventHandler(this.btndeConexaoRemotaChaveCopiar_Click);
            // 
            // cbodeConexaoRemotaTipo
            // 
            this.cbodeConexaoRemotaTipo.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.cbodeConexaoRemotaTipo.ForeColor = System.Drawing.Color.White;
            this.cbodeConexaoRemotaTipo.FormattingEnabled = true;
            this.cbodeConexaoRemotaTipo.Items.AddRange(new object[] {
            "WTS",
            "TeamViewer",
            "AnyDesk"});
            this.cbodeConexaoRemotaTipo.Location = new System.Drawing.Point(90, 20);
            this.cbodeConexaoRemotaTipo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbodeConexaoRemotaTipo.MaxDropDownItems = 1;
            this.cbodeConexaoRemotaTipo.Name = "cbodeConexaoRemotaTipo";
            this.cbodeConexaoRemotaTipo.Size = new System.Drawing.Size(114, 24);
            this.cbodeConexaoRemotaTipo.TabIndex = 1;
            // 
            // btnConectar
            // 
            this.btnConectar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnConectar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnConectar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConectar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnConectar.Location = new System.Drawing.Point(895, 15);
            this.btnConectar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(110, 35);
            this.btnConectar.TabIndex = 12;
            this.btnConectar.Text = "&Conectar";
            this.btnConectar.UseVisualStyleBackColor = true;
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            // 
            // txtdeConexaoRemotaSenha
            // 
            this.txtdeConexaoRemotaSenha.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtdeConexaoRemotaSenha.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeConexaoRemotaSenha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeConexaoRemotaSenha.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeConexaoRemotaSenha.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeConexaoRemotaSenha.Location = new System.Drawing.Point(760, 20);
            this.txtdeConexaoRemotaSenha.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeConexaoRemotaSenha.MaxLength = 30;
            this.txtdeConexaoRemotaSenha.Name = "txtdeConexaoRemotaSenha";
            this.txtdeConexaoRemotaSenha.Size = new System.Drawing.Size(100, 24);
            this.txtdeConexaoRemotaSenha.TabIndex = 10;
            // 
            // lbldeConexaoRemotaSenha
            // 
            this.lbldeConexaoRemotaSenha.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbldeConexaoRemotaSenha.AutoSize = true;
            this.lbldeConexaoRemotaSenha.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeConexaoRemotaSenha.Location = new System.Drawing.Point(705, 25);
            this.lbldeConexaoRemotaSenha.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeConexaoRemotaSenha.Name = "lbldeConexaoRemotaSenha";
            this.lbldeConexaoRemotaSenha.Size = new System.Drawing.Size(46, 17);
            this.lbldeConexaoRemotaSenha.TabIndex = 9;
            this.lbldeConexaoRemotaSenha.Text = "Senha";
            // 
            // txtdeConexaoRemotaUsuario
            // 
            this.txtdeConexaoRemotaUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtdeConexaoRemotaUsuario.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeConexaoRemotaUsuario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeConexaoRemotaUsuario.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeConexaoRemotaUsuario.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeConexaoRemotaUsuario.Location = new System.Drawing.Point(565, 20);
            this.txtdeConexaoRemotaUsuario.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeConexaoRemotaUsuario.MaxLength = 30;
            this.txtdeConexaoRemotaUsuario.Name = "txtdeConexaoRemotaUsuario";
            this.txtdeConexaoRemotaUsuario.Size = new System.Drawing.Size(100, 24);
            this.txtdeConexaoRemotaUsuario.TabIndex = 7;
            // 
            // lbldeConexaoRemotaUsuario
            // 
            this.lbldeConexaoRemotaUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbldeConexaoRemotaUsuario.AutoSize = true;
            this.lbldeConexaoRemotaUsuario.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeConexaoRemotaUsuario.Location = new System.Drawing.Point(505, 25);
            this.lbldeConexaoRemotaUsuario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeConexaoRemotaUsuario.Name = "lbldeConexaoRemotaUsuario";
            this.lbldeConexaoRemotaUsuario.Size = new System.Drawing.Size(53, 17);
            this.lbldeConexaoRemotaUsuario.TabIndex = 6;
            this.lbldeConexaoRemotaUsuario.Text = "Usuário";
            // 
            // lbldeConexaoRemotaObservacao
            // 
            this.lbldeConexaoRemotaObservacao.AutoSize = true;
            this.lbldeConexaoRemotaObservacao.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeConexaoRemotaObservacao.Location = new System.Drawing.Point(5, 60);
            this.lbldeConexaoRemotaObservacao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeConexaoRemotaObservacao.Name = "lbldeConexaoRemotaObservacao";
            this.lbldeConexaoRemotaObservacao.Size = new System.Drawing.Size(81, 17);
            this.lbldeConexaoRemotaObservacao.TabIndex = 13;
            this.lbldeConexaoRemotaObservacao.Text = "Observação";
            // 
            // lbldeConexaoRemotaChave
            // 
            this.lbldeConexaoRemotaChave.AutoSize = true;
            this.lbldeConexaoRemotaChave.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeConexaoRemotaChave.Location = new System.Drawing.Point(220, 26);
            this.lbldeConexaoRemotaChave.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeConexaoRemotaChave.Name = "lbldeConexaoRemotaChave";
            this.lbldeConexaoRemotaChave.Size = new System.Drawing.Size(69, 17);
            this.lbldeConexaoRemotaChave.TabIndex = 2;
            this.lbldeConexaoRemotaChave.Text = "Acesso/ID";
            // 
            // txtdeConexaoRemotaObservacao
            // 
            this.txtdeConexaoRemotaObservacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtdeConexaoRemotaObservacao.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeConexaoRemotaObservacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeConexaoRemotaObservacao.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeConexaoRemotaObservacao.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeConexaoRemotaObservacao.Location = new System.Drawing.Point(90, 55);
            this.txtdeConexaoRemotaObservacao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeConexaoRemotaObservacao.MaxLength = 1000;
            this.txtdeConexaoRemotaObservacao.Multiline = true;
            this.txtdeConexaoRemotaObservacao.Name = "txtdeConexaoRemotaObservacao";
            this.txtdeConexaoRemotaObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtdeConexaoRemotaObservacao.Size = new System.Drawing.Size(914, 74);
            this.txtdeConexaoRemotaObservacao.TabIndex = 14;
            // 
            // txtdeConexaoRemotaChave
            // 
            this.txtdeConexaoRemotaChave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtdeConexaoRemotaChave.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtdeConexaoRemotaChave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdeConexaoRemotaChave.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtdeConexaoRemotaChave.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtdeConexaoRemotaChave.Location = new System.Drawing.Point(295, 20);
            this.txtdeConexaoRemotaChave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdeConexaoRemotaChave.MaxLength = 255;
            this.txtdeConexaoRemotaChave.Name = "txtdeConexaoRemotaChave";
            this.txtdeConexaoRemotaChave.Size = new System.Drawing.Size(170, 24);
            this.txtdeConexaoRemotaChave.TabIndex = 3;
            // 
            // lbldeConexaoRemotaTipo
            // 
            this.lbldeConexaoRemotaTipo.AutoSize = true;
            this.lbldeConexaoRemotaTipo.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldeConexaoRemotaTipo.Location = new System.Drawing.Point(5, 25);
            this.lbldeConexaoRemotaTipo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeConexaoRemotaTipo.Name = "lbldeConexaoRemotaTipo";
            this.lbldeConexaoRemotaTipo.Size = new System.Drawing.Size(38, 17);
            this.lbldeConexaoRemotaTipo.TabIndex = 0;
            this.lbldeConexaoRemotaTipo.Text = "Tipo ";
            // 
            // chkbtLicencaLiberacaoNecessaria
            // 
            this.chkbtLicencaLiberacaoNecessaria.AutoSize = true;
            this.chkbtLicencaLiberacaoNecessaria.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.chkbtLicencaLiberacaoNecessaria.Checked = true;
            this.chkbtLicencaLiberacaoNecessaria.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkbtLicencaLiberacaoNecessaria.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkbtLicencaLiberacaoNecessaria.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkbtLicencaLiberacaoNecessaria.Location = new System.Drawing.Point(240, 190);
            this.chkbtLicencaLiberacaoNecessaria.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkbtLicencaLiberacaoNecessaria.Name = "chkbtLicencaLiberacaoNecessaria";
            this.chkbtLicencaLiberacaoNecessaria.Size = new System.Drawing.Size(217, 21);
            this.chkbtLicencaLiberacaoNecessaria.TabIndex = 15;
            this.chkbtLicencaLiberacaoNecessaria.Text = "Liberação de licença necessária";
            this.chkbtLicencaLiberacaoNecessaria.ThreeState = true;
            this.chkbtLicencaLiberacaoNecessaria.UseVisualStyleBackColor = false;
            this.chkbtLicencaLiberacaoNecessaria.CheckStateChanged += new System.EventHandler(this.chkbtLicencaLiberacaoNecessaria_CheckStateChanged);
            // 
            // btnEMail
            // 
            this.btnEMail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnEMail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEMail.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnEMail.Location = new System.Drawing.Point(120, 495);
            this.btnEMail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnEMail.Name = "btnEMail";
            this.btnEMail.Size = new System.Drawing.Size(110, 35);
            this.btnEMail.TabIndex = 16;
            this.btnEMail.Text = "E-Mail";
            this.btnEMail.UseVisualStyleBackColor = true;
            this.btnEMail.Visible = false;
            this.btnEMail.Click += new System.EventHandler(this.btnEMail_Click);
            // 
            // chkbtLicencaExpiracaoProxima
            // 
            this.chkbtLicencaExpiracaoProxima.AutoSize = true;
            this.chkbtLicencaExpiracaoProxima.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.chkbtLicencaExpiracaoProxima.Checked = true;
            this.chkbtLicencaExpiracaoProxima.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkbtLicencaExpiracaoProxima.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkbtLicencaExpiracaoProxima.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.chkbtLicencaExpiracaoProxima.Location = new System.Drawing.Point(475, 190);
            this.chkbtLicencaExpiracaoProxima.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkbtLicencaExpiracaoProxima.Name = "chkbtLicencaExpiracaoProxima";
            this.chkbtLicencaExpiracaoProxima.Size = new System.Drawing.Size(202, 21);
            this.chkbtLicencaExpiracaoProxima.TabIndex = 17;
            this.chkbtLicencaExpiracaoProxima.Text = "Expirado/expiração próxima";
            this.chkbtLicencaExpiracaoProxima.ThreeState = true;
            this.chkbtLicencaExpiracaoProxima.UseVisualStyleBackColor = false;
            this.chkbtLicencaExpiracaoProxima.CheckStateChanged += new System.EventHandler(this.chkbtLicencaExpiracaoProxima_CheckStateChanged);
            // 
            // colidParceiro
            // 
            this.colidParceiro.DataPropertyName = "idParceiro";
            this.colidParceiro.HeaderText = "Id";
            this.colidParceiro.MinimumWidth = 6;
            this.colidParceiro.Name = "colidParceiro";
            this.colidParceiro.ReadOnly = true;
            this.colidParceiro.Visible = false;
            this.colidParceiro.Width = 50;
            // 
            // colnmParceiro
            // 
            this.colnmParceiro.DataPropertyName = "nmParceiro";
            this.colnmParceiro.HeaderText = "Nome";
            this.colnmParceiro.MinimumWidth = 6;
            this.colnmParceiro.Name = "colnmParceiro";
            this.colnmParceiro.ReadOnly = true;
            this.colnmParceiro.Width = 140;
            // 
            // colnuCNPJ
            // 
            this.colnuCNPJ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colnuCNPJ.DataPropertyName = "nuCNPJCPF";
            this.colnuCNPJ.HeaderText = "CNPJ";
            this.colnuCNPJ.MinimumWidth = 6;
            this.colnuCNPJ.Name = "colnuCNPJ";
            this.colnuCNPJ.ReadOnly = true;
            this.colnuCNPJ.Width = 68;
            // 
            // coldeEMail
            // 
            this.coldeEMail.DataPropertyName = "deEMail";
            this.coldeEMail.HeaderText = "E-Mail";
            this.coldeEMail.MinimumWidth = 6;
            this.coldeEMail.Name = "coldeEMail";
            this.coldeEMail.ReadOnly = true;
            this.coldeEMail.Width = 150;
            // 
            // coldeObservacao
            // 
            this.coldeObservacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldeObservacao.DataPropertyName = "deObservacao";
            this.coldeObservacao.HeaderText = "Observação";
            this.coldeObservacao.MinimumWidth = 6;
            this.coldeObservacao.Name = "coldeObservacao";
            this.coldeObservacao.ReadOnly = true;
            // 
            // colbtFinanceiroDebito
            // 
            this.colbtFinanceiroDebito.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colbtFinanceiroDebito.DataPropertyName = "btFinanceiroDebito";
            this.colbtFinanceiroDebito.HeaderText = "Débito";
            this.colbtFinanceiroDebito.MinimumWidth = 6;
            this.colbtFinanceiroDebito.Name = "colbtFinanceiroDebito";
            this.colbtFinanceiroDebito.ReadOnly = true;
            this.colbtFinanceiroDebito.ThreeState = true;
            this.colbtFinanceiroDebito.Width = 53;
            // 
            // colbtLicencaLiberacaoNecessaria
            // 
            this.colbtLicencaLiberacaoNecessaria.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colbtLicencaLiberacaoNecessaria.DataPropertyName = "btLicencaLiberacaoNecessaria";
            this.colbtLicencaLiberacaoNecessaria.HeaderText = "Lib. Nec.";
            this.colbtLicencaLiberacaoNecessaria.MinimumWidth = 6;
            this.colbtLicencaLiberacaoNecessaria.Name = "colbtLicencaLiberacaoNecessaria";
            this.colbtLicencaLiberacaoNecessaria.ReadOnly = true;
            this.colbtLicencaLiberacaoNecessaria.Width = 65;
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
            // colbtEMailNotificacao
            // 
            this.colbtEMailNotificacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colbtEMailNotificacao.DataPropertyName = "btEMailNotificacao";
            this.colbtEMailNotificacao.HeaderText = "Notificações";
            this.colbtEMailNotificacao.MinimumWidth = 6;
            this.colbtEMailNotificacao.Name = "colbtEMailNotificacao";
            this.colbtEMailNotificacao.ReadOnly = true;
            this.colbtEMailNotificacao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colbtEMailNotificacao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colbtEMailNotificacao.Visible = false;
            this.colbtEMailNotificacao.Width = 108;
            // 
            // colnuTelefone
            // 
            this.colnuTelefone.DataPropertyName = "nuTelefone";
            this.colnuTelefone.HeaderText = "Telefone";
            this.colnuTelefone.MinimumWidth = 6;
            this.colnuTelefone.Name = "colnuTelefone";
            this.colnuTelefone.ReadOnly = true;
            this.colnuTelefone.Visible = false;
            this.colnuTelefone.Width = 125;
            // 
            // colnuVersao
            // 
            this.colnuVersao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colnuVersao.DataPropertyName = "nuVersao";
            this.colnuVersao.HeaderText = "Versão";
            this.colnuVersao.MinimumWidth = 6;
            this.colnuVersao.Name = "colnuVersao";
            this.colnuVersao.ReadOnly = true;
            this.colnuVersao.Width = 77;
            // 
            // coldtLicencaExpiracao
            // 
            this.coldtLicencaExpiracao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldtLicencaExpiracao.DataPropertyName = "dtLicencaExpiracao";
            dataGridViewCellStyle4.Format = "dd/MM/yyyy";
            this.coldtLicencaExpiracao.DefaultCellStyle = dataGridViewCellStyle4;
            this.coldtLicencaExpiracao.HeaderText = "Expiração";
            this.coldtLicencaExpiracao.MinimumWidth = 6;
            this.coldtLicencaExpiracao.Name = "coldtLicencaExpiracao";
            this.coldtLicencaExpiracao.ReadOnly = true;
            this.coldtLicencaExpiracao.Width = 96;
            // 
            // frmParceiros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(1021, 536);
            this.Controls.Add(this.chkbtLicencaExpiracaoProxima);
            this.Controls.Add(this.txtidParceiro);
            this.Controls.Add(this.txtnmParceiro);
            this.Controls.Add(this.lblnmParceiro);
            this.Controls.Add(this.chkbtLicencaLiberacaoNecessaria);
            this.Controls.Add(this.radAcesso);
            this.Controls.Add(this.radLicenca);
            this.Controls.Add(this.radPadrao);
            this.Controls.Add(this.grbAcesso);
            this.Controls.Add(this.grbLicenca);
            this.Controls.Add(this.grbPadrao);
            this.Controls.Add(this.btnLicenca);
            this.Controls.Add(this.chkInativosOcultar);
            this.Controls.Add(this.chkAtivo);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.grdParceiros);
            this.Controls.Add(this.lblParceiros);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnEMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1037, 573);
            this.Name = "frmParceiros";
            this.Text = "Parceiros";
            this.Load += new System.EventHandler(this.frmParceiros_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdParceiros)).EndInit();
            this.grbPadrao.ResumeLayout(false);
            this.grbPadrao.PerformLayout();
            this.grbLicenca.ResumeLayout(false);
            this.grbLicenca.PerformLayout();
            this.grbAcesso.ResumeLayout(false);
            this.grbAcesso.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Ideal.Controle.Utilidades.Rotulo lblnuCNPJ;
        private Ideal.Controle.Utilidades.CaixaTexto txtnmParceiro;
        private Ideal.Controle.Utilidades.Rotulo lblnmParceiro;
        private Ideal.Controle.Utilidades.Botao btnOK;
        private Ideal.Controle.Utilidades.Rotulo lblParceiros;
        private Ideal.Controle.Utilidades.Grade grdParceiros;
        private Ideal.Controle.Utilidades.Botao btnSalvar;
        private Ideal.Controle.Utilidades.Botao btnExcluir;
        private Ideal.Controle.Utilidades.CaixaTexto txtidParceiro;
        private Ideal.Controle.Utilidades.CaixaChecagem chkAtivo;
        private Ideal.Controle.Utilidades.CaixaChecagem chkInativosOcultar;
        private Ideal.Controle.Utilidades.CaixaTexto txtnuCNPJ;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeEMail;
        private Ideal.Controle.Utilidades.Rotulo lbldeEMail;
        private Ideal.Controle.Utilidades.CaixaChecagem chkbtEMailNotificacao;
        private Ideal.Controle.Utilidades.Rotulo lbldeObservacao;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeObservacao;
        private Ideal.Controle.Utilidades.CaixaTexto txtnuTelefone;
        private Ideal.Controle.Utilidades.Rotulo lblnuTelefone;
        private Ideal.Controle.Utilidades.Botao btnLicenca;
        private Ideal.Controle.Utilidades.Controles.Grupo grbPadrao;
        private Ideal.Controle.Utilidades.BotaoOpcao radPadrao;
        private Ideal.Controle.Utilidades.BotaoOpcao radLicenca;
        private Ideal.Controle.Utilidades.Controles.Grupo grbLicenca;
        private Ideal.Controle.Utilidades.Rotulo lbldeGarvetraConexaoRemota;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeGarvetraConexaoRemota;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeSoftware;
        private Ideal.Controle.Utilidades.Rotulo lbldeSoftware;
        private Ideal.Controle.Utilidades.BotaoOpcao radAcesso;
        private Ideal.Controle.Utilidades.Controles.Grupo grbAcesso;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeConexaoRemotaSenha;
        private Ideal.Controle.Utilidades.Rotulo lbldeConexaoRemotaSenha;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeConexaoRemotaUsuario;
        private Ideal.Controle.Utilidades.Rotulo lbldeConexaoRemotaUsuario;
        private Ideal.Controle.Utilidades.Rotulo lbldeConexaoRemotaObservacao;
        private Ideal.Controle.Utilidades.Rotulo lbldeConexaoRemotaChave;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeConexaoRemotaObservacao;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeConexaoRemotaChave;
        private Ideal.Controle.Utilidades.Rotulo lbldeConexaoRemotaTipo;
        private Ideal.Controle.Utilidades.Botao btnConectar;
        private System.Windows.Forms.ComboBox cbodeConexaoRemotaTipo;
        private Ideal.Controle.Utilidades.Botao btndeConexaoRemotaChaveCopiar;
        private Ideal.Controle.Utilidades.Botao btndeConexaoRemotaSenhaCopiar;
        private Ideal.Controle.Utilidades.Botao btndeConexaoRemotaUsuarioCopiar;
        private System.Windows.Forms.ToolTip tipDica;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtLicencaExpiracao;
        private Ideal.Controle.Utilidades.Rotulo lbldtLicencaExpiracao;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtLicencaLiberacao;
        private Ideal.Controle.Utilidades.Rotulo lbldtLicencaLiberacao;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtAbertoPrimeiro;
        private Ideal.Controle.Utilidades.Rotulo lbldtAbertoPrimeiro;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtPagamentoUltimo;
        private Ideal.Controle.Utilidades.Rotulo lbldtPagamentoUltimo;
        private Ideal.Controle.Utilidades.CaixaChecagem chkbtLicencaLiberacaoNecessaria;
        private Ideal.Controle.Utilidades.Rotulo lblnuVersao;
        private Ideal.Controle.Utilidades.CaixaTexto txtnuVersao;
        private Ideal.Controle.Utilidades.Botao btnEMail;
        private Ideal.Controle.Utilidades.CaixaChecagem chkbtLicencaExpiracaoProxima;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidParceiro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnmParceiro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnuCNPJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldeEMail;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldeObservacao;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colbtFinanceiroDebito;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colbtLicencaLiberacaoNecessaria;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colbtAtivo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colbtEMailNotificacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnuTelefone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnuVersao;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldtLicencaExpiracao;
    }
}
