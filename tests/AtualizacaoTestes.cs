/*
 * Tests the helpers of the Atualizacao library without the program's windows. They cover the dark
 * theme applied to a WinForms control tree, PNG and base64 image conversions and resizing, SMTP
 * sending to a local ReceptorSMTP, Gemini's Markdown-to-page formatting, and MLWebService's JSON,
 * dictionary and list helpers that need no server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Atualizacao;
using Xunit;

namespace IdealControle.Testes
{
    public class AtualizacaoTestes
    {
        [Fact]
        public void TemaEscuroDefinir_ColoreFormularioEControles()
        {
            // The form is disposed at the end, so the controls built here do not outlive the test.
            using (var formulario = new Form())
            {
                var grade = new DataGridView { Name = "grdDados" };
                grade.Columns.Add("colA", "A");
                var caixa = new TextBox { Name = "txtNome" };
                var botao = new Button { Name = "btnOK", Text = "&OK" };
                var grupo = new GroupBox { Name = "grbGrupo" };
                var rotulo = new Label { Name = "lblErro", ForeColor = Color.Yellow };
                // The label sits inside the group box, so the assertion on its colour shows that
                // the theme reaches nested controls and not only the form's direct children.
                grupo.Controls.Add(rotulo);
                formulario.Controls.AddRange(new Control[] { grade, caixa, botao, grupo });

                Estilo.TemaEscuroDefinir(formulario);

                Assert.True(Estilo.TemaEscuroAplicado(formulario));
                Assert.Equal(Estilo.ControleFundoCor, grade.BackgroundColor);
                Assert.Equal(Estilo.TextoCor, grade.DefaultCellStyle.ForeColor);
                Assert.Equal(Estilo.CaixaFundoCor, caixa.BackColor);
                // Theming turns the text box into a borderless multiline box, and the test expects
                // both changes.
                Assert.True(caixa.Multiline);
                Assert.Equal(BorderStyle.None, caixa.BorderStyle);
                Assert.Equal(Estilo.CaixaFundoCor, botao.BackColor);
                Assert.Equal(FlatStyle.Flat, botao.FlatStyle);
                Assert.Equal(FlatStyle.Flat, grupo.FlatStyle);
                // The label starts yellow and ends in the theme's error colour rather than the
                // plain text colour.
                Assert.Equal(Estilo.TextoErroCor, rotulo.ForeColor);
            }
        }

        [Fact]
        public void TemaEscuroDefinir_AbasRedimensionadasSemBotoesAntigos()
        {
            using (var formulario = new Form())
            {
                var abas = new TabControl { Name = "tabAbas", Width = 300 };
                abas.TabPages.Add("Primeira");
                formulario.Controls.Add(abas);
                Estilo.TemaEscuroDefinir(formulario);
                // The parent is read after theming because TemaEscuroDefinir places the TabControl
                // in another container, and the "+" overflow button is looked for there.
                var container = abas.Parent;
                // Eight long page titles on a 300-pixel-wide control no longer fit, so the
                // overflow "+" button must appear.
                for (int i = 0; i < 8; i++) abas.TabPages.Add("Página longa " + i);
                Assert.Contains(container.Controls.OfType<Button>(), botao => botao.Text == "+");

                while (abas.TabPages.Count > 1) abas.TabPages.RemoveAt(1);
                // About 300 ms of message pumping lets pending layout work and timers run before
                // the resize is checked.
                for (int i = 0; i < 30; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                container.Width = 250;
                // With one page left and the container narrowed to 250, the tabs fit again, so the
                // "+" button must be gone.
                Assert.DoesNotContain(container.Controls.OfType<Button>(), botao => botao.Text == "+");
            }
        }

        [Fact]
        public void Desenho_IdaEVoltaDeBytesBase64ETamanho()
        {
            using (var imagem = new Bitmap(400, 200))
            {
                using (var g = Graphics.FromImage(imagem))
                    g.Clear(Color.Red);

                // A PNG round trip keeps the 400×200 size and the solid red of a sample pixel.
                var dosBytes = (Bitmap)Desenho.BytesParaImagem(Desenho.ImagemParaBytesPng(imagem));
                Assert.Equal(imagem.Size, dosBytes.Size);
                Assert.Equal(Color.Red.ToArgb(), dosBytes.GetPixel(10, 10).ToArgb());

                var base64 = Desenho.ImagemParaBase64Png(imagem);
                Assert.StartsWith("data:image/png;base64,", base64);
                Assert.Equal(imagem.Size, Desenho.BytesParaImagem(Desenho.Base64PngParaBytes(base64)).Size);
                // Text that is not base64 gives null rather than an exception.
                Assert.Null(Desenho.Base64PngParaBytes("não é base64"));

                // A 400×200 image fitted into 100×100 keeps its 2:1 ratio: the scale is 0.25,
                // which gives 100×50.
                Assert.Equal(new Size(100, 50), Desenho.ImagemTamanhoMaximoEnquadrarSeMaior(imagem, 100, 100).Size);
                // An image that already fits is returned as the same instance, not a copy.
                Assert.Same(imagem, Desenho.ImagemTamanhoMaximoEnquadrarSeMaior(imagem, 500, 500));
                var forcada = (Bitmap)Desenho.ImagemTamanhoForcadoEnquadrar(imagem, 100, 100);
                Assert.Equal(new Size(100, 100), forcada.Size);
                // The forced 100×100 result holds the 100×50 picture centred vertically, in rows
                // 25 to 74. Row 5 is therefore transparent padding, while the centre pixel at
                // (50,50) is red.
                Assert.Equal(0, forcada.GetPixel(50, 5).A);
                Assert.Equal(Color.Red.ToArgb(), forcada.GetPixel(50, 50).ToArgb());
            }
        }

        [Fact]
        public void EMailEnviar_EntregaAoReceptorLocal()
        {
            using (var receptor = new ReceptorSMTP())
            {
                EMail.EMailEnviar("127.0.0.1", receptor.Porta, false, "suporte@garvetra.example", "senha", "Atividade 12",
                    "Corpo" + EMail.EMailRodapeAssinaturaHTMLPadraoObter(), true, new[] { "cliente@exemplo.example" }, null, null, null);

                // The receiver completes its task when a message arrives; a 20-second limit keeps
                // the test from hanging if nothing is sent.
                Assert.True(receptor.Mensagem.Wait(TimeSpan.FromSeconds(20)));
                var mensagem = receptor.Mensagem.Result;
                Assert.Contains("suporte@garvetra.example", mensagem);
                Assert.Contains("RCPT TO:<cliente@exemplo.example>", mensagem);
                Assert.Contains("Subject: Atividade 12", mensagem);
            }
            // Nothing listens on port 1, and Assert.Throws requires exactly System.Exception, so
            // the failure must surface as a plain Exception and not as a socket or SMTP type.
            Assert.Throws<Exception>(() => EMail.EMailEnviar("127.0.0.1", 1, false, "a@b.example", "", "t", "c", false, null, null, null, null));
            var anexo = System.IO.Path.GetTempFileName();
            // Any exception type is accepted here, because the attachment path may fail
            // differently.
            Assert.ThrowsAny<Exception>(() => EMail.EMailEnviar("127.0.0.1", 1, false, "a@b.example", "", "t", "c", false, new[] { "c@d.example" }, null, null, new[] { anexo }));
            // Opening the attachment with FileShare.None succeeds only if the failed send released
            // its handle on the file; otherwise this line throws IOException.
            System.IO.File.Open(anexo, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None).Dispose();
            System.IO.File.Delete(anexo);
        }

        [Fact]
        public void RespostaHTMLFormatar_ConverteMarkdownNaPaginaDoTema()
        {
            // The Markdown heading, bold and inline code must become h1, strong and code tags
            // inside a page that uses the theme's dark box colour in HTML form.
            var pagina = Gemini.RespostaHTMLFormatar("# Título\n\nTexto **forte** e `código`.");

            Assert.Contains("<h1>Título</h1>", pagina);
            Assert.Contains("<strong>forte</strong>", pagina);
            Assert.Contains("<code>código</code>", pagina);
            Assert.Contains(ColorTranslator.ToHtml(Estilo.CaixaEscuraFundoCor), pagina);
        }

        [Fact]
        public void MLWebService_AjudantesDeJSONEDicionario()
        {
            var json = "{\"id\":5,\"nome\":\"Caixa\",\"itens\":[{\"a\":1},{\"a\":2},3],\"quando\":\"2026-01-02T03:04:05\",\"vazio\":null}";
            // JSON numbers come back as int, so the id compares equal to 5.
            var objeto = MLWebService.ObjDicStrObj(MLWebService.JSONParaObjeto(json));
            Assert.Equal(5, objeto["id"]);
            // The "itens" array holds two objects and the number 3, and only the two dictionary
            // elements are returned.
            Assert.Equal(2, MLWebService.ObjArrDicStrObj(objeto["itens"]).Length);
            // Reading an array as a single dictionary is a cast error, not an empty result.
            Assert.Throws<InvalidCastException>(() => MLWebService.ObjDicStrObj(objeto["itens"]));

            // Serialising gives compact JSON with no spaces.
            Assert.Equal("{\"id\":5,\"lista\":[1,2]}", MLWebService.ObjetoParaJSON(new Dictionary<string, object> { { "id", 5 }, { "lista", new[] { 1, 2 } } }));

            var tabela = MLWebService.JSONParaTabelaChaveValor(json);
            var linhas = tabela.Rows.Cast<DataRow>().ToDictionary(l => (string)l["Chave"], l => l["Valor"]);
            // The keys are flattened with a "root." prefix, dotted names and [index] for array
            // elements, and the rows keep the order of the JSON. A scalar element such as 3 gets
            // only its index.
            Assert.Equal(new[] { "root.id", "root.nome", "root.itens[0].a", "root.itens[1].a", "root.itens[2]", "root.quando", "root.vazio" }, linhas.Keys);
            Assert.Equal(2, linhas["root.itens[1].a"]);
            // An ISO date string becomes a DateTime value, and JSON null becomes DBNull.
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), linhas["root.quando"]);
            Assert.Equal(DBNull.Value, linhas["root.vazio"]);
        }

        [Fact]
        public void MLWebService_ChamadasSemServidor()
        {
            Assert.Equal("MLB123", MLWebService.MLAnuncioIdNormalizar("123"));
            Assert.Equal("MLB123", MLWebService.MLAnuncioIdNormalizar("MLB123"));
            // Passing true strips the MLB prefix instead of adding it; an empty id stays empty
            // either way.
            Assert.Equal("123", MLWebService.MLAnuncioIdNormalizar("MLB123", true));
            Assert.Equal("", MLWebService.MLAnuncioIdNormalizar("", true));

            Assert.Equal("https://api.mercadolibre.com/orders/search/recent", MLWebService.MLTiposListar()["Recente"]);
            // From 0 to 120 in steps of 50, the keys are an empty first entry followed by 50 and
            // 100; 150 is past the maximum and is left out.
            Assert.Equal(new[] { "", "50", "100" }, MLWebService.QuantidadesListar(0, 120, 50).Keys);
            Assert.Equal(21, MLWebService.QuantidadesListar().Count);
        }
    }
}
