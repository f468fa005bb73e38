/*
 * Runs a chat window between the signed-in user and the user in Sistema.UsuarioIdProcesso. A timer
 * polls Mensagens.Listar and binds the result to the grid. It plays a sound when the last message
 * changes and was opened by someone else. Text, images (as base64 PNG) and recorded audio (as
 * base64 MP3) all go out through mensagemEnviar as plain message text. CellFormatting sets each
 * message cell's LinkBehavior, and CellContentClick reads that LinkBehavior to choose between
 * quoting, opening an image, playing audio or opening a link, so the two handlers must stay in
 * step.
 */
using Atualizacao;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Ideal.Controle.Windows
{
	public class frmMensagem : Formulario
	{
		private Timer tmrAtualizacao;
		private Botao btnEnviar;
		private Panel pnlUsuario;
		private Imagem picUsuario;
		private ContextMenuStrip mnuUsuario;
		private ToolStripMenuItem mnuRedimensionar;
		private Panel pnlMensagens;
		private CaixaTexto txtMensagem;
		private Grade grdMensagens;
		private Rotulo lblMensagem;
		private Rotulo lblMensagens;
		private ToolTip tipGeral;
		private ContextMenuStrip mnuEnviar;
		private ToolStripMenuItem mnuTelaEnviar;
		private ToolStripMenuItem mnuImagemEnviar;
		private ContextMenuStrip mnuMensagens;
		private ToolStripComboBox mnuMensagensQuantidade;
		private ToolStripMenuItem mnuAreaTransfEnviar;
		private Rotulo lblUsuarioInfo;
		private Rotulo rotulo1;
		private Botao btnAudio;
		private DataGridViewTextBoxColumn colidMensagem;
		private DataGridViewTextBoxColumn coldhMensagem;
		private DataGridViewTextBoxColumn colnmUsuario;
		private DataGridViewImageColumn colPreview;
		private DataGridViewLinkColumn coldeMensagem;

		/// <summary>
		/// Hash of the last row of the latest non-empty listing, passed back to Listar on every
		/// tick. It stays null until a listing first returns rows.
		/// </summary>
		private string _mensagemHash = null;
		/// <summary>
		/// Row count passed to Listar. Only quantidadeLer changes it, and it falls back to 10.
		/// </summary>
		private int _mensagensQuantidade = 10;
		/// <summary>
		/// Lets the first tick load the other user's name, picture and tip once; later ticks skip
		/// that block.
		/// </summary>
		private bool _primeira = true;
		/// <summary>
		/// Name of the other user, taken from nmUsuario on the first tick. It is compared against
		/// each row's author name to tell the two sides apart.
		/// </summary>
		private string _usuarioProcesso = null;

		/// <summary>
		/// idMensagem of the last audio message clicked, or -1 before any. It lets a second click
		/// on the same message pause instead of restart.
		/// </summary>
		private int _AudioUltimoTocado = -1;
		/// <summary>
		/// One-pixel image shared by every row whose preview cell has no image.
		/// </summary>
		private static readonly Image _previaVazia = new Bitmap(1, 1);
		private static readonly Font _fonteMensagem = new Font("Tahoma", 8f, FontStyle.Regular);
		/// <summary>
		/// Larger font used for messages that contain multi-char text elements such as emoji.
		/// </summary>
		private static readonly Font _fonteEmoji = new Font("Tahoma", 12f, FontStyle.Regular);

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// AutoGenerateColumns is off so binding shows only the designer columns. Unshown
		/// properties such as deMensagemAudioBytes remain reachable through DataBoundItem.
		/// </summary>
		public frmMensagem()
		{
			InitializeComponent();
			Atualizacao.Estilo.TemaEscuroDefinir(this, true, null);
			grdMensagens.AutoGenerateColumns = false;
		}



		private void btnEnviar_Click(object sender, EventArgs e)
		{
			mensagemEnviar(txtMensagem.Text);
		}

		/// <summary>
		/// Null or whitespace-only text is ignored without notice. The box is cleared only after
		/// Salvar succeeds, so a failed send keeps the text. Image and audio sends also clear it,
		/// which discards any typed text.
		/// </summary>
		private void mensagemEnviar(string Mensagem)
		{
			Cursor.Current = Cursors.WaitCursor;

			if (String.IsNullOrWhiteSpace(Mensagem) == false)
			{
				try
				{
					new Mensagens().Salvar(base.Sistema.UsuarioId, base.Sistema.UsuarioIdProcesso, Mensagem);
					txtMensagem.Clear();
				}
				catch (Exception ex)
				{
					Atualizacao.Util.ErroExibir("Ocorreu um erro ao enviar a mensagem!", ex, null);
				}
			}
		}

		/// <summary>
		/// The tick is also run at once so the grid fills without waiting the designer's 3000 ms
		/// interval.
		/// </summary>
		private void frmMensagem_Load(object sender, EventArgs e)
		{
			grdMensagens.Columns[colPreview.Name].DefaultCellStyle.NullValue = null;
			tmrAtualizacao.Enabled = true;
			tmrAtualizacao_Tick(this, new EventArgs());
		}

		private void tmrAtualizacao_Tick(object sender, EventArgs e)
		{
			// Remote sessions slow polling to 5000 ms; the interval is reset on every tick.
			if (Ideal.Controle.Utilidades.Sistema.Remoto) tmrAtualizacao.Interval = 5000;

			if (_primeira)
			{
				var item = new Usuarios().Obter(base.Sistema.UsuarioIdProcesso, false);
				_primeira = false;

				_usuarioProcesso = (string)item["nmUsuario"];
				Text = "Mensagem: " + _usuarioProcesso;
				if ((bool)item["btOnline"] == false) Text += " (offline)";
				if (item["imgUsuario"] != null) picUsuario.Image = (Image)item["imgUsuario"];

				string dica = Usuarios.DicaObter(item);
				if (lblUsuarioInfo.Text != dica)
				{
					lblUsuarioInfo.Text = dica;
					tipGeral.SetToolTip(picUsuario, dica);
				}
			}

			// The count and the last known hash go to Listar on every tick.
			var listadados = new Mensagens().Listar(base.Sistema.UsuarioIdProcesso, base.Sistema.UsuarioId, _mensagensQuantidade, _mensagemHash);
			DataTable dados = listadados.ComoDataTable();

			// With no rows the title and grid keep their previous state, and the hash is not
			// updated.
			if (dados == null || dados.Rows.Count == 0) return;

			DataRow ultimoItem = dados.Rows[dados.Rows.Count - 1];
			_mensagemHash = (string)ultimoItem["Hash"];

			// The title is rebuilt every tick from the last row's btOnline, so the offline marker
			// follows the latest listing.
			this.Text = "Mensagem: " + _usuarioProcesso;
			if (ultimoItem != null && (bool)ultimoItem["btOnline"] == false) this.Text += " (offline)";

			bool NovaMsg = false;
			// A true "requisicao" parameter forces the sound once; removing it keeps later ticks
			// from repeating it.
			if (base.Sistema.Parametros != null && base.Sistema.Parametros.ContainsKey("requisicao") && (bool)base.Sistema.Parametros["requisicao"])
			{
				base.Sistema.Parametros.Remove("requisicao");
				NovaMsg = true;
			}

			// Only runs when the grid already shows rows, so the first fill makes no sound unless
			// "requisicao" was set. Example: shown last id 41, new last id 42 opened by another
			// user, so NovaMsg becomes true.
			if (grdMensagens.Rows.Count > 0)
			{
				int? muiUltimaExibida = (int?)grdMensagens.Rows[grdMensagens.Rows.Count - 1].Cells[colidMensagem.Name].Value;
				int? muiUsuario = (int?)ultimoItem["idUsuarioAbertura"];
				int? muiLido = (int?)ultimoItem["idMensagem"];
				if (muiUsuario.HasValue && muiUsuario != base.Sistema.UsuarioId && muiUltimaExibida != muiLido)
				{
					NovaMsg = true;
				}
			}

			try
			{
				grdMensagens.DataSource = listadados;
			}
			catch (Exception ex1)
			{
				throw ex1;
			}
			// Selecting the last row's message cell scrolls the newest message into view after
			// each rebind.
			grdMensagens.CurrentCell = grdMensagens.Rows[grdMensagens.Rows.Count - 1].Cells[coldeMensagem.Name];

			if (NovaMsg) Atualizacao.Util.AssincronoExecutar(() => { Atualizacao.Util.SomPadrao(); }, 1);
		}

		private void frmMensagem_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) base.Close();
		}
		
		private void picUsuario_DoubleClick(object sender, EventArgs e)
		{
			imagemRedimensionar();
		}

		/// <summary>
		/// After the shared resize, the last row is reselected and made the first displayed one.
		/// GetLastRow returns -1 on an empty grid, which skips this.
		/// </summary>
		private void imagemRedimensionar()
		{
			frmPrincipal.imagemRedimensionar(this, pnlMensagens, pnlUsuario, picUsuario, frmPrincipal.ImagemLarguraPadrao, false, null);

			if (grdMensagens.Rows.GetLastRow(DataGridViewElementStates.None) >= 0)
			{
				var celUltimo = grdMensagens.Rows[grdMensagens.Rows.GetLastRow(DataGridViewElementStates.None)].Cells[coldeMensagem.Name];
				grdMensagens.CurrentCell = celUltimo;
				grdMensagens.FirstDisplayedCell = celUltimo;
			}
		}

		private void frmMensagem_Activated(object sender, EventArgs e)
		{
		}

		private void mnuRedimensionar_Click(object sender, EventArgs e)
		{
			imagemRedimensionar();
		}

		private void frmMensagem_AtivouPrimeiraVez(object sender, EventArgs e)
		{
			txtMensagem.Focus();
		}

		/// <summary>
		/// Reads deMensagemAudioBytes from the bound item by reflection, because no grid column
		/// shows it. The item's type must have that property. A null result means the message has
		/// no audio.
		/// </summary>
		private byte[] audioObter(int LinhaIndice)
		{
			var item = grdMensagens.Rows[LinhaIndice].DataBoundItem;
			var itemType = item.GetType();

			PropertyInfo propId = itemType.GetProperty("deMensagemAudioBytes");
			byte[] valor = (byte[])propId.GetValue(item);

			return valor;
		}
		private void grdMensagens_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

			if (grdMensagens.Columns[e.ColumnIndex].Name == coldeMensagem.Name)
			{
				var celula = (DataGridViewLinkCell)grdMensagens[e.ColumnIndex, e.RowIndex];
				var celDirect = grdMensagens[colPreview.Name, e.RowIndex]; 
				string conteudo = (string)celula.Value;

				string[] arqPrefixCheck = new string[] { "file:///", "http://", "https://", "www.", @"\\" };
				string arqUnidadeCheck = @"c:\";
				// Drive-path test: characters 1–2 must be ":\", as in "d:\a.txt". The length check
				// needs at least three characters before Substring runs.
				bool btLink = conteudo.Length >= arqUnidadeCheck.Length && conteudo.Substring(1, 2) == @":\";
				bool btLink2 = arqPrefixCheck.Any(ite => conteudo.StartsWith(ite));
				bool btDireto = celDirect.Value != null && (celDirect.Value == DBNull.Value) == false;
				// Text elements differ from UTF-16 length when surrogate pairs or combining marks
				// exist. One emoji is 2 chars but 1 element, so it counts as emoji.
				bool btEmoji = new System.Globalization.StringInfo(conteudo).LengthInTextElements != conteudo.Length;

				byte[] audio = audioObter(e.RowIndex);
				bool btAudio = audio != null;

				// Underlined link styling marks the cell for CellContentClick as openable;
				// NeverUnderline makes a click quote the message instead.
				if (btLink || btLink2 || btDireto || btAudio)
				{
					celula.LinkBehavior = LinkBehavior.AlwaysUnderline;
					celula.ActiveLinkColor = Atualizacao.Estilo.LinkVisitadoCor;
					celula.LinkColor = Atualizacao.Estilo.LinkCor;
					celula.VisitedLinkColor = Atualizacao.Estilo.LinkVisitadoCor;
					celula.Style.Font = _fonteMensagem;
				}
				else if (btEmoji)
				{
					celula.LinkBehavior = LinkBehavior.NeverUnderline;
					celula.ActiveLinkColor = Atualizacao.Estilo.TextoDestaqueCor;
					celula.LinkColor = Atualizacao.Estilo.TextoDestaqueCor;
					celula.VisitedLinkColor = Atualizacao.Estilo.TextoDestaqueCor;
					celula.Style.Font = _fonteEmoji;
				}
				else
				{
					celula.LinkBehavior = LinkBehavior.NeverUnderline;
					celula.ActiveLinkColor = Atualizacao.Estilo.TextoCor;
					celula.LinkColor = Atualizacao.Estilo.TextoCor;
					celula.VisitedLinkColor = Atualizacao.Estilo.TextoCor;
					celula.Style.Font = _fonteMensagem;
				}

				var celUsuario = grdMensagens[colnmUsuario.Name, e.RowIndex];
				// Rows written by the other user get a background at 80% of each channel (50
				// becomes 40) and right padding, so their text sits left. The user's own rows are
				// padded on the left.
				if (_usuarioProcesso == (string)celUsuario.Value)
				{
					celula.OwningRow.DefaultCellStyle.BackColor = Color.FromArgb((int)(Atualizacao.Estilo.CaixaEscuraFundoCor.R * 0.8), (int)(Atualizacao.Estilo.CaixaEscuraFundoCor.G * 0.8), (int)(Atualizacao.Estilo.CaixaEscuraFundoCor.B * 0.8));
					celula.Style.Padding = new Padding(0, 0, 100, 0);
				}
				else
				{
					celula.OwningRow.DefaultCellStyle.BackColor = Atualizacao.Estilo.CaixaEscuraFundoCor;
					celula.Style.Padding = new Padding(100, 0, 0, 0);
				}
			}
			else if (grdMensagens.Columns[e.ColumnIndex].Name == colPreview.Name && e.Value == null)
				e.Value = _previaVazia;
		}

		private void grdMensagens_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Acts on message cells only, and the branch depends on the LinkBehavior that
		/// CellFormatting set for that cell.
		/// </summary>
		private void grdMensagens_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

			if (grdMensagens.Columns[e.ColumnIndex].Name == coldeMensagem.Name)
			{
				var celula = (DataGridViewLinkCell)grdMensagens[e.ColumnIndex, e.RowIndex];
				var celPrevia = grdMensagens[colPreview.Name, e.RowIndex];
				var celUsuario = grdMensagens[colnmUsuario.Name, e.RowIndex];

				string conteudo = (string)celula.Value;

				if (celula.LinkBehavior == LinkBehavior.NeverUnderline)
				{
					if (String.IsNullOrEmpty(txtMensagem.Text))
					{
						// The quote is only inserted into an empty box. Text over 256 chars is
						// cut, so a 300-char message keeps its first 256 plus "...".
						txtMensagem.Text = "Citou \"" + (string)celUsuario.Value + ": " + (conteudo.Length > 256 ? conteudo.Substring(0, 256) + "..." : conteudo) + "\"" + Environment.NewLine;
						txtMensagem.Focus();
					}
				}
				else
				{
					try
					{
						if (conteudo == "(Imagem)")
						{
							// The preview bytes are decoded, saved as a temporary PNG and handed
							// to the shell to open.
							Image imgArquivo = Atualizacao.Desenho.BytesParaImagem((byte[])celPrevia.Value);
							string arq = Path.GetTempFileName().Replace(".tmp", ".png");
							imgArquivo.Save(arq);
							imgArquivo.Dispose(); //libera o lock do arquivo	
							System.Diagnostics.Process.Start(arq);
						}
						else if (conteudo.StartsWith("(Áudio"))
						{
							int muiClicado = (int)grdMensagens[colidMensagem.Name, e.RowIndex].Value;
							// A second click on the same message pauses when MP3Tocando returns 1
							// or 2. Otherwise this row's bytes are loaded and played from the
							// start.
							if (_AudioUltimoTocado == muiClicado && Audio.MP3Tocando() == 1)
								Audio.MP3Pausar();
							else if (_AudioUltimoTocado == muiClicado && Audio.MP3Tocando() == 2)
								Audio.MP3Pausar();
							else
							{
								byte[] audioBytes = audioObter(e.RowIndex);
								Audio.MP3Sequencia = new MemoryStream(audioBytes);
								Audio.MP3Tocar();
							}

							// Stored after every audio click, whether the audio paused or started.
							_AudioUltimoTocado = muiClicado;
						}
						// A link that the other user of the chat wrote is opened only when the reader confirms it.
						else if (_usuarioProcesso != (string)celUsuario.Value || Atualizacao.Util.MensagemExibir("Deseja abrir \"" + conteudo + "\", enviado por " + (string)celUsuario.Value + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, null) == DialogResult.Yes)
							System.Diagnostics.Process.Start(conteudo);

					}
					catch (Exception ex)
					{
						Atualizacao.Util.ErroExibir("Ocorreu um erro ao tentar abrir o link!", ex, null);
					}
				}
			}
		}

		//mnuTelaEnviar
		private void mnuTelaEnviar_Click(object sender, EventArgs e)
		{
			Image img = Atualizacao.Util.TelaObter();
			imagensEnviar(new Image[] { img });
		}

		/// <summary>
		/// Picks one PNG or JPG file; cancelling sends nothing.
		/// </summary>
		private void mnuImagemEnviar_Click(object sender, EventArgs e)
		{
			OpenFileDialog of = new OpenFileDialog();
			of.Title = "Selecione a imagem";
			of.Filter = "*.png|*.png|*.jpg|*.jpg";
			DialogResult result = of.ShowDialog(this);
			if (result != System.Windows.Forms.DialogResult.OK) return;

			string arq = of.FileName;

			Image[] imgs = Atualizacao.Util.ImagensObter(new string[] { arq }, false);
			imagensEnviar(imgs);
		}

		//mnuMensgensQuantidade
		private void mnuMensgensQuantidade_TextUpdate(object sender, EventArgs e)
		{
			quantidadeLer();
		}

		private void mnuMensgensQuantidade_Validated(object sender, EventArgs e)
		{
		}

		private void mnuMensgensQuantidade_SelectedIndexChanged(object sender, EventArgs e)
		{
			quantidadeLer();
		}

		private void mnuAreaTransfEnviar_Click(object sender, EventArgs e)
		{
			imagemAreaTransfEnviar();
		}

		/// <summary>
		/// The flag is passed through to AreaTransfImagensObter; Ctrl+V sets it to true.
		/// </summary>
		private void imagemAreaTransfEnviar(bool suprimirMensagemErro = false)
		{
			Cursor.Current = Cursors.WaitCursor;
			Image[] imgs = Atualizacao.Util.AreaTransfImagensObter(suprimirMensagemErro);

			imagensEnviar(imgs);
		}

		/// <summary>
		/// Each image is reduced, encoded as base64 PNG and sent as a separate message. Both the
		/// original and the reduced image are disposed, so callers must not reuse the array's
		/// images. A null array sends nothing.
		/// </summary>
		private void imagensEnviar(Image[] Imagens)
		{
			Cursor.Current = Cursors.WaitCursor;

			if (Imagens != null)
			{
				foreach (Image img in Imagens)
				{
					Image img2 = Atualizacao.Util.ImagemResolucaoReduzir(img);
					string base64 = Atualizacao.Desenho.ImagemParaBase64Png(img2);
					mensagemEnviar(base64);
					img2.Dispose();
					img.Dispose();
				}
			}
		}

		private void txtMensagem_KeyDown(object sender, KeyEventArgs e)
		{
			// The key is not marked handled, so the text box still performs its normal paste.
			if (e.Control && e.KeyCode == Keys.V)
				imagemAreaTransfEnviar(true);
		}

		/// <summary>
		/// Any dropped file is accepted here; DragDrop passes the file list to ImagensObter.
		/// </summary>
		private void txtMensagem_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
			else e.Effect = DragDropEffects.None;
		}

		private void txtMensagem_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

				Image[] imgs = Atualizacao.Util.ImagensObter(files, false);
				imagensEnviar(imgs);
			}
		}

		private void grdMensagens_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void grdMensagens_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void grdMensagens_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void grdMensagens_KeyDown(object sender, KeyEventArgs e)
		{
			// Stops Enter from moving the grid's current cell down a row.
			if (e.KeyCode == Keys.Return)
				e.SuppressKeyPress = true;
		}

		//btnAudio
		private void btnAudio_Click(object sender, EventArgs e)
		{
			string gravandoStr = "Gravando...";

			if (btnAudio.Text != gravandoStr)
			{
				Audio.GravacaoIniciar();
				btnAudio.Text = gravandoStr;
			}
			else
			{
				Audio.GravacaoParar();
				btnAudio.Text = "&Gravar áudio";
				if (Atualizacao.Util.MensagemExibir("Deseja enviar o áudio?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, null) == DialogResult.Yes)
				{
					Cursor.Current = Cursors.WaitCursor;
					btnAudio.Text = "Enviando...";
					Audio.WaveParaMP3(16);
					string base64 = Audio.MP3ParaBase64();
					mensagemEnviar(base64);
				}
				// The label is restored whether or not the user chose to send.
				btnAudio.Text = "&Gravar áudio";

			}
		}

		/// <summary>
		/// Recording and playback are both stopped so neither outlives the window.
		/// </summary>
		private void frmMensagem_FormClosing(object sender, FormClosingEventArgs e)
		{
			Audio.GravacaoParar();
			Audio.MP3Parar();
		}

		/// <summary>
		/// Parses the combo's first word, so "100 últimas" gives 100. Unparsable text or 0 falls
		/// back to 10. The new value is used from the next tick.
		/// </summary>
		private void quantidadeLer()
		{
			var linhas = mnuMensagensQuantidade.Text.Split(' ');
			int quantidade = 0;
			if (!int.TryParse(linhas[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out quantidade) || quantidade == 0) quantidade = 10;

			_mensagensQuantidade = quantidade;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. AcceptButton makes Enter trigger btnEnviar. The hidden idMensagem and
		/// nmUsuario columns stay readable by code, and the column DataPropertyName values must
		/// match the bound item's property names.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnEnviar = new Ideal.Controle.Utilidades.Botao();
			this.mnuEnviar = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuTelaEnviar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuImagemEnviar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAreaTransfEnviar = new System.Windows.Forms.ToolStripMenuItem();
			this.tmrAtualizacao = new System.Windows.Forms.Timer(this.components);
			this.pnlUsuario = new System.Windows.Forms.Panel();
			this.picUsuario = new Ideal.Controle.Utilidades.Imagem();
			this.mnuUsuario = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuRedimensionar = new System.Windows.Forms.ToolStripMenuItem();
			this.lblUsuarioInfo = new Ideal.Controle.Utilidades.Rotulo();
			this.pnlMensagens = new System.Windows.Forms.Panel();
			this.lblMensagens = new Ideal.Controle.Utilidades.Rotulo();
			this.rotulo1 = new Ideal.Controle.Utilidades.Rotulo();
			this.lblMensagem = new Ideal.Controle.Utilidades.Rotulo();
			this.txtMensagem = new Ideal.Controle.Utilidades.CaixaTexto();
			this.grdMensagens = new Ideal.Controle.Utilidades.Grade();
			this.colidMensagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.coldhMensagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colnmUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPreview = new System.Windows.Forms.DataGridViewImageColumn();
			this.coldeMensagem = new System.Windows.Forms.DataGridViewLinkColumn();
			this.mnuMensagens = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuMensagensQuantidade = new System.Windows.Forms.ToolStripComboBox();
			this.tipGeral = new System.Windows.Forms.ToolTip(this.components);
			this.btnAudio = new Ideal.Controle.Utilidades.Botao();
			this.mnuEnviar.SuspendLayout();
			this.pnlUsuario.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUsuario)).BeginInit();
			this.mnuUsuario.SuspendLayout();
			this.pnlMensagens.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMensagens)).BeginInit();
			this.mnuMensagens.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEnviar
			// 
			this.btnEnviar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnEnviar.ContextMenuStrip = this.mnuEnviar;
			this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEnviar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.btnEnviar.Location = new System.Drawing.Point(592, 360);
			this.btnEnviar.Name = "btnEnviar";
			this.btnEnviar.Size = new System.Drawing.Size(88, 28);
			this.btnEnviar.TabIndex = 2;
			this.btnEnviar.Text = "&Enviar";
			this.btnEnviar.UseVisualStyleBackColor = true;
			this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
			// 
			// mnuEnviar
			// 
			this.mnuEnviar.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mnuEnviar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTelaEnviar,
            this.mnuImagemEnviar,
            this.mnuAreaTransfEnviar});
			this.mnuEnviar.Name = "mnuUsuario";
			this.mnuEnviar.Size = new System.Drawing.Size(247, 70);
			// 
			// mnuTelaEnviar
			// 
			this.mnuTelaEnviar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mnuTelaEnviar.Name = "mnuTelaEnviar";
			this.mnuTelaEnviar.Size = new System.Drawing.Size(246, 22);
			this.mnuTelaEnviar.Text = "Enviar &captura de tela";
			this.mnuTelaEnviar.Click += new System.EventHandler(this.mnuTelaEnviar_Click);
			// 
			// mnuImagemEnviar
			// 
			this.mnuImagemEnviar.Name = "mnuImagemEnviar";
			this.mnuImagemEnviar.Size = new System.Drawing.Size(246, 22);
			this.mnuImagemEnviar.Text = "Enviar &arquivo de imagem";
			this.mnuImagemEnviar.Click += new System.EventHandler(this.mnuImagemEnviar_Click);
			// 
			// mnuAreaTransfEnviar
			// 
			this.mnuAreaTransfEnviar.Name = "mnuAreaTransfEnviar";
			this.mnuAreaTransfEnviar.Size = new System.Drawing.Size(246, 22);
			this.mnuAreaTransfEnviar.Text = "Enviar imagem da área de &transf.";
			this.mnuAreaTransfEnviar.Click += new System.EventHandler(this.mnuAreaTransfEnviar_Click);
			// 
			// tmrAtualizacao
			// 
			this.tmrAtualizacao.Interval = 3000;
			this.tmrAtualizacao.Tick += new System.EventHandler(this.tmrAtualizacao_Tick);
			// 
			// pnlUsuario
			// 
			this.pnlUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlUsuario.Controls.Add(this.picUsuario);
			this.pnlUsuario.Controls.Add(this.lblUsuarioInfo);
			this.pnlUsuario.Location = new System.Drawing.Point(4, 328);
			this.pnlUsuario.Name = "pnlUsuario";
			this.pnlUsuario.Size = new System.Drawing.Size(240, 60);
			this.pnlUsuario.TabIndex = 1;
			// 
			// picUsuario
			// 
			this.picUsuario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picUsuario.ContextMenuStrip = this.mnuUsuario;
			this.picUsuario.Location = new System.Drawing.Point(0, 0);
			this.picUsuario.Name = "picUsuario";
			this.picUsuario.Size = new System.Drawing.Size(80, 60);
			this.picUsuario.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picUsuario.TabIndex = 6;
			this.picUsuario.TabStop = false;
			this.picUsuario.DoubleClick += new System.EventHandler(this.picUsuario_DoubleClick);
			// 
			// mnuUsuario
			// 
			this.mnuUsuario.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mnuUsuario.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRedimensionar});
			this.mnuUsuario.Name = "mnuUsuario";
			this.mnuUsuario.Size = new System.Drawing.Size(158, 26);
			// 
			// mnuRedimensionar
			// 
			this.mnuRedimensionar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mnuRedimensionar.Name = "mnuRedimensionar";
			this.mnuRedimensionar.Size = new System.Drawing.Size(157, 22);
			this.mnuRedimensionar.Text = "&Redimensionar";
			this.mnuRedimensionar.Click += new System.EventHandler(this.mnuRedimensionar_Click);
			// 
			// lblUsuarioInfo
			// 
			this.lblUsuarioInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblUsuarioInfo.AutoSize = true;
			this.lblUsuarioInfo.BackColor = System.Drawing.Color.Transparent;
			this.lblUsuarioInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUsuarioInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.lblUsuarioInfo.Location = new System.Drawing.Point(88, 8);
			this.lblUsuarioInfo.Name = "lblUsuarioInfo";
			this.lblUsuarioInfo.Size = new System.Drawing.Size(43, 13);
			this.lblUsuarioInfo.TabIndex = 0;
			this.lblUsuarioInfo.Text = "Usuário";
			// 
			// pnlMensagens
			// 
			this.pnlMensagens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMensagens.Controls.Add(this.lblMensagens);
			this.pnlMensagens.Controls.Add(this.rotulo1);
			this.pnlMensagens.Controls.Add(this.lblMensagem);
			this.pnlMensagens.Controls.Add(this.txtMensagem);
			this.pnlMensagens.Controls.Add(this.grdMensagens);
			this.pnlMensagens.Location = new System.Drawing.Point(4, 4);
			this.pnlMensagens.Name = "pnlMensagens";
			this.pnlMensagens.Size = new System.Drawing.Size(675, 320);
			this.pnlMensagens.TabIndex = 0;
			// 
			// lblMensagens
			// 
			this.lblMensagens.AutoSize = true;
			this.lblMensagens.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.lblMensagens.Location = new System.Drawing.Point(0, 0);
			this.lblMensagens.Name = "lblMensagens";
			this.lblMensagens.Size = new System.Drawing.Size(106, 13);
			this.lblMensagens.TabIndex = 0;
			this.lblMensagens.Text = "Mensagens trocadas";
			// 
			// rotulo1
			// 
			this.rotulo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.rotulo1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rotulo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.rotulo1.Location = new System.Drawing.Point(292, 264);
			this.rotulo1.Name = "rotulo1";
			this.rotulo1.Size = new System.Drawing.Size(380, 11);
			this.rotulo1.TabIndex = 4;
			this.rotulo1.Text = "Pressione Ctrl+Enter para quebrar linha. Windows+. para enviar emoji.";
			this.rotulo1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMensagem
			// 
			this.lblMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblMensagem.AutoSize = true;
			this.lblMensagem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.lblMensagem.Location = new System.Drawing.Point(0, 260);
			this.lblMensagem.Name = "lblMensagem";
			this.lblMensagem.Size = new System.Drawing.Size(100, 13);
			this.lblMensagem.TabIndex = 2;
			this.lblMensagem.Text = "Mensagem a enviar";
			// 
			// txtMensagem
			// 
			this.txtMensagem.AllowDrop = true;
			this.txtMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMensagem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.txtMensagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMensagem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMensagem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtMensagem.Location = new System.Drawing.Point(0, 276);
			this.txtMensagem.MaxLength = 2000;
			this.txtMensagem.Multiline = true;
			this.txtMensagem.Name = "txtMensagem";
			this.txtMensagem.Size = new System.Drawing.Size(675, 44);
			this.txtMensagem.TabIndex = 3;
			this.txtMensagem.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtMensagem_DragDrop);
			this.txtMensagem.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtMensagem_DragEnter);
			this.txtMensagem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMensagem_KeyDown);
			// 
			// grdMensagens
			// 
			this.grdMensagens.AllowUserToAddRows = false;
			this.grdMensagens.AllowUserToDeleteRows = false;
			this.grdMensagens.AllowUserToResizeRows = false;
			this.grdMensagens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdMensagens.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.grdMensagens.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.grdMensagens.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grdMensagens.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdMensagens.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grdMensagens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdMensagens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colidMensagem,
            this.coldhMensagem,
            this.colnmUsuario,
            this.colPreview,
            this.coldeMensagem});
			this.grdMensagens.ContextMenuStrip = this.mnuMensagens;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdMensagens.DefaultCellStyle = dataGridViewCellStyle2;
			this.grdMensagens.EnableHeadersVisualStyles = false;
			this.grdMensagens.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
			this.grdMensagens.Location = new System.Drawing.Point(0, 16);
			this.grdMensagens.Name = "grdMensagens";
			this.grdMensagens.ReadOnly = true;
			this.grdMensagens.RowHeadersVisible = false;
			this.grdMensagens.RowHeadersWidth = 51;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdMensagens.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.grdMensagens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grdMensagens.Size = new System.Drawing.Size(675, 240);
			this.grdMensagens.TabIndex = 1;
			this.grdMensagens.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMensagens_CellClick);
			this.grdMensagens.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMensagens_CellContentClick);
			this.grdMensagens.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMensagens_CellContentDoubleClick);
			this.grdMensagens.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMensagens_CellDoubleClick);
			this.grdMensagens.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdMensagens_CellFormatting);
			this.grdMensagens.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdMensagens_DataError);
			this.grdMensagens.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMensagens_KeyDown);
			// 
			// colidMensagem
			// 
			this.colidMensagem.DataPropertyName = "idMensagem";
			this.colidMensagem.HeaderText = "Id";
			this.colidMensagem.MinimumWidth = 6;
			this.colidMensagem.Name = "colidMensagem";
			this.colidMensagem.ReadOnly = true;
			this.colidMensagem.Visible = false;
			this.colidMensagem.Width = 125;
			// 
			// coldhMensagem
			// 
			this.coldhMensagem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.coldhMensagem.DataPropertyName = "dhMensagem";
			dataGridViewCellStyle4.Format = "dd/MM HH:mm";
			this.coldhMensagem.DefaultCellStyle = dataGridViewCellStyle4;
			this.coldhMensagem.HeaderText = "Momento";
			this.coldhMensagem.MinimumWidth = 6;
			this.coldhMensagem.Name = "coldhMensagem";
			this.coldhMensagem.ReadOnly = true;
			this.coldhMensagem.Width = 75;
			// 
			// colnmUsuario
			// 
			this.colnmUsuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colnmUsuario.DataPropertyName = "nmUsuario";
			this.colnmUsuario.HeaderText = "Usuário";
			this.colnmUsuario.MinimumWidth = 6;
			this.colnmUsuario.Name = "colnmUsuario";
			this.colnmUsuario.ReadOnly = true;
			this.colnmUsuario.Visible = false;
			// 
			// colPreview
			// 
			this.colPreview.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.colPreview.DataPropertyName = "deMensagemImagemBytes";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colPreview.DefaultCellStyle = dataGridViewCellStyle5;
			this.colPreview.HeaderText = "   ";
			this.colPreview.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.colPreview.MinimumWidth = 6;
			this.colPreview.Name = "colPreview";
			this.colPreview.ReadOnly = true;
			this.colPreview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colPreview.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colPreview.Width = 40;
			// 
			// coldeMensagem
			// 
			this.coldeMensagem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.coldeMensagem.DataPropertyName = "deMensagem";
			this.coldeMensagem.HeaderText = "Mensagem";
			this.coldeMensagem.MinimumWidth = 6;
			this.coldeMensagem.Name = "coldeMensagem";
			this.coldeMensagem.ReadOnly = true;
			this.coldeMensagem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.coldeMensagem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// mnuMensagens
			// 
			this.mnuMensagens.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mnuMensagens.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMensagensQuantidade});
			this.mnuMensagens.Name = "mnuUsuario";
			this.mnuMensagens.Size = new System.Drawing.Size(255, 31);
			// 
			// mnuMensagensQuantidade
			// 
			this.mnuMensagensQuantidade.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mnuMensagensQuantidade.Items.AddRange(new object[] {
            "10 últimas",
            "100 últimas"});
			this.mnuMensagensQuantidade.Name = "mnuMensgensQuantidade";
			this.mnuMensagensQuantidade.Size = new System.Drawing.Size(194, 23);
			this.mnuMensagensQuantidade.Text = "10 últimas";
			this.mnuMensagensQuantidade.SelectedIndexChanged += new System.EventHandler(this.mnuMensgensQuantidade_SelectedIndexChanged);
			this.mnuMensagensQuantidade.TextUpdate += new System.EventHandler(this.mnuMensgensQuantidade_TextUpdate);
			this.mnuMensagensQuantidade.Validated += new System.EventHandler(this.mnuMensgensQuantidade_Validated);
			// 
			// btnAudio
			// 
			this.btnAudio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnAudio.ContextMenuStrip = this.mnuEnviar;
			this.btnAudio.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.btnAudio.Location = new System.Drawing.Point(500, 360);
			this.btnAudio.Name = "btnAudio";
			this.btnAudio.Size = new System.Drawing.Size(88, 28);
			this.btnAudio.TabIndex = 3;
			this.btnAudio.Text = "&Gravar áudio";
			this.btnAudio.UseVisualStyleBackColor = true;
			this.btnAudio.Click += new System.EventHandler(this.btnAudio_Click);
			// 
			// frmMensagem
			// 
			this.AcceptButton = this.btnEnviar;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(684, 393);
			this.Controls.Add(this.btnAudio);
			this.Controls.Add(this.pnlMensagens);
			this.Controls.Add(this.pnlUsuario);
			this.Controls.Add(this.btnEnviar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.MinimumSize = new System.Drawing.Size(698, 429);
			this.Name = "frmMensagem";
			this.Text = "Mensagem";
			this.AtivouPrimeiraVez += new System.EventHandler(this.frmMensagem_AtivouPrimeiraVez);
			this.Activated += new System.EventHandler(this.frmMensagem_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMensagem_FormClosing);
			this.Load += new System.EventHandler(this.frmMensagem_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMensagem_KeyDown);
			this.mnuEnviar.ResumeLayout(false);
			this.pnlUsuario.ResumeLayout(false);
			this.pnlUsuario.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUsuario)).EndInit();
			this.mnuUsuario.ResumeLayout(false);
			this.pnlMensagens.ResumeLayout(false);
			this.pnlMensagens.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMensagens)).EndInit();
			this.mnuMensagens.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
