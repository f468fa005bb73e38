/*
 * Opens the program's forms as a user would. Controls are found by name, typed into and clicked,
 * and the results are checked both in the grids and through the business classes (Atividades,
 * Parceiros, Usuarios, Pontos). Users, projects and partners come from the NegocioTestes helpers,
 * and names carry a Guid-based prefix so that rows left by earlier runs or other tests in the
 * shared database do not match. Modal dialogs are answered by a WinForms Timer whose Tick runs
 * inside the dialog's message loop, and mail is checked through ReceptorSMTP.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;
using Ideal.Controle.Windows;
using Xunit;

namespace IdealControle.Testes
{
    /// <summary>
    /// The program's windows as the program joins them, under Xvfb, against the test database.
    /// </summary>
    public class JanelasTestes
    {
        /// <summary>
        /// The search covers all nested children, and Single throws when no control, or more than
        /// one, has the name, so a renamed or duplicated control fails the test here.
        /// </summary>
        private static T controle<T>(Control Janela, string Nome) where T : Control
        {
            return (T)Janela.Controls.Find(Nome, true).Single();
        }

        [Fact]
        public void Entrar_AbreAPrincipalApenasComASenhaCerta()
        {
            // A wrong password gives no main form at all.
            Assert.Null(Program.Entrar("admin", "errada"));
            using (var principal = Program.Entrar("admin", "admin"))
            {
                // Logging in as admin sets both the user id and the process user id to 1.
                Assert.Equal(1, principal.Sistema.UsuarioId);
                Assert.Equal(1, principal.Sistema.UsuarioIdProcesso);
            }
        }

        [Fact]
        public void Principal_ListaOsContatos()
        {
            var contato = NegocioTestes.usuarioCriar("contato");
            using (var principal = Program.Entrar("admin", "admin"))
            {
                principal.Show();
                Assert.Equal("iControle - admin", principal.Text);
                var grade = controle<DataGridView>(principal, "grdContatos");
                var linha = grade.Rows.Cast<DataGridViewRow>().Single(l => (int)l.Cells["colidUsuario"].Value == contato);
                // A contact created just before opening is shown as Online.
                Assert.Equal("Online", linha.Cells["coldeSituacao"].Value);
                // The logged-in user, id 1, is not listed among their own contacts.
                Assert.DoesNotContain(grade.Rows.Cast<DataGridViewRow>(), l => (int)l.Cells["colidUsuario"].Value == 1);
                principal.Close();
            }
        }

        [Fact]
        public void Projetos_ProjetoSalvoApareceNaGrade()
        {
            var nome = "Projeto janela " + Guid.NewGuid().ToString("N");
            using (var projetos = new frmProjetos())
            {
                // The form is shown with no owner for user 1.
                projetos.Show(null, 1);
                controle<TextBox>(projetos, "txtnmProjeto").Text = nome;
                controle<Button>(projetos, "btnSalvar").PerformClick();
                var grade = controle<DataGridView>(projetos, "grdProjetos");
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), l => (string)l.Cells["colnmProjeto"].Value == nome);
                // After saving, the name box is cleared for the next entry.
                Assert.Equal("", controle<TextBox>(projetos, "txtnmProjeto").Text);
                projetos.Close();
            }
        }

        [Fact]
        public void Pontos_ListaOMesEmPares()
        {
            var usuario = NegocioTestes.usuarioCriar("pontos");
            // The server's clock is used, not the local one, so the day matches what the database
            // stores.
            var hoje = Sistema.ServidorDataHora().Date;
            new Pontos().Salvar(null, usuario, hoje.AddHours(8), 1, false, null, false, null);
            // Two punches, at 08:00 and 12:00 on the same day, form the first entry and exit pair
            // of that day.
            new Pontos().Salvar(null, usuario, hoje.AddHours(12), 1, false, null, false, null);
            using (var pontos = new frmPontos())
            {
                pontos.Sistema.UsuarioId = 1;
                pontos.Show(null, usuario);
                var grade = controle<DataGridView>(pontos, "grdPontos");
                // The grid has one row per day of the current month, for example 31 rows in a
                // 31-day month.
                Assert.Equal(DateTime.DaysInMonth(hoje.Year, hoje.Month), grade.Rows.Count);
                // Rows start at day 1, so today's row is at index Day - 1.
                var dia = ((DataTable)grade.DataSource).Rows[hoje.Day - 1];
                Assert.Equal(hoje.AddHours(8), dia["dhEntrada1"]);
                Assert.Equal(hoje.AddHours(12), dia["dhSaida1"]);
                Assert.True(controle<Button>(pontos, "btnIncluir").Enabled);
                pontos.Close();
            }
        }

        private static Tuple<int, int, int> atividadeBase(string prefixo)
        {
            // The project and partner names reuse the prefix with "P" and "C" appended, which
            // keeps them unique to the test.
            return Tuple.Create(NegocioTestes.usuarioCriar(prefixo), NegocioTestes.projetoCriar(prefixo + "P"), NegocioTestes.parceiroCriar(prefixo + "C"));
        }

        [Fact]
        public void Atividades_FiltrosPreenchidosNaAberturaEFiltrados()
        {
            var prefixo = "filtro" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var (usuario, projeto, parceiro) = atividadeBase(prefixo);
            // Item1 of the save result is the new activity id. The two activities differ only in
            // situation code, EXE or BAI.
            var aberta = new Atividades().Salvar(null, usuario, usuario, projeto, "EXE", prefixo + " aberta", "", "", DateTime.Now, null, null, null, null, null, null, parceiro, null, usuario, "", "").Item1;
            var baixada = new Atividades().Salvar(null, usuario, usuario, projeto, "BAI", prefixo + " baixada", "", "", DateTime.Now, null, null, null, null, null, null, parceiro, null, usuario, "", "").Item1;
            using (var atividades = new frmAtividades())
            {
                atividades.Sistema.UsuarioId = usuario;
                atividades.Show(null, usuario);
                var grade = controle<DataGridView>(atividades, "grdAtividades");
                // The ids are sorted so that the comparisons do not depend on the grid's row
                // order.
                Func<int[]> ids = () => grade.Rows.Cast<DataGridViewRow>().Select(l => (int)l.Cells["colidAtividade"].Value).OrderBy(i => i).ToArray();
                Assert.Equal(new[] { "Responsável", "Criador", "Todas" }, controle<ComboBox>(atividades, "cboTipo").Items.Cast<string>());
                // The first project entry has a null id, a blank choice that filters on no
                // project.
                Assert.Equal(DBNull.Value, ((DataRowView)controle<ComboBox>(atividades, "cboidProjeto").Items[0])["idProjeto"]);
                // On opening, only the EXE activity is listed, so the default filter hides the BAI
                // one.
                Assert.Equal(new[] { aberta }, ids());

                // Setting the situation value to 0 lists both activities.
                controle<ComboBox>(atividades, "cboSituacao").SelectedValue = 0;
                controle<Button>(atividades, "btnFiltrar").PerformClick();
                Assert.Equal(new[] { aberta, baixada }, ids());

                controle<TextBox>(atividades, "txtBusca").Text = "baixada";
                controle<ComboBox>(atividades, "cboidProjeto").SelectedValue = projeto;
                controle<Button>(atividades, "btnFiltrar").PerformClick();
                // The text search and the project filter together leave only the activity whose
                // title contains "baixada".
                Assert.Equal(new[] { baixada }, ids());
                atividades.Close();
            }
        }

        [Fact]
        public void Atividade_SalvaEditadaComAnexo()
        {
            var prefixo = "editor" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var (usuario, projeto, parceiro) = atividadeBase(prefixo);
            using (var atividades = new frmAtividades())
            {
                atividades.Sistema.UsuarioId = usuario;
                atividades.Show(null, usuario);
                // AtividadeIncluir opens the editor as a form owned by the list, which is how the
                // test reaches it.
                atividades.AtividadeIncluir();
                var editor = (frmAtividade)atividades.OwnedForms.Single();
                // Validation reports the title first and, once a title is set, the project.
                Assert.Equal("O título da atividade é obrigatório!", editor.ValidacaoMensagemObter());
                controle<TextBox>(editor, "txtnmAtividade").Text = prefixo + " nova";
                Assert.Equal("O projeto da atividade é obrigatório!", editor.ValidacaoMensagemObter());
                controle<ComboBox>(editor, "cboidProjeto").SelectedValue = projeto;
                controle<ComboBox>(editor, "cboidParceiro").SelectedValue = parceiro;
                controle<TextBox>(editor, "txtdeAtividade").Text = "Não imprime";
                controle<Button>(editor, "btnSalvar").PerformClick();

                // After the first save, the editor shows the new id in its id box.
                var id = int.Parse(controle<TextBox>(editor, "txtidAtividade").Text);
                var grade = controle<DataGridView>(atividades, "grdAtividades");
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), l => (int)l.Cells["colidAtividade"].Value == id);
                // The executing user is stored as the opening user, although the editor never set
                // it.
                Assert.Equal(usuario, new Atividades().Obter(id)["idUsuarioExecucao"]);

                controle<TextBox>(editor, "txtInteracao").Text = "Já imprime";
                controle<Button>(editor, "btnSalvar").PerformClick();
                var descricao = (string)new Atividades().Obter(id)["deAtividade"];
                // Each save turns the interaction box into an entry of the form "(...): text",
                // separated from the previous entry by a blank line. The first description is
                // wrapped the same way, so the result reads "(...): Não imprime", a blank line,
                // then "(...): Já imprime".
                Assert.Contains("): Não imprime" + Environment.NewLine + Environment.NewLine + "(", descricao);
                Assert.EndsWith("): Já imprime", descricao);
                Assert.Equal(descricao, controle<TextBox>(editor, "txtdeAtividade").Text);
                // The editor shows the stored description, and the interaction box is emptied
                // after each save.
                Assert.Equal("", controle<TextBox>(editor, "txtInteracao").Text);

                var arquivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), prefixo + ".txt");
                System.IO.File.WriteAllText(arquivo, "conteúdo");
                editor.AnexoAdicionar(arquivo);
                var anexos = controle<ListBox>(editor, "lstAnexos");
                // The attachment list shows only the file name, not the full temp path.
                Assert.Equal(new[] { prefixo + ".txt" }, anexos.Items.Cast<string>());
                // AnexoGravar writes the stored attachment to a file and returns its path, and the
                // content read back matches what was added.
                Assert.Equal("conteúdo", System.IO.File.ReadAllText(editor.AnexoGravar(prefixo + ".txt")));
                anexos.SelectedIndex = 0;
                controle<Button>(editor, "btnAnexoRemover").PerformClick();
                // Removing the selected entry leaves the list empty.
                Assert.Empty(anexos.Items);
                editor.Close();
                atividades.Close();
            }
        }

        [Fact]
        public void Atividades_ImpressoesAbremORelatorio()
        {
            var prefixo = "impressao" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var (usuario, projeto, parceiro) = atividadeBase(prefixo);
            new Atividades().Salvar(null, usuario, usuario, projeto, "EXE", prefixo, "", "", DateTime.Now, null, null, null, 3m, null, null, parceiro, null, usuario, "", "");
            using (var atividades = new frmAtividades())
            {
                atividades.Sistema.UsuarioId = usuario;
                atividades.Show(null, usuario);
                // The print menu is a private field and not one of the form's controls, so it is
                // read by reflection.
                var menu = (ContextMenuStrip)typeof(frmAtividades).GetField("mnuImpressao", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(atividades);
                foreach (var (item, titulo) in new[] { ("mnuImpressaoListagem", "Atividades"), ("mnuImpressaoAtendimento", "Atendimento"),
                    ("mnuImpressaoLevantamento", "Levantamento"), ("mnuImpressaoListagemEnvio", "Atividades para envio") })
                {
                    menu.Items[item].PerformClick();
                    // Each menu item opens a new report window; the one opened last is the one
                    // just created.
                    using (var relatorio = Application.OpenForms.OfType<Ideal.NET.Relatorio.frmRelatorio>().Last())
                    {
                        Assert.EndsWith(" - " + titulo, relatorio.Text);
                        // The report gets one data source whose table has one row, the single
                        // activity of this new user.
                        Assert.Single(((DataTable)relatorio.rpvRelatorio.LocalReport.DataSources.Single().Value).Rows);
                        relatorio.Close();
                    }
                }
                atividades.Close();
            }
        }

        [Fact]
        public void Atividade_AvisoPorEMailChegaAoReceptorLocal()
        {
            var prefixo = "aviso" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var (usuario, projeto, parceiro) = atividadeBase(prefixo);
            var nome = (string)new Usuarios().Obter(usuario)["nmUsuario"];
            // The user is given an e-mail address made from their name, which is the recipient the
            // mail check below expects.
            new Usuarios().Salvar(usuario, nome, nome + "@exemplo.example", false, false, false, true, null, null, "", "", false, "", null, null);
            // The receiver listens on port 2526; the wait below succeeds only if the activity save
            // sends its notice to that port.
            using (var receptor = new ReceptorSMTP(2526))
            {
                // Saving with a null situation code registers a new call and sends the notice.
                // Item2 of the result is expected to be null.
                var salvo = new Atividades().Salvar(null, usuario, usuario, projeto, null, prefixo, "Texto", "", DateTime.Now, null, null, null, null, null, null, parceiro, null, usuario, "", "");
                Assert.Null(salvo.Item2);
                Assert.True(receptor.Mensagem.Wait(TimeSpan.FromSeconds(20)));
                Assert.Contains("RCPT TO:<" + nome + "@exemplo.example>", receptor.Mensagem.Result);
                // The mail names the new activity id as "CHAMADO <id> REGISTRADO".
                Assert.Contains("CHAMADO " + salvo.Item1 + " REGISTRADO", receptor.Mensagem.Result);
            }
        }

        private static frmParceiros parceirosAbrir()
        {
            var parceiros = new frmParceiros();
            parceiros.Sistema.UsuarioId = 1;
            // The parameter key is present with a null value.
            parceiros.Show(null, 1, new System.Collections.Generic.Dictionary<string, object> { { "LicencaLiberacaoNecessaria", null } });
            return parceiros;
        }

        [Fact]
        public void Parceiros_FiltrosDaTela()
        {
            var prefixo = "tela" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var hoje = Sistema.ServidorDataHora().Date;
            new Parceiros().Salvar(null, prefixo + "A", "", "", "", true, false, "", "", "", "", "", "", "", "", hoje.AddDays(-1), hoje.AddDays(90), null, hoje.AddDays(-2), "");
            new Parceiros().Salvar(null, prefixo + "B", "", "", "", true, false, "", "", "", "", "", "", "", "", hoje.AddDays(-40), hoje.AddDays(3), null, hoje, "");
            // A and B are active and C is inactive without dates. B's dates are -40 days, +3 days
            // and today; A's are -1 day, +90 days and -2 days. The filter steps below depend on
            // these offsets.
            new Parceiros().Salvar(null, prefixo + "C", "", "", "", false, false, "", "", "", "", "", "", "", "", null, null, null, null, "");
            using (var parceiros = parceirosAbrir())
            {
                var grade = controle<DataGridView>(parceiros, "grdParceiros");
                // The matching names are joined in grid order with the prefix removed, so a grid
                // listing A and B gives "AB".
                Func<string> nomes = () => string.Concat(grade.Rows.Cast<DataGridViewRow>().Select(l => (string)l.Cells["colnmParceiro"].Value)
                    .Where(n => n.StartsWith(prefixo)).Select(n => n.Substring(prefixo.Length)));
                // Inactive partners are hidden by default, so C is missing until the check box is
                // cleared.
                Assert.Equal("AB", nomes());
                Assert.True(controle<Button>(parceiros, "btnEMail").Visible);
                controle<CheckBox>(parceiros, "chkInativosOcultar").Checked = false;
                Assert.Equal("ABC", nomes());
                var liberacao = controle<CheckBox>(parceiros, "chkbtLicencaLiberacaoNecessaria");
                liberacao.CheckState = CheckState.Checked;
                // A checked liberation-needed box leaves only B; an unchecked box leaves A and C.
                Assert.Equal("B", nomes());
                liberacao.CheckState = CheckState.Unchecked;
                Assert.Equal("AC", nomes());
                // The indeterminate state applies no liberation filter, so hiding inactive
                // partners again leaves "AB".
                liberacao.CheckState = CheckState.Indeterminate;
                controle<CheckBox>(parceiros, "chkInativosOcultar").Checked = true;
                Assert.Equal("AB", nomes());
                controle<CheckBox>(parceiros, "chkbtLicencaExpiracaoProxima").CheckState = CheckState.Checked;
                // The near-expiry filter keeps B, whose +3 days date is close, and drops A.
                Assert.Equal("B", nomes());
                parceiros.Close();
            }
        }

        [Fact]
        public void Parceiros_SalvoComSuasDatas()
        {
            var nome = "datas" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The expiry carries a time of day, and the stored value must keep it exactly.
            var expiracao = new DateTime(2031, 7, 15, 14, 30, 0);
            using (var parceiros = parceirosAbrir())
            {
                controle<TextBox>(parceiros, "txtnmParceiro").Text = nome;
                controle<TextBox>(parceiros, "txtdeEMail").Text = "contato@parceiro.example";
                controle<CaixaDataHora>(parceiros, "dtpdtLicencaExpiracao").ValorDefinir(expiracao);
                controle<CaixaDataHora>(parceiros, "dtpdtPagamentoUltimo").ValorDefinir(expiracao.AddMonths(-1));
                controle<Button>(parceiros, "btnSalvar").PerformClick();
                var grade = controle<DataGridView>(parceiros, "grdParceiros");
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), l => (string)l.Cells["colnmParceiro"].Value == nome);
                Assert.Equal("", controle<TextBox>(parceiros, "txtnmParceiro").Text);
                parceiros.Close();
            }
            var salvo = new Parceiros().Listar().AsEnumerable().Single(l => (string)l["nmParceiro"] == nome);
            Assert.Equal(expiracao, salvo["dtLicencaExpiracao"]);
            Assert.Equal(expiracao.AddMonths(-1), salvo["dtPagamentoUltimo"]);
            // The liberation date was never set, so it is stored as DBNull.
            Assert.Equal(DBNull.Value, salvo["dtLicencaLiberacao"]);
            Assert.Equal("contato@parceiro.example", salvo["deEMail"]);
        }

        [Fact]
        public void Parceiros_LicencaInoveSalvaAsDatas()
        {
            var nome = "inove" + Guid.NewGuid().ToString("N").Substring(0, 8);
            new Parceiros().Salvar(null, nome, "", "", "", true, false, "", "inove", "padariasol_db", "", "", "", "", "", null, null, null, null, "");
            using (var parceiros = parceirosAbrir())
            using (var respostas = new Timer { Interval = 100 })
            {
                var grade = controle<DataGridView>(parceiros, "grdParceiros");
                grade.CurrentCell = grade.Rows.Cast<DataGridViewRow>().Single(l => (string)l.Cells["colnmParceiro"].Value == nome).Cells["colnmParceiro"];
                respostas.Tick += (s, e) =>
                {
                    // On each tick, every modal form is handled: the licence form gets version 3.1
                    // and is confirmed, and any other modal form is closed.
                    foreach (var janela in Application.OpenForms.Cast<Form>().Where(j => j.Modal).ToList())
                    {
                        if (janela is frmLicenca)
                        {
                            controle<TextBox>(janela, "txtnuVersao").Text = "3.1";
                            controle<Button>(janela, "btnOK").PerformClick();
                        }
                        else
                            janela.Close();
                    }
                };
                respostas.Start();
                // The click returns only after the dialogs opened by it have been answered by the
                // timer.
                controle<Button>(parceiros, "btnLicenca").PerformClick();
                parceiros.Close();
            }
            var salvo = new Parceiros().Listar().AsEnumerable().Single(l => (string)l["nmParceiro"] == nome);
            var hoje = Sistema.ServidorDataHora().Date;
            Assert.Equal(hoje, salvo["dtLicencaLiberacao"]);
            // The licence stores the server's date as the liberation date, the suggested expiry
            // for that date and the version typed into the dialog.
            Assert.Equal(frmLicenca.ExpiracaoSugerir(hoje), salvo["dtLicencaExpiracao"]);
            Assert.Equal("3.1", salvo["nuVersao"]);
        }

        [Fact]
        public void Licenca_ExpiracaoSugeridaEControles()
        {
            // The last day of a 31-day month at 10:00 suggests the last day of the following,
            // shorter month, with the time dropped.
            Assert.Equal(new DateTime(2026, 2, 28), frmLicenca.ExpiracaoSugerir(new DateTime(2026, 1, 31, 10, 0, 0)));
            using (var licenca = new frmLicenca())
            {
                licenca.Show(null, 1, new System.Collections.Generic.Dictionary<string, object> { { "GarvetraConexaoRemota", "bancoCliente;x" } });
                // The limit picker is a direct child of the form and starts at the expiry
                // suggested for the server's current date.
                Assert.Equal(frmLicenca.ExpiracaoSugerir(Sistema.ServidorDataHora()), ((DateTimePicker)licenca.Controls["dtpdtLimite"]).Value.Date);
                Assert.IsAssignableFrom<TextBox>(licenca.Controls["txtnuVersao"]);
                // The remote connection parameter is shown unchanged in its text box.
                Assert.Equal("bancoCliente;x", controle<TextBox>(licenca, "txtdeGarvetraConexaoRemota").Text);
                licenca.Close();
            }
        }

        [Fact]
        public void EMail_MensagemAosParceirosChegaAoReceptorLocal()
        {
            using (var email = new frmEMail())
            using (var receptor = new ReceptorSMTP(2526))
            {
                // The first entry holds two addresses and the second repeats the first of them.
                // The box shows the two distinct addresses once, joined with "; ".
                email.Show(null, 1, new System.Collections.Generic.Dictionary<string, object> { { "para", new System.Collections.Generic.List<string> { "a@parceiro.example; b@parceiro.example", "a@parceiro.example" } } });
                Assert.Equal("a@parceiro.example; b@parceiro.example", controle<TextBox>(email, "txtPara").Text);
                controle<TextBox>(email, "txtAssunto").Text = "Nova versao";
                controle<TextBox>(email, "txtCorpo").Text = "Já está disponível.";
                email.EMailEnviar();
                Assert.True(receptor.Mensagem.Wait(TimeSpan.FromSeconds(20)));
                var mensagem = receptor.Mensagem.Result;
                Assert.Contains("RCPT TO:<a@parceiro.example>", mensagem);
                // Every address in the box becomes a recipient, so the receiver sees both RCPT TO
                // lines.
                Assert.Contains("RCPT TO:<b@parceiro.example>", mensagem);
                Assert.Contains("Subject: Nova versao", mensagem);
                email.Close();
            }
        }

        /// <summary>
        /// Opens a chat window for user Usuario with contact Contato.
        /// </summary>
        private static frmMensagem mensagensAbrir(int Usuario, int Contato)
        {
            var mensagens = new frmMensagem();
            mensagens.Sistema.UsuarioId = Usuario;
            mensagens.Show(null, Contato);
            return mensagens;
        }

        [Fact]
        public void Mensagem_TextoEnviadoApareceNaJanelaDoOutro()
        {
            var ana = NegocioTestes.usuarioCriar("ana");
            var bia = NegocioTestes.usuarioCriar("bia");
            using (var janelaAna = mensagensAbrir(ana, bia))
            {
                // The title starts with "Mensagem: " followed by the contact's name, which begins
                // with the "bia" prefix given to the helper.
                Assert.StartsWith("Mensagem: bia", janelaAna.Text);
                controle<TextBox>(janelaAna, "txtMensagem").Text = "   ";
                // Text made only of blanks is not stored: the other side later sees a single
                // message.
                controle<Button>(janelaAna, "btnEnviar").PerformClick();
                controle<TextBox>(janelaAna, "txtMensagem").Text = "Bom dia, Bia";
                controle<Button>(janelaAna, "btnEnviar").PerformClick();
                // A successful send empties the text box.
                Assert.Equal("", controle<TextBox>(janelaAna, "txtMensagem").Text);
                janelaAna.Close();
            }
            using (var janelaBia = mensagensAbrir(bia, ana))
            {
                var grade = controle<DataGridView>(janelaBia, "grdMensagens");
                Assert.Equal(new[] { "Bom dia, Bia" }, grade.Rows.Cast<DataGridViewRow>().Select(l => (string)l.Cells["coldeMensagem"].Value));
                Assert.Equal((string)new Usuarios().Obter(ana)["nmUsuario"], grade.Rows[0].Cells["colnmUsuario"].Value);
                // Painting the grid into a bitmap runs its cell formatting and painting, so a
                // failure in those handlers shows up here.
                using (var pintura = new System.Drawing.Bitmap(grade.Width, grade.Height))
                    grade.DrawToBitmap(pintura, new System.Drawing.Rectangle(System.Drawing.Point.Empty, grade.Size));
                janelaBia.Close();
            }
        }

        [Fact]
        public void Mensagem_LinkDoOutroSoAbreConfirmado()
        {
            var ana = NegocioTestes.usuarioCriar("ana");
            var bia = NegocioTestes.usuarioCriar("bia");
            using (var janelaBia = mensagensAbrir(bia, ana))
            {
                // A file link sent by the other user is what the confirmation below must guard.
                controle<TextBox>(janelaBia, "txtMensagem").Text = "file:///tmp/icontrole-nenhum.txt";
                controle<Button>(janelaBia, "btnEnviar").PerformClick();
                janelaBia.Close();
            }
            using (var janelaAna = mensagensAbrir(ana, bia))
            using (var respostas = new Timer { Interval = 100 })
            {
                var dialogos = new System.Collections.Generic.List<string>();
                respostas.Tick += (s, e) =>
                {
                    foreach (var janela in Application.OpenForms.Cast<Form>().Where(j => j.Modal).ToList())
                    {
                        // Each modal form found is recorded by its button captions and then
                        // closed, which does not confirm it.
                        dialogos.Add(string.Join("|", janela.Controls.OfType<Button>().Select(b => b.Text)));
                        janela.Close();
                    }
                };
                respostas.Start();
                var celula = controle<DataGridView>(janelaAna, "grdMensagens").Rows[0].Cells["coldeMensagem"];
                Assert.Equal("file:///tmp/icontrole-nenhum.txt", celula.FormattedValue);
                typeof(frmMensagem).GetMethod("grdMensagens_CellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(janelaAna, new object[] { null, new DataGridViewCellEventArgs(celula.ColumnIndex, 0) });
                // Exactly one dialog appears, and it offers a "No" button, so the link is not
                // opened without confirmation.
                Assert.Contains("No", Assert.Single(dialogos));
                janelaAna.Close();
            }
        }

        [Fact]
        public void Mensagem_ImagemMostraAPrevia()
        {
            var ana = NegocioTestes.usuarioCriar("ana");
            var bia = NegocioTestes.usuarioCriar("bia");
            using (var janelaAna = mensagensAbrir(ana, bia))
            using (var imagem = new System.Drawing.Bitmap(30, 20))
            {
                // One 30×20 image is sent through the private sending method, and then a screen
                // capture through the menu handler.
                typeof(frmMensagem).GetMethod("imagensEnviar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(janelaAna, new object[] { new System.Drawing.Image[] { imagem } });
                typeof(frmMensagem).GetMethod("mnuTelaEnviar_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(janelaAna, new object[] { null, EventArgs.Empty });
                janelaAna.Close();
            }
            using (var janelaBia = mensagensAbrir(bia, ana))
            {
                var linha = controle<DataGridView>(janelaBia, "grdMensagens").Rows[0];
                // An image message shows "(Imagem)" as its text, with a preview that decodes to
                // the original 30×20 size.
                Assert.Equal("(Imagem)", linha.Cells["coldeMensagem"].Value);
                Assert.Equal(new System.Drawing.Size(30, 20), Atualizacao.Desenho.BytesParaImagem((byte[])linha.Cells["colPreview"].Value).Size);
                Assert.IsAssignableFrom<System.Drawing.Image>(linha.Cells["colPreview"].FormattedValue);
                Assert.Equal("(Imagem)", linha.Cells["coldeMensagem"].FormattedValue);
                // The text cell of an image message is a link cell that is always underlined.
                Assert.Equal(LinkBehavior.AlwaysUnderline, ((DataGridViewLinkCell)linha.Cells["coldeMensagem"]).LinkBehavior);
                var tela = controle<DataGridView>(janelaBia, "grdMensagens").Rows[1];
                // The second row holds the screen capture, whose preview is the full size of the
                // primary screen.
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, Atualizacao.Desenho.BytesParaImagem((byte[])tela.Cells["colPreview"].Value).Size);
                janelaBia.Close();
            }
        }
    }
}
