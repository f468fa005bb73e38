namespace Ideal.Controle.Windows
{
    partial class frmAtividade
    {
        private Ideal.Controle.Utilidades.Rotulo lblidAtividade;
        private Ideal.Controle.Utilidades.CaixaTexto txtidAtividade;
        private Ideal.Controle.Utilidades.Rotulo lbldhAtividade;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdhAtividade;
        private Ideal.Controle.Utilidades.Rotulo lblcdSituacao;
        private Ideal.Controle.Utilidades.CaixaOpcoes cbocdSituacao;
        private Ideal.Controle.Utilidades.Rotulo lblnmAtividade;
        private Ideal.Controle.Utilidades.CaixaTexto txtnmAtividade;
        private Ideal.Controle.Utilidades.Rotulo lblidProjeto;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboidProjeto;
        private Ideal.Controle.Utilidades.Rotulo lblidParceiro;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboidParceiro;
        private Ideal.Controle.Utilidades.Rotulo lblidUsuarioExecucao;
        private Ideal.Controle.Utilidades.CaixaOpcoes cboidUsuarioExecucao;
        private Ideal.Controle.Utilidades.Rotulo lblnuPrioridade;
        private Ideal.Controle.Utilidades.CaixaTexto txtnuPrioridade;
        private Ideal.Controle.Utilidades.Rotulo lblqtPrevisaoTempo;
        private Ideal.Controle.Utilidades.CaixaTexto txtqtPrevisaoTempo;
        private Ideal.Controle.Utilidades.Rotulo lbldtPrevisao;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtPrevisao;
        private Ideal.Controle.Utilidades.Rotulo lbldtInicio;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtInicio;
        private Ideal.Controle.Utilidades.Rotulo lbldtLimite;
        private Ideal.Controle.Utilidades.CaixaDataHora dtpdtLimite;
        private Ideal.Controle.Utilidades.Rotulo lblidAtividadePai;
        private Ideal.Controle.Utilidades.CaixaTexto txtidAtividadePai;
        private Ideal.Controle.Utilidades.Rotulo lblnuVersao;
        private Ideal.Controle.Utilidades.CaixaTexto txtnuVersao;
        private Ideal.Controle.Utilidades.Rotulo lbldeVersao;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeVersao;
        private Ideal.Controle.Utilidades.Rotulo lbldeAtividade;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeAtividade;
        private Ideal.Controle.Utilidades.Rotulo lblAnexos;
        private System.Windows.Forms.ListBox lstAnexos;
        private Ideal.Controle.Utilidades.Botao btnAnexoAdicionar;
        private Ideal.Controle.Utilidades.Botao btnAnexoAbrir;
        private Ideal.Controle.Utilidades.Botao btnAnexoRemover;
        private Ideal.Controle.Utilidades.Rotulo lblInteracao;
        private Ideal.Controle.Utilidades.CaixaTexto txtInteracao;
        private Ideal.Controle.Utilidades.Rotulo lbldeResolucao;
        private Ideal.Controle.Utilidades.CaixaTexto txtdeResolucao;
        private Ideal.Controle.Utilidades.Botao btnSalvar;
        private Ideal.Controle.Utilidades.Botao btnOK;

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
            this.lblidAtividade = new Ideal.Controle.Utilidades.Rotulo();
            this.txtidAtividade = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldhAtividade = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdhAtividade = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lblcdSituacao = new Ideal.Controle.Utilidades.Rotulo();
            this.cbocdSituacao = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.lblnmAtividade = new Ideal.Controle.Utilidades.Rotulo();
            this.txtnmAtividade = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblidProjeto = new Ideal.Controle.Utilidades.Rotulo();
            this.cboidProjeto = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.lblidParceiro = new Ideal.Controle.Utilidades.Rotulo();
            this.cboidParceiro = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.lblidUsuarioExecucao = new Ideal.Controle.Utilidades.Rotulo();
            this.cboidUsuarioExecucao = new Ideal.Controle.Utilidades.CaixaOpcoes();
            this.lblnuPrioridade = new Ideal.Controle.Utilidades.Rotulo();
            this.txtnuPrioridade = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblqtPrevisaoTempo = new Ideal.Controle.Utilidades.Rotulo();
            this.txtqtPrevisaoTempo = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldtPrevisao = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtPrevisao = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lbldtInicio = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtInicio = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lbldtLimite = new Ideal.Controle.Utilidades.Rotulo();
            this.dtpdtLimite = new Ideal.Controle.Utilidades.CaixaDataHora();
            this.lblidAtividadePai = new Ideal.Controle.Utilidades.Rotulo();
            this.txtidAtividadePai = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblnuVersao = new Ideal.Controle.Utilidades.Rotulo();
            this.txtnuVersao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeVersao = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeVersao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeAtividade = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeAtividade = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lblAnexos = new Ideal.Controle.Utilidades.Rotulo();
            this.lstAnexos = new System.Windows.Forms.ListBox();
            this.btnAnexoAdicionar = new Ideal.Controle.Utilidades.Botao();
            this.btnAnexoAbrir = new Ideal.Controle.Utilidades.Botao();
            this.btnAnexoRemover = new Ideal.Controle.Utilidades.Botao();
            this.lblInteracao = new Ideal.Controle.Utilidades.Rotulo();
            this.txtInteracao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.lbldeResolucao = new Ideal.Controle.Utilidades.Rotulo();
            this.txtdeResolucao = new Ideal.Controle.Utilidades.CaixaTexto();
            this.btnSalvar = new Ideal.Controle.Utilidades.Botao();
            this.btnOK = new Ideal.Controle.Utilidades.Botao();
            this.SuspendLayout();
            // 
            // lblidAtividade
            // 
            this.lblidAtividade.AutoSize = true;
            this.lblidAtividade.Text = "Nº";
            this.lblidAtividade.TabIndex = 0;
            this.lblidAtividade.Location = new System.Drawing.Point(8, 12);
            this.lblidAtividade.Name = "lblidAtividade";
            this.lblidAtividade.Size = new System.Drawing.Size(80, 13);
            // 
            // txtidAtividade
            // 
            this.txtidAtividade.ReadOnly = true;
            this.txtidAtividade.TabIndex = 1;
            this.txtidAtividade.Location = new System.Drawing.Point(90, 8);
            this.txtidAtividade.Name = "txtidAtividade";
            this.txtidAtividade.Size = new System.Drawing.Size(80, 20);
            // 
            // lbldhAtividade
            // 
            this.lbldhAtividade.AutoSize = true;
            this.lbldhAtividade.Text = "Abertura";
            this.lbldhAtividade.TabIndex = 2;
            this.lbldhAtividade.Location = new System.Drawing.Point(190, 12);
            this.lbldhAtividade.Name = "lbldhAtividade";
            this.lbldhAtividade.Size = new System.Drawing.Size(80, 13);
            // 
            // dtpdhAtividade
            // 
            this.dtpdhAtividade.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpdhAtividade.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpdhAtividade.TabIndex = 3;
            this.dtpdhAtividade.Location = new System.Drawing.Point(260, 8);
            this.dtpdhAtividade.Name = "dtpdhAtividade";
            this.dtpdhAtividade.Size = new System.Drawing.Size(140, 20);
            // 
            // lblcdSituacao
            // 
            this.lblcdSituacao.AutoSize = true;
            this.lblcdSituacao.Text = "Situação";
            this.lblcdSituacao.TabIndex = 4;
            this.lblcdSituacao.Location = new System.Drawing.Point(420, 12);
            this.lblcdSituacao.Name = "lblcdSituacao";
            this.lblcdSituacao.Size = new System.Drawing.Size(80, 13);
            // 
            // cbocdSituacao
            // 
            this.cbocdSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbocdSituacao.TabIndex = 5;
            this.cbocdSituacao.Location = new System.Drawing.Point(490, 8);
            this.cbocdSituacao.Name = "cbocdSituacao";
            this.cbocdSituacao.Size = new System.Drawing.Size(200, 21);
            // 
            // lblnmAtividade
            // 
            this.lblnmAtividade.AutoSize = true;
            this.lblnmAtividade.Text = "Título";
            this.lblnmAtividade.TabIndex = 6;
            this.lblnmAtividade.Location = new System.Drawing.Point(8, 40);
            this.lblnmAtividade.Name = "lblnmAtividade";
            this.lblnmAtividade.Size = new System.Drawing.Size(80, 13);
            // 
            // txtnmAtividade
            // 
            this.txtnmAtividade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtnmAtividade.MaxLength = 500;
            this.txtnmAtividade.TabIndex = 7;
            this.txtnmAtividade.Location = new System.Drawing.Point(90, 36);
            this.txtnmAtividade.Name = "txtnmAtividade";
            this.txtnmAtividade.Size = new System.Drawing.Size(780, 20);
            // 
            // lblidProjeto
            // 
            this.lblidProjeto.AutoSize = true;
            this.lblidProjeto.Text = "Projeto";
            this.lblidProjeto.TabIndex = 8;
            this.lblidProjeto.Location = new System.Drawing.Point(8, 68);
            this.lblidProjeto.Name = "lblidProjeto";
            this.lblidProjeto.Size = new System.Drawing.Size(80, 13);
            // 
            // cboidProjeto
            // 
            this.cboidProjeto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboidProjeto.TabIndex = 9;
            this.cboidProjeto.Location = new System.Drawing.Point(90, 64);
            this.cboidProjeto.Name = "cboidProjeto";
            this.cboidProjeto.Size = new System.Drawing.Size(200, 21);
            // 
            // lblidParceiro
            // 
            this.lblidParceiro.AutoSize = true;
            this.lblidParceiro.Text = "Parceiro";
            this.lblidParceiro.TabIndex = 10;
            this.lblidParceiro.Location = new System.Drawing.Point(310, 68);
            this.lblidParceiro.Name = "lblidParceiro";
            this.lblidParceiro.Size = new System.Drawing.Size(80, 13);
            // 
            // cboidParceiro
            // 
            this.cboidParceiro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboidParceiro.TabIndex = 11;
            this.cboidParceiro.Location = new System.Drawing.Point(380, 64);
            this.cboidParceiro.Name = "cboidParceiro";
            this.cboidParceiro.Size = new System.Drawing.Size(200, 21);
            // 
            // lblidUsuarioExecucao
            // 
            this.lblidUsuarioExecucao.AutoSize = true;
            this.lblidUsuarioExecucao.Text = "Responsável";
            this.lblidUsuarioExecucao.TabIndex = 12;
            this.lblidUsuarioExecucao.Location = new System.Drawing.Point(600, 68);
            this.lblidUsuarioExecucao.Name = "lblidUsuarioExecucao";
            this.lblidUsuarioExecucao.Size = new System.Drawing.Size(80, 13);
            // 
            // cboidUsuarioExecucao
            // 
            this.cboidUsuarioExecucao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboidUsuarioExecucao.TabIndex = 13;
            this.cboidUsuarioExecucao.Location = new System.Drawing.Point(690, 64);
            this.cboidUsuarioExecucao.Name = "cboidUsuarioExecucao";
            this.cboidUsuarioExecucao.Size = new System.Drawing.Size(180, 21);
            // 
            // lblnuPrioridade
            // 
            this.lblnuPrioridade.AutoSize = true;
            this.lblnuPrioridade.Text = "Prioridade";
            this.lblnuPrioridade.TabIndex = 14;
            this.lblnuPrioridade.Location = new System.Drawing.Point(8, 96);
            this.lblnuPrioridade.Name = "lblnuPrioridade";
            this.lblnuPrioridade.Size = new System.Drawing.Size(80, 13);
            // 
            // txtnuPrioridade
            // 
            this.txtnuPrioridade.TabIndex = 15;
            this.txtnuPrioridade.Location = new System.Drawing.Point(90, 92);
            this.txtnuPrioridade.Name = "txtnuPrioridade";
            this.txtnuPrioridade.Size = new System.Drawing.Size(60, 20);
            // 
            // lblqtPrevisaoTempo
            // 
            this.lblqtPrevisaoTempo.AutoSize = true;
            this.lblqtPrevisaoTempo.Text = "Previsão (h)";
            this.lblqtPrevisaoTempo.TabIndex = 16;
            this.lblqtPrevisaoTempo.Location = new System.Drawing.Point(170, 96);
            this.lblqtPrevisaoTempo.Name = "lblqtPrevisaoTempo";
            this.lblqtPrevisaoTempo.Size = new System.Drawing.Size(80, 13);
            // 
            // txtqtPrevisaoTempo
            // 
            this.txtqtPrevisaoTempo.TabIndex = 17;
            this.txtqtPrevisaoTempo.Location = new System.Drawing.Point(260, 92);
            this.txtqtPrevisaoTempo.Name = "txtqtPrevisaoTempo";
            this.txtqtPrevisaoTempo.Size = new System.Drawing.Size(60, 20);
            // 
            // lbldtPrevisao
            // 
            this.lbldtPrevisao.AutoSize = true;
            this.lbldtPrevisao.Text = "Previsão";
            this.lbldtPrevisao.TabIndex = 18;
            this.lbldtPrevisao.Location = new System.Drawing.Point(340, 96);
            this.lbldtPrevisao.Name = "lbldtPrevisao";
            this.lbldtPrevisao.Size = new System.Drawing.Size(80, 13);
            // 
            // dtpdtPrevisao
            // 
            this.dtpdtPrevisao.Checked = false;
            this.dtpdtPrevisao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtPrevisao.ShowCheckBox = true;
            this.dtpdtPrevisao.TabIndex = 19;
            this.dtpdtPrevisao.Location = new System.Drawing.Point(400, 92);
            this.dtpdtPrevisao.Name = "dtpdtPrevisao";
            this.dtpdtPrevisao.Size = new System.Drawing.Size(110, 20);
            // 
            // lbldtInicio
            // 
            this.lbldtInicio.AutoSize = true;
            this.lbldtInicio.Text = "Início";
            this.lbldtInicio.TabIndex = 20;
            this.lbldtInicio.Location = new System.Drawing.Point(530, 96);
            this.lbldtInicio.Name = "lbldtInicio";
            this.lbldtInicio.Size = new System.Drawing.Size(80, 13);
            // 
            // dtpdtInicio
            // 
            this.dtpdtInicio.Checked = false;
            this.dtpdtInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtInicio.ShowCheckBox = true;
            this.dtpdtInicio.TabIndex = 21;
            this.dtpdtInicio.Location = new System.Drawing.Point(580, 92);
            this.dtpdtInicio.Name = "dtpdtInicio";
            this.dtpdtInicio.Size = new System.Drawing.Size(110, 20);
            // 
            // lbldtLimite
            // 
            this.lbldtLimite.AutoSize = true;
            this.lbldtLimite.Text = "Limite";
            this.lbldtLimite.TabIndex = 22;
            this.lbldtLimite.Location = new System.Drawing.Point(710, 96);
            this.lbldtLimite.Name = "lbldtLimite";
            this.lbldtLimite.Size = new System.Drawing.Size(80, 13);
            // 
            // dtpdtLimite
            // 
            this.dtpdtLimite.Checked = false;
            this.dtpdtLimite.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdtLimite.ShowCheckBox = true;
            this.dtpdtLimite.TabIndex = 23;
            this.dtpdtLimite.Location = new System.Drawing.Point(760, 92);
            this.dtpdtLimite.Name = "dtpdtLimite";
            this.dtpdtLimite.Size = new System.Drawing.Size(110, 20);
            // 
            // lblidAtividadePai
            // 
            this.lblidAtividadePai.AutoSize = true;
            this.lblidAtividadePai.Text = "Atividade pai";
            this.lblidAtividadePai.TabIndex = 24;
            this.lblidAtividadePai.Location = new System.Drawing.Point(8, 124);
            this.lblidAtividadePai.Name = "lblidAtividadePai";
            this.lblidAtividadePai.Size = new System.Drawing.Size(80, 13);
            // 
            // txtidAtividadePai
            // 
            this.txtidAtividadePai.TabIndex = 25;
            this.txtidAtividadePai.Location = new System.Drawing.Point(90, 120);
            this.txtidAtividadePai.Name = "txtidAtividadePai";
            this.txtidAtividadePai.Size = new System.Drawing.Size(60, 20);
            // 
            // lblnuVersao
            // 
            this.lblnuVersao.AutoSize = true;
            this.lblnuVersao.Text = "Versão";
            this.lblnuVersao.TabIndex = 26;
            this.lblnuVersao.Location = new System.Drawing.Point(170, 124);
            this.lblnuVersao.Name = "lblnuVersao";
            this.lblnuVersao.Size = new System.Drawing.Size(80, 13);
            // 
            // txtnuVersao
            // 
            this.txtnuVersao.MaxLength = 50;
            this.txtnuVersao.TabIndex = 27;
            this.txtnuVersao.Location = new System.Drawing.Point(260, 120);
            this.txtnuVersao.Name = "txtnuVersao";
            this.txtnuVersao.Size = new System.Drawing.Size(80, 20);
            // 
            // lbldeVersao
            // 
            this.lbldeVersao.AutoSize = true;
            this.lbldeVersao.Text = "Descrição da versão";
            this.lbldeVersao.TabIndex = 28;
            this.lbldeVersao.Location = new System.Drawing.Point(360, 124);
            this.lbldeVersao.Name = "lbldeVersao";
            this.lbldeVersao.Size = new System.Drawing.Size(80, 13);
            // 
            // txtdeVersao
            // 
            this.txtdeVersao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtdeVersao.MaxLength = 500;
            this.txtdeVersao.TabIndex = 29;
            this.txtdeVersao.Location = new System.Drawing.Point(490, 120);
            this.txtdeVersao.Name = "txtdeVersao";
            this.txtdeVersao.Size = new System.Drawing.Size(380, 20);
            // 
            // lbldeAtividade
            // 
            this.lbldeAtividade.AutoSize = true;
            this.lbldeAtividade.Text = "Descrição";
            this.lbldeAtividade.TabIndex = 30;
            this.lbldeAtividade.Location = new System.Drawing.Point(8, 152);
            this.lbldeAtividade.Name = "lbldeAtividade";
            this.lbldeAtividade.Size = new System.Drawing.Size(80, 13);
            // 
            // txtdeAtividade
            // 
            this.txtdeAtividade.AcceptsReturn = true;
            this.txtdeAtividade.Multiline = true;
            this.txtdeAtividade.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtdeAtividade.TabIndex = 31;
            this.txtdeAtividade.Location = new System.Drawing.Point(8, 168);
            this.txtdeAtividade.Name = "txtdeAtividade";
            this.txtdeAtividade.Size = new System.Drawing.Size(660, 190);
            // 
            // lblAnexos
            // 
            this.lblAnexos.AutoSize = true;
            this.lblAnexos.Text = "Anexos";
            this.lblAnexos.TabIndex = 32;
            this.lblAnexos.Location = new System.Drawing.Point(680, 152);
            this.lblAnexos.Name = "lblAnexos";
            this.lblAnexos.Size = new System.Drawing.Size(80, 13);
            // 
            // lstAnexos
            // 
            this.lstAnexos.IntegralHeight = false;
            this.lstAnexos.TabIndex = 33;
            this.lstAnexos.Location = new System.Drawing.Point(680, 168);
            this.lstAnexos.Name = "lstAnexos";
            this.lstAnexos.Size = new System.Drawing.Size(190, 160);
            // 
            // btnAnexoAdicionar
            // 
            this.btnAnexoAdicionar.Text = "Incluir";
            this.btnAnexoAdicionar.Click += new System.EventHandler(this.btnAnexoAdicionar_Click);
            this.btnAnexoAdicionar.TabIndex = 34;
            this.btnAnexoAdicionar.Location = new System.Drawing.Point(680, 334);
            this.btnAnexoAdicionar.Name = "btnAnexoAdicionar";
            this.btnAnexoAdicionar.Size = new System.Drawing.Size(60, 24);
            // 
            // btnAnexoAbrir
            // 
            this.btnAnexoAbrir.Text = "Abrir";
            this.btnAnexoAbrir.Click += new System.EventHandler(this.btnAnexoAbrir_Click);
            this.btnAnexoAbrir.TabIndex = 35;
            this.btnAnexoAbrir.Location = new System.Drawing.Point(745, 334);
            this.btnAnexoAbrir.Name = "btnAnexoAbrir";
            this.btnAnexoAbrir.Size = new System.Drawing.Size(60, 24);
            // 
            // btnAnexoRemover
            // 
            this.btnAnexoRemover.Text = "Remover";
            this.btnAnexoRemover.Click += new System.EventHandler(this.btnAnexoRemover_Click);
            this.btnAnexoRemover.TabIndex = 36;
            this.btnAnexoRemover.Location = new System.Drawing.Point(810, 334);
            this.btnAnexoRemover.Name = "btnAnexoRemover";
            this.btnAnexoRemover.Size = new System.Drawing.Size(60, 24);
            // 
            // lblInteracao
            // 
            this.lblInteracao.AutoSize = true;
            this.lblInteracao.Text = "Resposta";
            this.lblInteracao.TabIndex = 37;
            this.lblInteracao.Location = new System.Drawing.Point(8, 366);
            this.lblInteracao.Name = "lblInteracao";
            this.lblInteracao.Size = new System.Drawing.Size(80, 13);
            // 
            // txtInteracao
            // 
            this.txtInteracao.AcceptsReturn = true;
            this.txtInteracao.Multiline = true;
            this.txtInteracao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInteracao.TabIndex = 38;
            this.txtInteracao.Location = new System.Drawing.Point(8, 382);
            this.txtInteracao.Name = "txtInteracao";
            this.txtInteracao.Size = new System.Drawing.Size(862, 80);
            // 
            // lbldeResolucao
            // 
            this.lbldeResolucao.AutoSize = true;
            this.lbldeResolucao.Text = "Resolução";
            this.lbldeResolucao.TabIndex = 39;
            this.lbldeResolucao.Location = new System.Drawing.Point(8, 470);
            this.lbldeResolucao.Name = "lbldeResolucao";
            this.lbldeResolucao.Size = new System.Drawing.Size(80, 13);
            // 
            // txtdeResolucao
            // 
            this.txtdeResolucao.AcceptsReturn = true;
            this.txtdeResolucao.Multiline = true;
            this.txtdeResolucao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtdeResolucao.TabIndex = 40;
            this.txtdeResolucao.Location = new System.Drawing.Point(8, 486);
            this.txtdeResolucao.Name = "txtdeResolucao";
            this.txtdeResolucao.Size = new System.Drawing.Size(862, 80);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Text = "&Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            this.btnSalvar.TabIndex = 41;
            this.btnSalvar.Location = new System.Drawing.Point(690, 574);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(90, 28);
            // 
            // btnOK
            // 
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.TabIndex = 42;
            this.btnOK.Location = new System.Drawing.Point(780, 574);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            // 
            // frmAtividade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(880, 610);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtdeResolucao);
            this.Controls.Add(this.lbldeResolucao);
            this.Controls.Add(this.txtInteracao);
            this.Controls.Add(this.lblInteracao);
            this.Controls.Add(this.btnAnexoRemover);
            this.Controls.Add(this.btnAnexoAbrir);
            this.Controls.Add(this.btnAnexoAdicionar);
            this.Controls.Add(this.lstAnexos);
            this.Controls.Add(this.lblAnexos);
            this.Controls.Add(this.txtdeAtividade);
            this.Controls.Add(this.lbldeAtividade);
            this.Controls.Add(this.txtdeVersao);
            this.Controls.Add(this.lbldeVersao);
            this.Controls.Add(this.txtnuVersao);
            this.Controls.Add(this.lblnuVersao);
            this.Controls.Add(this.txtidAtividadePai);
            this.Controls.Add(this.lblidAtividadePai);
            this.Controls.Add(this.dtpdtLimite);
            this.Controls.Add(this.lbldtLimite);
            this.Controls.Add(this.dtpdtInicio);
            this.Controls.Add(this.lbldtInicio);
            this.Controls.Add(this.dtpdtPrevisao);
            this.Controls.Add(this.lbldtPrevisao);
            this.Controls.Add(this.txtqtPrevisaoTempo);
            this.Controls.Add(this.lblqtPrevisaoTempo);
            this.Controls.Add(this.txtnuPrioridade);
            this.Controls.Add(this.lblnuPrioridade);
            this.Controls.Add(this.cboidUsuarioExecucao);
            this.Controls.Add(this.lblidUsuarioExecucao);
            this.Controls.Add(this.cboidParceiro);
            this.Controls.Add(this.lblidParceiro);
            this.Controls.Add(this.cboidProjeto);
            this.Controls.Add(this.lblidProjeto);
            this.Controls.Add(this.txtnmAtividade);
            this.Controls.Add(this.lblnmAtividade);
            this.Controls.Add(this.cbocdSituacao);
            this.Controls.Add(this.lblcdSituacao);
            this.Controls.Add(this.dtpdhAtividade);
            this.Controls.Add(this.lbldhAtividade);
            this.Controls.Add(this.txtidAtividade);
            this.Controls.Add(this.lblidAtividade);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAtividade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atividade";
            this.Load += new System.EventHandler(this.frmAtividade_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
