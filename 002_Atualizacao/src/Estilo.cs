/*
 * Applies a dark theme to a Windows Forms control tree. TemaEscuroDefinir sets the shared static
 * palette colors on a control according to its type. It adds Paint handlers that draw grey text
 * for disabled controls and draw borders on the parent for combo and text boxes, then recurses
 * into the children. A TabControl is wrapped in a panel and given rebuilt header buttons, edge
 * strips and scroll buttons, driven by its add, remove and selection events. ComboBox and TextBox
 * controls need a parent when themed, because the parent paints their border.
 */
using CommonMark;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Interop;
using File = System.IO.File;
using RichTextBox = System.Windows.Forms.RichTextBox;
using System.Net.NetworkInformation;
using Atualizacao.Properties;

namespace Atualizacao
{
    public class Estilo
    {
        /// <summary>
        /// Win32 edit-control message that sets the formatting rectangle, the area inside the box
        /// where text is laid out.
        /// </summary>
        private const int EM_SETRECT = 0xB3;

        /// <summary>
        /// SendMessage import whose lParam is passed by reference, so the native side reads the
        /// RetanguloObjeto fields as a RECT.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        static extern int SendMessageRefRect(IntPtr hWnd, uint msg, int wParam, ref RetanguloObjeto rect);

        /// <summary>
        /// Field order Left, Top, Right, Bottom matches the Win32 RECT layout. Right and Bottom are
        /// edge coordinates, not a width and height.
        /// </summary>
        private struct RetanguloObjeto
        {
            public readonly int Left;
            public readonly int Top;
            public readonly int Right;
            public readonly int Bottom;

            private RetanguloObjeto(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
            }

            /// <summary>
            /// Converts a Rectangle's position and size to edges. For example, Rectangle(3, 3, 94,
            /// 17) becomes Left 3, Top 3, Right 97, Bottom 20.
            /// </summary>
            public RetanguloObjeto(Rectangle r) : this(r.Left, r.Top, r.Right, r.Bottom)
            {
            }
        }

        /// <summary>
        /// Insets the text area of the box by the padding. With Padding(3) on a 100x23 client area,
        /// the rectangle is (3, 3, 94, 17). EM_SETRECT is honored only by multiline edit controls,
        /// which is why TemaEscuroDefinir turns single-line boxes multiline.
        /// </summary>
        private static void caixaTextoMargemDefinir(TextBox Caixa, Padding Magem)
        {
            Rectangle rect = new Rectangle(Magem.Left, Magem.Top, Caixa.ClientSize.Width - Magem.Left - Magem.Right, Caixa.ClientSize.Height - Magem.Top - Magem.Bottom);
            RetanguloObjeto rectO = new RetanguloObjeto(rect);
            SendMessageRefRect(Caixa.Handle, EM_SETRECT, 0, ref rectO);
        }

        /// <summary>
        /// Draws a one-pixel outline just outside the control, in the parent's coordinates. A
        /// control at (10,10) sized 100x20 gives Rectangle(9, 9, 101, 21). DrawRectangle then
        /// covers columns 9 and 110 and rows 9 and 30, one pixel beyond the control's own pixels on
        /// every side.
        /// </summary>
        private static void bordaDesenhar(Graphics Grafico, Control Caixa, Color Cor, int Variacao = 1)
        {
            using (Pen penoFundo = new Pen(Cor))
            Grafico.DrawRectangle(penoFundo, new Rectangle(Caixa.Location.X - Variacao, Caixa.Location.Y - Variacao, Caixa.Width + Variacao, Caixa.Height + Variacao));
        }

        /// <summary>
        /// Redraws the control's text in the disabled grey. The offsets shift the text right and
        /// down and shrink the box by the same amount, which skips a check glyph or a group frame.
        /// </summary>
        private static void textoEscrever(Graphics Grafico, Control Controle, int CompensacaoX = 0, int CompensacaoY = 0)
        {
            TextRenderer.DrawText(Grafico, Controle.Text, Controle.Font, new Rectangle(Controle.ClientRectangle.X + CompensacaoX, Controle.ClientRectangle.Y + CompensacaoY, Controle.ClientRectangle.Width - CompensacaoX, Controle.ClientRectangle.Height - CompensacaoY), TextoDesativadoCor);
        }
        /// <summary>
        /// Renderer whose empty border override leaves the ToolStrip's border undrawn, while
        /// everything else is drawn as by ToolStripSystemRenderer.
        /// </summary>
        public class barraDesenhista : ToolStripSystemRenderer
        {
            // solução https://stackoverflow.com/questions/51785430/disable-toolstrip-menu-border-in-c-sharp
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                //VAZIO
            }
        }

        /// <summary>
        /// Shared palette read by every theming method. The fields are public and writable, so a
        /// change affects controls themed afterwards, not ones already themed.
        /// </summary>
        public static Color ControleFundoCor = Color.FromArgb(45, 45, 48);
        public static Color TextoCor = Color.FromArgb(241, 241, 241);
        public static Color TextoCorNitido = Color.FromArgb(255, 255, 255);
        public static Color TextoDesativadoCor = Color.FromArgb(153, 153, 153);
        public static Color CaixaBordaCor = Color.FromArgb(67, 67, 70);
        public static Color CaixaFundoCor = Color.FromArgb(51, 51, 55);
        public static Color CaixaEscuraFundoCor = Color.FromArgb(30, 30, 30);
        public static Color BotaoBorda = Color.FromArgb(84, 84, 92);
        public static Color SelecionadoCor = Color.FromArgb(80, 80, 80);
        public static Color CabecalhoSelecionadoCor = Color.FromArgb(0, 122, 204);
        public static Color LinkCor = Color.FromArgb(138, 180, 248);
        public static Color LinkVisitadoCor = Color.FromArgb(59, 132, 235);
        public static Color ProgressoCor = Color.FromArgb(6, 176, 37);
        public static Color TextoDestaqueCor = Color.FromArgb(118, 201, 149);
        public static Color TextoDestaque2Cor = Color.FromArgb(201, 201, 149);
        public static Color TextoErroCor = Color.FromArgb(242, 139, 130);

        /// <summary>
        /// Swaps in fixed 16x16 icons for items with known names and leaves other items' images
        /// alone. It recurses through drop-down items so that nested menu entries are matched too.
        /// </summary>
        private static void barraMenuItemTemaDefinir(ToolStripItem item)
        {
            if (item.Name == "btnSalvar" || item.Name == "mnuSalvar") item.Image = Properties.Resources.Save_16x;
            else if (item.Name == "btnAbrir" || item.Name == "mnuAbrir") item.Image = Properties.Resources.OpenFolder_16x;
            else if (item.Name == "btnNovo" || item.Name == "mnuNovo") item.Image = Properties.Resources.AddTextFile_16x;
            else if (item.Name == "btnExecutar" || item.Name == "mnuExecutar" || item.Name == "btnVisualizar" || item.Name == "mnuVisualizar") item.Image = Properties.Resources.Run_16x;
            else if (item.Name == "btnSair" || item.Name == "mnuSair") item.Image = Properties.Resources.Close_16x;

            if (item is ToolStripMenuItem)
            {
                var itens = (item as ToolStripMenuItem).DropDownItems;
                foreach (ToolStripItem subitem in itens) barraMenuItemTemaDefinir(subitem);
            }
        }

        /// <summary>
        /// Works as a check because TemaEscuroDefinir sets a form's BackColor to exactly
        /// ControleFundoCor.
        /// </summary>
        public static System.Boolean TemaEscuroAplicado(Form Formulario)
        {
            return Formulario.BackColor == ControleFundoCor;
        }

        /// <summary>
        /// Theme of a WPF host; kept apart so that WPF is only loaded when such a control exists.
        /// </summary>
        private static void elementoHospedeiroTemaDefinir(Control Controle)
        {
            // The cast is only reached from TemaEscuroDefinir after the type's full name has
            // matched ElementHost.
            System.Windows.Forms.Integration.ElementHost ehost = Controle as System.Windows.Forms.Integration.ElementHost;
            if (ehost.Child is System.Windows.Controls.TextBox)
            {
                var eBox = ehost.Child as System.Windows.Controls.TextBox;
                // A wrapping (multiline) WPF text box gets the darker box background and a
                // single-line one the normal box background, as WinForms text boxes do below.
                if (eBox.TextWrapping == System.Windows.TextWrapping.Wrap) eBox.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(CaixaEscuraFundoCor.A, CaixaEscuraFundoCor.R, CaixaEscuraFundoCor.G, CaixaEscuraFundoCor.B));
                else eBox.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(CaixaFundoCor.A, CaixaFundoCor.R, CaixaFundoCor.G, CaixaFundoCor.B));
                eBox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(TextoCorNitido.A, TextoCorNitido.R, TextoCorNitido.G, TextoCorNitido.B));
            }
        }

        /// <summary>
        /// Themes one control, then itself and every descendant through the recursive call at the
        /// end. ControlesEstender and ControlesExtensaoIgnorar decide whether grids and text boxes
        /// get their extension objects. They are passed down the recursion, but the icon initials
        /// are not.
        /// </summary>
        public static void TemaEscuroDefinir(Control Controle, Boolean ControlesEstender = true, String[] ControlesExtensaoIgnorar = null, String IconeSiglaAdicionar = null)
        {
            // Enables double buffering on every control visited, including header buttons and
            // scroll buttons created below.
            Util.ControleBufferDuploDefinir(Controle);

            // The icon initials are applied only when the control is a Form; the cast assumes this
            // whenever text is supplied.
            if (!String.IsNullOrWhiteSpace(IconeSiglaAdicionar)) (Controle as Form).Icon = Desenho.IconeSiglaAdicionar((Controle as Form).Icon, IconeSiglaAdicionar);

            // Labels, link labels and picture boxes keep their own BackColor.
            if (!(Controle is Label || Controle is LinkLabel || Controle is PictureBox)) Controle.BackColor = ControleFundoCor;
            // LinkLabel derives from Label, so both are skipped here. Labels get their color in
            // the Label branch below, and link labels through their link colors.
            if (!(Controle is PictureBox || Controle is Label)) Controle.ForeColor = Estilo.TextoCor;
            // Bumps 8-point fonts to 8.25 and keeps family and style; other sizes are left
            // unchanged.
            if (Controle.Font.Size == 8) Controle.Font = new Font(Controle.Font.FontFamily, 8.25f, Controle.Font.Style);

            if (Controle is TreeView) Controle.BackColor = CaixaEscuraFundoCor;

            else if (Controle is LinkLabel)
            {
                LinkLabel link = Controle as LinkLabel;
                link.VisitedLinkColor = LinkVisitadoCor;
                link.LinkColor = LinkCor;
                link.ActiveLinkColor = LinkVisitadoCor;
            }

            else if (Controle is ToolStrip)
            {
                ToolStrip barra = Controle as ToolStrip;
                barra.Renderer = new barraDesenhista();
                foreach (ToolStripItem item in barra.Items)
                {
                    barraMenuItemTemaDefinir(item);
                }
            }

            else if (Controle is TabControl)
            {
                // When set to true, the filler strips are drawn red and the header filler blue so
                // they can be seen.
                bool depuracao = false; //hacking
                TabControl tab = Controle as TabControl;
                // The panel takes over the tab's place, size, anchoring and docking in the parent.
                // The tab then moves inside it at (0,0), so the tab's Location used below is
                // always the origin.
                Panel container = new Panel
                {
                    Location = tab.Location,
                    Size = tab.Size,
                    Parent = tab.Parent,
                    Anchor = tab.Anchor,
                    Dock = tab.Dock
                };
                Util.ControleBufferDuploDefinir(container);
                List<Control> controlesLista = new List<Control> { container };
                tab.Left = 0; tab.Top = 0;
                tab.Parent = container;
                // Adds three 4-pixel strips over the tab's left, right and bottom edges, starting
                // below the header row. The row height comes from the value DpiEscalaObter returns
                // for 100: 100 gives 20, 125 gives 24, 150 gives 28, and any other value gives 30.
                Action oc = () => //hacking
                 {
                     var avanco = 20;
                     switch (Util.DpiEscalaObter(100))
                     {
                         case 100: avanco = 20; break;
                         case 125: avanco = 24; break;
                         case 150: avanco = 28; break;
                         default: avanco = 30; break;
                     }
                     Color corFundo = depuracao ? Color.Red : ControleFundoCor;
                     var esquerdo = new Panel { BackColor = corFundo };
                     esquerdo.Location = new Point(tab.Location.X, tab.Location.Y + avanco);
                     esquerdo.Size = new Size(4, tab.Height - avanco);
                     esquerdo.Parent = container;
                     esquerdo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                     esquerdo.BringToFront();
                     controlesLista.Add(esquerdo);

                     var direito = new Panel { BackColor = corFundo };
                     direito.Location = new Point(tab.Location.X + tab.Width - 4 /*exceção*/, tab.Location.Y + avanco);
                     direito.Size = new Size(4, tab.Height - avanco);
                     direito.Parent = container;
                     direito.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                     direito.BringToFront();
                     controlesLista.Add(direito);

                     var baixo = new Panel { BackColor = corFundo };
                     baixo.Location = new Point(tab.Location.X, tab.Location.Y + tab.Size.Height - 4 /*exceção*/);
                     baixo.Size = new Size(tab.Width, 4);
                     baixo.Parent = container;
                     baixo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                     baixo.BringToFront();
                     controlesLista.Add(baixo);
                 };
                oc();
                // Vertical offset for the scroll buttons, scaled from 4 by DpiEscalaObter.
                int bordasAjuste = Util.DpiEscalaObter(4);
                // Colors the selected page's header blue and all others as plain boxes. It relies
                // on each page's Tag holding its header button, which tabCabecalhoCriar sets.
                Action abaSelecionadaDestacar = () =>
                {
                    TabPage selecionada = tab.SelectedTab;
                    foreach (TabPage aba in tab.TabPages)
                    {
                        Button botao = (Button)aba.Tag;
                        if (aba.Tag == selecionada.Tag) botao.BackColor = CabecalhoSelecionadoCor;
                        else botao.BackColor = CaixaFundoCor;
                    }
                };
                EventHandler redimensionar = null;
                // Builds one flat button per page in the strip above the tab, followed by a filler
                // panel and, when the headers overflow, "-" and "+" scroll buttons. Each page and
                // its button point at each other through their Tags.
                Action tabCabecalhoCriar = () =>
                {
                    // Each rebuild first removes and disposes this TabControl's filler panel and
                    // header buttons, so calling it again after an add or remove never leaves
                    // stale headers. The filler is found by its Tag holding the TabControl itself.
                    Panel panel = container.Controls.OfType<Panel>().FirstOrDefault(ite => ite.Tag == tab);
                    if (panel != null) container.Controls.Remove(panel);
                    panel?.Dispose();
                    // The loop runs while any button still points at a page of this TabControl,
                    // or at a page already removed from it, but it removes the first button in
                    // the container, not the matching one. A "-" or "+" scroll button can
                    // therefore be removed too; botaoAnteriorPosteriorCriar recreates both when
                    // they are needed.
                    while (container.Controls.OfType<Button>().FirstOrDefault(ite =>
                    {
                        TabPage aba = ite.Tag as TabPage;
                        return aba != null && (aba.Parent == tab || aba.Parent == null);
                    }) != null)
                    {
                        Button botaoComplementar = container.Controls.OfType<Button>().First();
                        container.Controls.Remove(botaoComplementar);
                        botaoComplementar.Dispose();
                    }
                    int posicaoX = tab.Location.X;
                    // Header height is 23 scaled by DpiEscalaObter. Widths are the measured text
                    // width plus 10.
                    int itemAltura = Util.DpiEscalaObter(23);
                    foreach (TabPage aba in tab.TabPages)
                    {
                        int itemLargura = TextRenderer.MeasureText(aba.Text, aba.Font).Width + 10;
                        var abaBotao = new Button
                        {
                            Text = aba.Text,
                            TextAlign = ContentAlignment.TopCenter,
                            Location = new Point(posicaoX, tab.Location.Y),
                            Size = new Size(itemLargura, itemAltura),
                            Parent = container,
                            Tag = aba,
                        };
                        abaBotao.BringToFront();
                        controlesLista.Add(abaBotao);
                        // The page's Tag now holds its button and the button's Tag holds the page.
                        // Click handling, highlighting and the scroll buttons' filtering all
                        // depend on this pair.
                        aba.Tag = abaBotao;
                        // Header buttons are added to the container, which the outer recursion
                        // does not visit, so they are themed here.
                        TemaEscuroDefinir(abaBotao, ControlesEstender, ControlesExtensaoIgnorar);
                        abaBotao.Click += (sender, e) =>
                        {
                            // The page and its TabControl are read at click time from the Tag, so
                            // the handler follows the page if it moves.
                            TabPage page = (TabPage)abaBotao.Tag;
                            TabControl ctrl = (TabControl)page.Parent;
                            ctrl.SelectedTab = page;
                        };
                        // Neighbouring headers overlap by one pixel so their borders merge. Widths
                        // of 60 and 80 from x=0 put the second header at 59 and leave posicaoX at
                        // 138, then 139 after the increment below.
                        posicaoX += itemLargura - 1; //ponto
                    }
                    posicaoX++; //ponto
                    // Covers the rest of the header row from the last header onward, as wide as
                    // the primary screen. Its Tag is the TabControl so the next rebuild can find
                    // and replace it.
                    var painelComplementar = new Panel
                    {
                        BackColor = depuracao ? Color.Blue : ControleFundoCor,
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                        Location = new Point(posicaoX, tab.Location.Y),
                        Size = new Size(Screen.PrimaryScreen.Bounds.Width, itemAltura),
                        Parent = container,
                        Tag = tab,
                    };
                    painelComplementar.BringToFront();
                    controlesLista.Add(painelComplementar);
                    // If a button with this text already exists it is only raised. Otherwise one
                    // is created, and only when the headers reach past the container's width and
                    // the form is not minimized. The compensacao value places it that far from the
                    // tab's right edge.
                    Action<int, String> botaoAnteriorPosteriorCriar = (compensacao, texto) =>
                    {
                        Button botao = container.Controls.OfType<Button>().FirstOrDefault(ite => ite.Text == texto);
                        if (botao != null) botao.BringToFront();
                        else
                        {
                            if (posicaoX < container.Width || container.FindForm().WindowState == FormWindowState.Minimized) return;
                            Button botaoMudar = new Button { Anchor = AnchorStyles.Top | AnchorStyles.Right };
                            botaoMudar.Text = texto;
                            botaoMudar.Size = new Size(20, itemAltura);
                            botaoMudar.Parent = container;
                            botaoMudar.Top = -bordasAjuste;
                            // With offsets 40 and 20 and a width of 20, "-" and "+" sit side by
                            // side at the right end.
                            botaoMudar.Left = tab.Width - compensacao;
                            botaoMudar.BringToFront();
                            controlesLista.Add(botaoMudar);
                            TemaEscuroDefinir(botaoMudar, ControlesEstender, ControlesExtensaoIgnorar);
                            botaoMudar.Click += (sender, e) =>
                            {
                                Button botaoClicado = (Button)sender;
                                // Only header buttons have a non-null Tag, so the scroll buttons
                                // themselves are excluded. Sorting by Left makes abas[0] the
                                // leftmost header.
                                Button[] abas = container.Controls.OfType<Button>().Where(ite => ite.Tag != null).OrderBy(ite => ite.Left).ToArray();
                                // && binds before ||. "-" stops once the first header is already
                                // at or right of 0, and "+" stops once the filler's left edge is
                                // inside the tab, meaning the last header is visible.
                                if (botaoClicado.Text == "-" && abas[0].Left >= 0 || botaoClicado.Text == "+" && painelComplementar.Left < tab.Width) return;
                                // Each click shifts every header and the filler by 100 pixels,
                                // right for "-" and left for "+".
                                int avanco = texto == "-" ? 100 : -100;
                                foreach (Button item in abas)
                                {
                                    item.Left += avanco;
                                }
                                painelComplementar.Left += avanco;
                            };
                        }
                    };
                    Action botoesAnteriorPosteriorCriar = () =>
                    {
                        botaoAnteriorPosteriorCriar(40, "-");
                        botaoAnteriorPosteriorCriar(20, "+");
                    };
                    botoesAnteriorPosteriorCriar();
                    // Removing the previous rebuild's handler before adding keeps exactly one
                    // Resize subscription. Without it, every header rebuild would stack another
                    // handler on the container.
                    container.Resize -= redimensionar;
                    redimensionar = Resize;
                    container.Resize += redimensionar;
                    // The local function captures this rebuild's scroll-button action, so a
                    // container resize uses the current posicaoX and filler.
                    void Resize(object sender, EventArgs e)
                    {
                        botoesAnteriorPosteriorCriar();
                    }
                    abaSelecionadaDestacar();
                };
                // A newly added page is themed before the headers are rebuilt, so its content
                // matches the rest.
                ControlEventHandler ta = (sender, e) => //hacking
                {
                    TabPage aba = (TabPage)e.Control;
                    TemaEscuroDefinir(aba, ControlesEstender, ControlesExtensaoIgnorar);
                    tabCabecalhoCriar();
                };
                tab.ControlAdded -= ta;
                tab.ControlAdded += ta;
                ControlEventHandler tr = (sender, e) => //hacking
                {
                    // The rebuild after a removal is not run inside the event; it is handed to
                    // Util.AssincronoConclusaoExecutar with 100.
                    Util.AssincronoConclusaoExecutar(() =>
                    {
                        tabCabecalhoCriar();/*ponto*/
                    }, 100);
                };
                tab.ControlRemoved -= tr;
                tab.ControlRemoved += tr;
                EventHandler tp = (sender, e) => //hacking
                {
                    abaSelecionadaDestacar();
                };
                tab.SelectedIndexChanged -= tp;
                tab.SelectedIndexChanged += tp;
                // First build of the headers for the pages already present.
                tabCabecalhoCriar();
            }

            else if (Controle is CheckBox) Controle.Paint += (sender, e) => { if (!Controle.Enabled && Controle.Visible) textoEscrever(e.Graphics, Controle, 16, 1); };

            else if (Controle is DataGridView)
            {
                DataGridView grade = (DataGridView)Controle;
                // A GradeExtensao is attached unless extensions are off or the grid's name is in
                // the ignore list. A null list ignores nothing.
                if (ControlesEstender && ((ControlesExtensaoIgnorar == null || (ControlesExtensaoIgnorar != null && !ControlesExtensaoIgnorar.Contains(grade.Name))))) new GradeExtensao(grade);

                grade.BackgroundColor = ControleFundoCor;
                grade.BorderStyle = BorderStyle.None;
                grade.GridColor = CaixaBordaCor;
                // Turning off header visual styles is what lets the header back and fore colors
                // set below take effect.
                grade.EnableHeadersVisualStyles = false;
                grade.RowHeadersDefaultCellStyle.BackColor = ControleFundoCor;
                grade.RowHeadersDefaultCellStyle.ForeColor = TextoCor;
                grade.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                grade.RowHeadersDefaultCellStyle.SelectionBackColor = SelecionadoCor;
                grade.ColumnHeadersDefaultCellStyle.BackColor = ControleFundoCor;
                grade.ColumnHeadersDefaultCellStyle.ForeColor = TextoCor;
                grade.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                grade.ColumnHeadersDefaultCellStyle.SelectionBackColor = ControleFundoCor;
                // Read-only grids blend with the background; editable ones use the darker box
                // color.
                grade.DefaultCellStyle.BackColor = grade.ReadOnly ? ControleFundoCor : CaixaEscuraFundoCor;
                grade.DefaultCellStyle.ForeColor = TextoCor;
                // Link columns created by data binding get the link colors after binding. Columns
                // already set to LinkCor are skipped.
                grade.DataBindingComplete += (sender, e) =>
                {
                    foreach (DataGridViewLinkColumn col in grade.Columns.OfType<DataGridViewLinkColumn>())
                    {
                        if (col.LinkColor == LinkCor) continue; //hacking
                        col.LinkColor = Estilo.LinkCor;
                        col.ActiveLinkColor = Estilo.LinkVisitadoCor;
                        col.VisitedLinkColor = Estilo.LinkVisitadoCor;
                    }
                };
                grade.Columns.OfType<DataGridViewLinkColumn>().ToList().ForEach(col =>
                {
                    col.ActiveLinkColor = LinkCor;
                    col.LinkColor = LinkCor;
                    col.VisitedLinkColor = LinkVisitadoCor;
                });
                grade.CellFormatting += (sender, e) =>
                {
                    // The cell's effective colors are resolved in order: cell style, row default,
                    // column default, grid default, taking the first non-empty one. The selection
                    // colors are then blended from them with CorMisturar at 0.15, so a selected
                    // cell stays close to its own color.
                    void celulaSelecionadaCorCriar(DataGridViewCell celula)
                    {
                        var fundo = celula.Style.BackColor.IsEmpty ? (celula.OwningRow.DefaultCellStyle.BackColor.IsEmpty ? (celula.OwningColumn.DefaultCellStyle.BackColor.IsEmpty ? grade.DefaultCellStyle.BackColor : celula.OwningColumn.DefaultCellStyle.BackColor) : celula.OwningRow.DefaultCellStyle.BackColor) : celula.Style.BackColor;
                        var texto = celula.Style.ForeColor.IsEmpty ? (celula.OwningRow.DefaultCellStyle.ForeColor.IsEmpty ? (celula.OwningColumn.DefaultCellStyle.ForeColor.IsEmpty ? grade.DefaultCellStyle.ForeColor : celula.OwningColumn.DefaultCellStyle.ForeColor) : celula.OwningRow.DefaultCellStyle.ForeColor) : celula.Style.ForeColor;
                        celula.Style.SelectionBackColor = Desenho.CorMisturar(fundo, Estilo.TextoCor, 0.15f);
                        celula.Style.SelectionForeColor = Desenho.CorMisturar(texto, Estilo.SelecionadoCor, 0.15f);
                    }
                    celulaSelecionadaCorCriar(grade.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                };
            }

            else if (Controle is GroupBox)
            {
                GroupBox grupo = (GroupBox)Controle;
                grupo.FlatStyle = FlatStyle.Flat;
                grupo.Paint += (sender, e) => { if (!grupo.Enabled && grupo.Visible) textoEscrever(e.Graphics, Controle, 6, 0); };
            }

            else if (Controle is Button)
            {
                Button botao = (Button)Controle;
                botao.BackColor = CaixaFundoCor;
                botao.FlatStyle = FlatStyle.Flat;
                botao.FlatAppearance.BorderColor = BotaoBorda;
                botao.Paint += (sender, e) =>
                {
                    if (!botao.Enabled && botao.Visible)
                    {
                        SolidBrush corPincel = new SolidBrush(TextoDesativadoCor);
                        StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                        // Ampersands are stripped because DrawString, unlike button rendering,
                        // does not treat them as mnemonic markers.
                        e.Graphics.DrawString(botao.Text.Replace("&", ""), botao.Font, corPincel, botao.ClientRectangle, format);
                        corPincel.Dispose(); format.Dispose();
                    }
                };
            }

            else if (Controle is Label)
            {
                Label rotulo = Controle as Label;
                // Yellow labels are remapped to the error color and the two pale yellows to the
                // highlight color; all other labels get the normal text color.
                if (Controle.ForeColor == Color.Yellow) Controle.ForeColor = Estilo.TextoErroCor;
                else if (Controle.ForeColor == Color.FromArgb(255, 255, 192) || Controle.ForeColor == Color.FromArgb(255, 255, 128)) Controle.ForeColor = Estilo.TextoDestaqueCor;
                else Controle.ForeColor = TextoCor;
                rotulo.Paint += (sender, e) => { if (!rotulo.Enabled && rotulo.Visible) TextRenderer.DrawText(e.Graphics, rotulo.Text, rotulo.Font, rotulo.ClientRectangle, TextoDesativadoCor); };
            }

            else if (Controle is ComboBox)
            {
                ComboBox combo = (ComboBox)Controle;
                combo.BackColor = CaixaFundoCor;
                combo.FlatStyle = FlatStyle.Popup;
                Control parent = combo.Parent;
                // The border lies one pixel outside the combo box, so it is painted on the
                // parent's surface. This is why the combo box needs a parent when themed.
                parent.Paint += (sender, e) => { if (combo.Visible) bordaDesenhar(e.Graphics, combo, CaixaBordaCor); };
            }

            else if (Controle is ListBox)
            {
                Controle.BackColor = CaixaEscuraFundoCor;
            }

            else if (Controle.GetType().FullName == "System.Windows.Forms.Integration.ElementHost") elementoHospedeiroTemaDefinir(Controle);

            else if (Controle is TextBox)
            {
                TextBox caixa = (TextBox)Controle;
                if (ControlesEstender && ((ControlesExtensaoIgnorar == null || (ControlesExtensaoIgnorar != null && !ControlesExtensaoIgnorar.Contains(caixa.Name))))) new CaixaExtensao(caixa);

                // Pins the current size as the minimum, so the box keeps its height when its
                // border is removed and it becomes multiline.
                caixa.MinimumSize = caixa.Size;
                caixa.BorderStyle = BorderStyle.None;
                caixa.BackColor = CaixaEscuraFundoCor;
                if (caixa.Font.Name == "Consolas" || caixa.Multiline)
                {
                    caixa.BackColor = CaixaEscuraFundoCor;
                    caixa.ForeColor = TextoCorNitido;
                    if (caixa.Font.Name == "Consolas") caixa.TabulacaoEspacoDefinir(4);
                }
                else caixa.BackColor = CaixaFundoCor;
                // Single-line, non-password boxes become multiline so that EM_SETRECT can apply
                // the margin. Suppressing Return keeps them from taking a new line.
                if (!caixa.Multiline && caixa.PasswordChar == 0)
                {
                    caixa.Multiline = true;
                    caixa.KeyDown += (sender, e) =>
                    {
                        if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
                    };
                }
                Control parent = caixa.Parent;
                // Each parent repaint draws the border and reapplies the 3-pixel text margin.
                parent.Paint += (sender, e) => { if (caixa.Visible) { bordaDesenhar(e.Graphics, caixa, CaixaBordaCor); caixaTextoMargemDefinir(caixa, new Padding(3)); } };
            }
            // The children are copied to an array first, because theming a TabControl adds a
            // container panel to its parent's collection while that collection is being walked.
            foreach (Control item in Controle.Controls.OfType<Control>().ToArray()) TemaEscuroDefinir(item, ControlesEstender, ControlesExtensaoIgnorar);
        }
    }
}
