using Atualizacao;
using Ideal.Controle.Utilidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ideal.Controle.Windows
{
    public partial class frmPontos : Formulario
    {
        private DateTime? _ServidorHorario = null;

        #region Componentes Windows

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Grade grdPontos;
        private Botao btnFiltrar;
        private Botao btnImprimir;
        private CaixaDataHora dtpdtFim;
        private Rotulo rotulo2;
        private CaixaDataHora dtpdtInicio;
        private Rotulo lbldtInicio;
        private Botao btnOK;
        private Botao btnIncluir;
        private Botao btnExcluir;
        private CaixaDataHora dtpdhRegistro;
        private ComboBox cboAcao;
        private DataGridViewTextBoxColumn colidUsuario;
        private DataGridViewTextBoxColumn colnmUsuario;
        private DataGridViewTextBoxColumn coldtPonto;
        private DataGridViewTextBoxColumn coldeDia;
        private DataGridViewTextBoxColumn coldhEntrada1;
        private DataGridViewTextBoxColumn coldhSaida1;
        private DataGridViewTextBoxColumn coldhEntrada2;
        private DataGridViewTextBoxColumn coldhSaida2;
        private DataGridViewTextBoxColumn coldhEntrada3;
        private DataGridViewTextBoxColumn coldhSaida3;
        private DataGridViewTextBoxColumn coldhTempo;
        private DataGridViewTextBoxColumn coldeDiferenca;
        private DataGridViewTextBoxColumn coldeSaldo;
        private DataGridViewTextBoxColumn coldeAjuste;
        private DataGridViewCheckBoxColumn coldeAbono;
        private DataGridViewTextBoxColumn coldeObservacao;
        private Rotulo lblServidorHorario;
        private Timer tmrServidorHorario;

        /// <summary>
        /// Initialização dos componentes necessários para o Designer.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.grdPontos = new Grade();
            this.colidUsuario = new DataGridViewTextBoxColumn();
            this.colnmUsuario = new DataGridViewTextBoxColumn();
            this.coldtPonto = new DataGridViewTextBoxColumn();
            this.coldeDia = new DataGridViewTextBoxColumn();
            this.coldhEntrada1 = new DataGridViewTextBoxColumn();
            this.coldhSaida1 = new DataGridViewTextBoxColumn();
            this.coldhEntrada2 = new DataGridViewTextBoxColumn();
            this.coldhSaida2 = new DataGridViewTextBoxColumn();
            this.coldhEntrada3 = new DataGridViewTextBoxColumn();
            this.coldhSaida3 = new DataGridViewTextBoxColumn();
            this.coldhTempo = new DataGridViewTextBoxColumn();
            this.coldeDiferenca = new DataGridViewTextBoxColumn();
            this.coldeSaldo = new DataGridViewTextBoxColumn();
            this.coldeAjuste = new DataGridViewTextBoxColumn();
            this.coldeAbono = new DataGridViewCheckBoxColumn();
            this.coldeObservacao = new DataGridViewTextBoxColumn();
            this.btnFiltrar = new Botao();
            this.btnImprimir = new Botao();
            this.dtpdtFim = new CaixaDataHora();
            this.rotulo2 = new Rotulo();
            this.dtpdtInicio = new CaixaDataHora();
            this.lbldtInicio = new Rotulo();
            this.btnOK = new Botao();
            this.btnIncluir = new Botao();
            this.btnExcluir = new Botao();
            this.dtpdhRegistro = new CaixaDataHora();
            this.cboAcao = new System.Windows.Forms.ComboBox();
            this.lblServidorHorario = new Rotulo();
            this.tmrServidorHorario = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdPontos)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPontos
            // 
            this.grdPontos.AllowUserToAddRows = false;
            this.grdPontos.AllowUserToDeleteRows = false;
            this.grdPontos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.grdPontos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdPontos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.grdPontos.BackgroundColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.grdPontos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grdPontos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdPontos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPontos.Columns.AddRange(new DataGridViewColumn[] {
            this.colidUsuario,
            this.colnmUsuario,
            this.coldtPonto,
            this.coldeDia,
            this.coldhEntrada1,
            this.coldhSaida1,
            this.coldhEntrada2,
            this.coldhSaida2,
            this.coldhEntrada3,
            this.coldhSaida3,
            this.coldhTempo,
            this.coldeDiferenca,
            this.coldeSaldo,
            this.coldeAjuste,
            this.coldeAbono,
            this.coldeObservacao});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.grdPontos.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdPontos.EnableHeadersVisualStyles = false;
            this.grdPontos.GridColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.grdPontos.Location = new System.Drawing.Point(5, 45);
            this.grdPontos.Margin = new Padding(4);
            this.grdPontos.Name = "grdPontos";
            this.grdPontos.ReadOnly = true;
            this.grdPontos.RowHeadersVisible = false;
            this.grdPontos.RowHeadersWidth = 51;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.grdPontos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdPontos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdPontos.Size = new System.Drawing.Size(1010, 445);
            this.grdPontos.TabIndex = 13;
            this.grdPontos.CellContentClick += new DataGridViewCellEventHandler(this.grdPontos_CellContentClick);
            this.grdPontos.KeyDown += new KeyEventHandler(this.grdPontos_KeyDown);
            // 
            // colidUsuario
            // 
            this.colidUsuario.DataPropertyName = "idUsuario";
            this.colidUsuario.HeaderText = "Id";
            this.colidUsuario.MinimumWidth = 6;
            this.colidUsuario.Name = "colidUsuario";
            this.colidUsuario.ReadOnly = true;
            this.colidUsuario.Visible = false;
            this.colidUsuario.Width = 25;
            // 
            // colnmUsuario
            // 
            this.colnmUsuario.DataPropertyName = "nmParceiro";
            this.colnmUsuario.HeaderText = "Nome";
            this.colnmUsuario.MinimumWidth = 6;
            this.colnmUsuario.Name = "colnmUsuario";
            this.colnmUsuario.ReadOnly = true;
            this.colnmUsuario.Visible = false;
            this.colnmUsuario.Width = 49;
            // 
            // coldtPonto
            // 
            this.coldtPonto.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldtPonto.DataPropertyName = "dtPonto";
            dataGridViewCellStyle4.Format = "dd/MM/yyyy";
            this.coldtPonto.DefaultCellStyle = dataGridViewCellStyle4;
            this.coldtPonto.HeaderText = "Data";
            this.coldtPonto.MinimumWidth = 6;
            this.coldtPonto.Name = "coldtPonto";
            this.coldtPonto.ReadOnly = true;
            this.coldtPonto.Width = 65;
            // 
            // coldeDia
            // 
            this.coldeDia.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldeDia.DataPropertyName = "deDia";
            this.coldeDia.HeaderText = "Dia";
            this.coldeDia.MinimumWidth = 6;
            this.coldeDia.Name = "coldeDia";
            this.coldeDia.ReadOnly = true;
            this.coldeDia.Width = 55;
            // 
            // coldhEntrada1
            // 
            this.coldhEntrada1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhEntrada1.DataPropertyName = "dhEntrada1";
            dataGridViewCellStyle5.Format = "HH:mm:ss";
            this.coldhEntrada1.DefaultCellStyle = dataGridViewCellStyle5;
            this.coldhEntrada1.HeaderText = "Entrada 1";
            this.coldhEntrada1.MinimumWidth = 6;
            this.coldhEntrada1.Name = "coldhEntrada1";
            this.coldhEntrada1.ReadOnly = true;
            this.coldhEntrada1.Width = 96;
            // 
            // coldhSaida1
            // 
            this.coldhSaida1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhSaida1.DataPropertyName = "dhSaida1";
            dataGridViewCellStyle6.Format = "HH:mm:ss";
            this.coldhSaida1.DefaultCellStyle = dataGridViewCellStyle6;
            this.coldhSaida1.HeaderText = "Saída 1";
            this.coldhSaida1.MinimumWidth = 6;
            this.coldhSaida1.Name = "coldhSaida1";
            this.coldhSaida1.ReadOnly = true;
            this.coldhSaida1.Width = 80;
            // 
            // coldhEntrada2
            // 
            this.coldhEntrada2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhEntrada2.DataPropertyName = "dhEntrada2";
            dataGridViewCellStyle7.Format = "HH:mm:ss";
            this.coldhEntrada2.DefaultCellStyle = dataGridViewCellStyle7;
            this.coldhEntrada2.HeaderText = "Entrada 2";
            this.coldhEntrada2.MinimumWidth = 6;
            this.coldhEntrada2.Name = "coldhEntrada2";
            this.coldhEntrada2.ReadOnly = true;
            this.coldhEntrada2.Width = 96;
            // 
            // coldhSaida2
            // 
            this.coldhSaida2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhSaida2.DataPropertyName = "dhSaida2";
            dataGridViewCellStyle8.Format = "HH:mm:ss";
            this.coldhSaida2.DefaultCellStyle = dataGridViewCellStyle8;
            this.coldhSaida2.HeaderText = "Saída 2";
            this.coldhSaida2.MinimumWidth = 6;
            this.coldhSaida2.Name = "coldhSaida2";
            this.coldhSaida2.ReadOnly = true;
            this.coldhSaida2.Width = 80;
            // 
            // coldhEntrada3
            // 
            this.coldhEntrada3.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhEntrada3.DataPropertyName = "dhEntrada3";
            dataGridViewCellStyle9.Format = "HH:mm:ss";
            this.coldhEntrada3.DefaultCellStyle = dataGridViewCellStyle9;
            this.coldhEntrada3.HeaderText = "Entrada 3";
            this.coldhEntrada3.MinimumWidth = 6;
            this.coldhEntrada3.Name = "coldhEntrada3";
            this.coldhEntrada3.ReadOnly = true;
            this.coldhEntrada3.Width = 96;
            // 
            // coldhSaida3
            // 
            this.coldhSaida3.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhSaida3.DataPropertyName = "dhSaida3";
            dataGridViewCellStyle10.Format = "HH:mm:ss";
            this.coldhSaida3.DefaultCellStyle = dataGridViewCellStyle10;
            this.coldhSaida3.HeaderText = "Saída 3";
            this.coldhSaida3.MinimumWidth = 6;
            this.coldhSaida3.Name = "coldhSaida3";
            this.coldhSaida3.ReadOnly = true;
            this.coldhSaida3.Width = 80;
            // 
            // coldhTempo
            // 
            this.coldhTempo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldhTempo.DataPropertyName = "dhTempo";
            this.coldhTempo.HeaderText = "Tempo";
            this.coldhTempo.MinimumWidth = 6;
            this.coldhTempo.Name = "coldhTempo";
            this.coldhTempo.ReadOnly = true;
            this.coldhTempo.Width = 79;
            // 
            // coldeDiferenca
            // 
            this.coldeDiferenca.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldeDiferenca.DataPropertyName = "deDiferenca";
            this.coldeDiferenca.HeaderText = "Diferença";
            this.coldeDiferenca.MinimumWidth = 6;
            this.coldeDiferenca.Name = "coldeDiferenca";
            this.coldeDiferenca.ReadOnly = true;
            this.coldeDiferenca.Width = 93;
            // 
            // coldeSaldo
            // 
            this.coldeSaldo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldeSaldo.DataPropertyName = "deSaldo";
            this.coldeSaldo.HeaderText = "Saldo";
            this.coldeSaldo.MinimumWidth = 6;
            this.coldeSaldo.Name = "coldeSaldo";
            this.coldeSaldo.ReadOnly = true;
            this.coldeSaldo.Width = 69;
            // 
            // coldeAjuste
            // 
            this.coldeAjuste.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldeAjuste.DataPropertyName = "deAjuste";
            this.coldeAjuste.HeaderText = "Ajuste";
            this.coldeAjuste.MinimumWidth = 6;
            this.coldeAjuste.Name = "coldeAjuste";
            this.coldeAjuste.ReadOnly = true;
            this.coldeAjuste.Width = 74;
            // 
            // coldeAbono
            // 
            this.coldeAbono.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.coldeAbono.DataPropertyName = "btAbono";
            this.coldeAbono.HeaderText = "Abono";
            this.coldeAbono.MinimumWidth = 6;
            this.coldeAbono.Name = "coldeAbono";
            this.coldeAbono.ReadOnly = true;
            this.coldeAbono.Resizable = DataGridViewTriState.True;
            this.coldeAbono.SortMode = DataGridViewColumnSortMode.Automatic;
            this.coldeAbono.Width = 76;
            // 
            // coldeObservacao
            // 
            this.coldeObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.coldeObservacao.DataPropertyName = "deObservacao";
            this.coldeObservacao.HeaderText = "Observação";
            this.coldeObservacao.MinimumWidth = 6;
            this.coldeObservacao.Name = "coldeObservacao";
            this.coldeObservacao.ReadOnly = true;
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.DialogResult = DialogResult.Cancel;
            this.btnFiltrar.FlatStyle = FlatStyle.Popup;
            this.btnFiltrar.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnFiltrar.Location = new System.Drawing.Point(390, 10);
            this.btnFiltrar.Margin = new Padding(4);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(75, 26);
            this.btnFiltrar.TabIndex = 23;
            this.btnFiltrar.Text = "&Filtrar";
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new EventHandler(this.btnFiltrar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnImprimir.DialogResult = DialogResult.Cancel;
            this.btnImprimir.FlatStyle = FlatStyle.Popup;
            this.btnImprimir.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnImprimir.Location = new System.Drawing.Point(5, 495);
            this.btnImprimir.Margin = new Padding(4);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(110, 35);
            this.btnImprimir.TabIndex = 24;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // dtpdtFim
            // 
            this.dtpdtFim.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtFim.Checked = false;
            this.dtpdtFim.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtFim.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtFim.Format = DateTimePickerFormat.Short;
            this.dtpdtFim.Location = new System.Drawing.Point(235, 10);
            this.dtpdtFim.Margin = new Padding(4);
            this.dtpdtFim.Name = "dtpdtFim";
            this.dtpdtFim.ShowCheckBox = true;
            this.dtpdtFim.Size = new System.Drawing.Size(144, 24);
            this.dtpdtFim.TabIndex = 22;
            // 
            // rotulo2
            // 
            this.rotulo2.AutoSize = true;
            this.rotulo2.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.rotulo2.Location = new System.Drawing.Point(205, 15);
            this.rotulo2.Margin = new Padding(4, 0, 4, 0);
            this.rotulo2.Name = "rotulo2";
            this.rotulo2.Size = new System.Drawing.Size(29, 17);
            this.rotulo2.TabIndex = 21;
            this.rotulo2.Text = "Fim";
            // 
            // dtpdtInicio
            // 
            this.dtpdtInicio.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdtInicio.Checked = false;
            this.dtpdtInicio.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdtInicio.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdtInicio.Format = DateTimePickerFormat.Short;
            this.dtpdtInicio.Location = new System.Drawing.Point(50, 10);
            this.dtpdtInicio.Margin = new Padding(4);
            this.dtpdtInicio.Name = "dtpdtInicio";
            this.dtpdtInicio.ShowCheckBox = true;
            this.dtpdtInicio.Size = new System.Drawing.Size(144, 24);
            this.dtpdtInicio.TabIndex = 20;
            // 
            // lbldtInicio
            // 
            this.lbldtInicio.AutoSize = true;
            this.lbldtInicio.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbldtInicio.Location = new System.Drawing.Point(10, 15);
            this.lbldtInicio.Margin = new Padding(4, 0, 4, 0);
            this.lbldtInicio.Name = "lbldtInicio";
            this.lbldtInicio.Size = new System.Drawing.Size(39, 17);
            this.lbldtInicio.TabIndex = 19;
            this.lbldtInicio.Text = "Início";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.FlatStyle = FlatStyle.Popup;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOK.Location = new System.Drawing.Point(905, 495);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 35);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnIncluir
            // 
            this.btnIncluir.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnIncluir.DialogResult = DialogResult.Cancel;
            this.btnIncluir.FlatStyle = FlatStyle.Popup;
            this.btnIncluir.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnIncluir.Location = new System.Drawing.Point(790, 5);
            this.btnIncluir.Margin = new Padding(4);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(110, 35);
            this.btnIncluir.TabIndex = 26;
            this.btnIncluir.Text = "&Incluir";
            this.btnIncluir.UseVisualStyleBackColor = true;
            this.btnIncluir.Click += new EventHandler(this.btnIncluir_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnExcluir.DialogResult = DialogResult.Cancel;
            this.btnExcluir.FlatStyle = FlatStyle.Popup;
            this.btnExcluir.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExcluir.Location = new System.Drawing.Point(905, 5);
            this.btnExcluir.Margin = new Padding(4);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(110, 35);
            this.btnExcluir.TabIndex = 27;
            this.btnExcluir.Text = "&Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            // 
            // dtpdhRegistro
            // 
            this.dtpdhRegistro.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dtpdhRegistro.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.dtpdhRegistro.Checked = false;
            this.dtpdhRegistro.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpdhRegistro.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtpdhRegistro.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dtpdhRegistro.Format = DateTimePickerFormat.Custom;
            this.dtpdhRegistro.Location = new System.Drawing.Point(485, 10);
            this.dtpdhRegistro.Margin = new Padding(4);
            this.dtpdhRegistro.Name = "dtpdhRegistro";
            this.dtpdhRegistro.Size = new System.Drawing.Size(179, 24);
            this.dtpdhRegistro.TabIndex = 28;
            // 
            // cboAcao
            // 
            this.cboAcao.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cboAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcao.FormattingEnabled = true;
            this.cboAcao.Items.AddRange(new object[] {
            "",
            "Abonar",
            "Anotar"});
            this.cboAcao.Location = new System.Drawing.Point(670, 10);
            this.cboAcao.Margin = new Padding(4);
            this.cboAcao.Name = "cboAcao";
            this.cboAcao.Size = new System.Drawing.Size(114, 24);
            this.cboAcao.TabIndex = 29;
            // 
            // lblServidorHorario
            // 
            this.lblServidorHorario.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lblServidorHorario.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lblServidorHorario.Location = new System.Drawing.Point(125, 505);
            this.lblServidorHorario.Margin = new Padding(4, 0, 4, 0);
            this.lblServidorHorario.Name = "lblServidorHorario";
            this.lblServidorHorario.Size = new System.Drawing.Size(770, 16);
            this.lblServidorHorario.TabIndex = 30;
            this.lblServidorHorario.Text = "...";
            this.lblServidorHorario.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tmrServidorHorario
            // 
            this.tmrServidorHorario.Interval = 1000;
            this.tmrServidorHorario.Tick += new EventHandler(this.tmrServidorHorario_Tick);
            // 
            // frmPontos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1021, 536);
            this.Controls.Add(this.lblServidorHorario);
            this.Controls.Add(this.cboAcao);
            this.Controls.Add(this.dtpdhRegistro);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.btnFiltrar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.dtpdtFim);
            this.Controls.Add(this.rotulo2);
            this.Controls.Add(this.dtpdtInicio);
            this.Controls.Add(this.lbldtInicio);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdPontos);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Margin = new Padding(4);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1037, 573);
            this.Name = "frmPontos";
            this.Text = "Apontamento";
            this.Load += new EventHandler(this.frmPonto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPontos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
