/*
 * Exercises Relatorio through its text conventions. Shared sample data (a data table plus a
 * one-column formatting table of key=value lines) is passed to Abrir and ArquivoExportar, and the
 * tests inspect the generated layout XML, the window title, the bound data source and the exported
 * file. Other tests parse field and totalization definitions straight from strings and check how
 * column widths are rescaled to a target total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Ideal.NET.Relatorio;
using Xunit;

namespace IdealControle.Testes
{
    public class RelatorioTestes
    {
        /// <summary>
        /// The data table is returned through the out parameter so tests can check that this exact
        /// instance reaches the viewer.
        /// </summary>
        private static KeyValuePair<string, IEnumerable>[] dadosComFormatacao(out DataTable dados)
        {
            dados = new DataTable();
            dados.Columns.Add("nmCliente", typeof(string));
            dados.Columns.Add("vlTotal", typeof(decimal));
            dados.Rows.Add("Alfa", 10.5m);
            dados.Rows.Add("Beta", 2m);
            var formatacao = new DataTable();
            formatacao.Columns.Add("x", typeof(string));
            // Each row is one directive: title, subtitle, two field definitions (name;label;width,
            // plus alignment and format for vlTotal) and one totalization that groups on =1 with a
            // Sum.
            foreach (var linha in new[] { "titulo=Vendas", "subtitulo=Mês", "campo=nmCliente;Cliente;60",
                "campo=vlTotal;Valor total;30;d;N2", "totalizacao==1;1;1;=\"Total\":=Sum(Fields!vlTotal.Value)" })
                formatacao.Rows.Add(linha);
            // The data source has a null key, while the formatting table is supplied under the key
            // "formatacao".
            return new[]
            {
                new KeyValuePair<string, IEnumerable>(null, new[] { dados }),
                new KeyValuePair<string, IEnumerable>("formatacao", new[] { formatacao })
            };
        }

        [Fact]
        public void Abrir_ComFormatacao_MontaOLayoutEEntregaOsDadosAoVisualizador()
        {
            var frm = (frmRelatorio)new Relatorio().Abrir(dadosComFormatacao(out var dados));
            try
            {
                Assert.EndsWith(" - Vendas", frm.Text);
                // The layout is checked by substring, so these asserts depend on the exact XML
                // element text the report generator writes.
                var layout = frm.rpvRelatorio.DocumentoCacheString;
                Assert.Contains("<Field Name=\"nmCliente\">", layout);
                Assert.Contains("<Value>Cliente</Value>", layout);
                Assert.Contains("<Value>Valor total</Value>", layout);
                Assert.Contains("<Format>N2</Format>", layout);
                Assert.Contains("<Value>=Sum(Fields!vlTotal.Value)</Value>", layout);
                Assert.Contains("<GroupExpression>=1</GroupExpression>", layout);
                // Assert.Same requires the original DataTable instance to be the single data
                // source, not a copy.
                Assert.Same(dados, frm.rpvRelatorio.LocalReport.DataSources.Single().Value);

                bool exibido = false;
                frm.rpvRelatorio.RenderingComplete += (s, e) => exibido = true;
                frm.Show();
                // The test expects RenderingComplete to have fired by the time Show returns.
                Assert.True(exibido);
            }
            finally
            {
                frm.Close();
                frm.Dispose();
            }
        }

        [Fact]
        public void Abrir_OrigensDeOutrasFormas_MontamOLayout()
        {
            Func<KeyValuePair<string, IEnumerable>[], string> layout = dados =>
            {
                using (var frm = (frmRelatorio)new Relatorio().Abrir(dados))
                    return frm.rpvRelatorio.DocumentoCacheString;
            };
            var semAgregacao = new DataTable();
            semAgregacao.Columns.Add("nmCliente", typeof(string));
            semAgregacao.Columns.Add("totalizacao", typeof(string));
            // Here the grouping comes from a "totalizacao" column inside the data itself, with no
            // aggregation, and should become the group expression.
            semAgregacao.Rows.Add("Alfa", "=Fields!nmCliente.Value");
            Assert.Contains("<GroupExpression>=Fields!nmCliente.Value</GroupExpression>", layout(new[] { new KeyValuePair<string, IEnumerable>(null, new[] { semAgregacao }) }));

            // An ArrayList of anonymous objects and a list of dictionaries are both expected to
            // produce a field named after the property or key.
            Assert.Contains("<Field Name=\"nmCliente\">", layout(new[] { new KeyValuePair<string, IEnumerable>(null, new ArrayList { new { nmCliente = "Alfa" } }) }));
            Assert.Contains("<Field Name=\"nmCliente\">", layout(new[] { new KeyValuePair<string, IEnumerable>(null, new List<Dictionary<string, object>> { new Dictionary<string, object> { { "nmCliente", "Alfa" } } }) }));

            var comFormatacao = dadosComFormatacao(out _);
            // Renaming the data entry from a null key to "dtsModelo" must still apply the
            // formatting directives.
            comFormatacao[0] = new KeyValuePair<string, IEnumerable>("dtsModelo", comFormatacao[0].Value);
            Assert.Contains("<Value>Valor total</Value>", layout(comFormatacao));
        }

        [Fact]
        public void Visualizador_SubRelatoriosPorNumero()
        {
            var documento = "<Report />";
            using (var visualizador = new ReportViewer())
            {
                // Sub-report 2 is set before the main document, and sub-report 1 must stay null,
                // so numbered slots are independent.
                visualizador.DocumentoSub2CacheString = documento;
                visualizador.DocumentoCacheString = documento;
                Assert.Null(visualizador.DocumentoSub1CacheXML);
                Assert.NotNull(visualizador.DocumentoSub2CacheXML);
                // Names are expected back with "Principal" first, followed by the dictionary keys
                // in insertion order.
                visualizador.DocumentoSubsCacheXMLDefinir(new Dictionary<string, System.Xml.XmlDocument> { { "a", null }, { "b", null } });
                Assert.Equal(new[] { "Principal", "a", "b" }, visualizador.DocumentoCacheNomesListar());
            }
        }

        [Fact]
        public void ArquivoExportar_GravaORelatorioNoArquivo()
        {
            // A fresh GUID folder keeps runs apart; the finally block deletes that folder
            // recursively.
            var arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "relatorio.pdf");
            try
            {
                Assert.True(new Relatorio().ArquivoExportar(arquivo, dadosComFormatacao(out _)));
                // The exported file is read as text and must contain the vlTotal field definition.
                Assert.Contains("<Field Name=\"vlTotal\">", File.ReadAllText(arquivo));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(arquivo), true);
            }
        }

        [Fact]
        public void Campo_LidoDosSeusFormatosDeTexto()
        {
            // "\;" keeps a literal semicolon in the label, "d" selects right alignment and "s|e"
            // combines the top and left borders.
            var estrutura = new Relatorio.Campo(@"vlTotal;Valor\; total;30;d;N2;s|e");
            Assert.Equal("vlTotal", estrutura.Nome);
            Assert.Equal("Valor; total", estrutura.Rotulo);
            Assert.Equal(30, estrutura.Largura);
            Assert.Equal(Relatorio.AlinhamentoPosicoes.Direito, estrutura.Alinhamento);
            Assert.Equal("N2", estrutura.Formato);
            Assert.Equal(Relatorio.CelulaBordas.Superior | Relatorio.CelulaBordas.Esquerda, estrutura.Borda);

            // Empty label falls back to the name, the non-numeric width "x" to 20, and a fifth
            // item starting with "=" is taken as Valor1 rather than a format.
            var expressao = new Relatorio.Campo("nm;;x;;=Fields!a.Value");
            Assert.Equal("nm", expressao.Rotulo);
            Assert.Equal(20, expressao.Largura);
            Assert.Equal("=Fields!a.Value", expressao.Valor1);
            Assert.Equal(Relatorio.CelulaBordas.Padrao, expressao.Borda);

            // The underscore form is expected to yield label "Valor%", width 30, central alignment
            // and type object.
            var rudimentar = new Relatorio.Campo("Valor_pct___30__c", null, null);
            Assert.Equal("Valor%", rudimentar.Rotulo);
            Assert.Equal(30, rudimentar.Largura);
            Assert.Equal(Relatorio.AlinhamentoPosicoes.Central, rudimentar.Alinhamento);
            Assert.Equal(typeof(object), rudimentar.Tipo);
        }

        [Fact]
        public void Totalizacao_LidaDosSeusFormatosDeTexto()
        {
            var estrutura = new Relatorio.Totalizacao("=Fields!grupo.Value;2;;=Sum(Fields!v.Value);Grupo:Soma;nao;Rótulo;15");
            Assert.Equal("=Fields!grupo.Value", estrutura.Agrupamento);
            Assert.Equal(2, estrutura.PosicaoInicial);
            // The empty third item gives Preenchimento -1. Two labels ("Grupo:Soma") against one
            // aggregation pad Agregacoes with ="" to the same count.
            Assert.Equal(-1, estrutura.Preenchimento);
            Assert.Equal(new[] { "=Sum(Fields!v.Value)", "=\"\"" }, estrutura.Agregacoes);
            Assert.Equal(new[] { "Grupo", "Soma" }, estrutura.AgregacoesRotulos);
            Assert.Equal(Relatorio.Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima, estrutura.Detalhamento);
            Assert.False(estrutura.Negrito);
            Assert.Equal("Rótulo", estrutura.Rotulo);
            Assert.Equal(15, estrutura.Largura);

            var campos = new[] { new Relatorio.Campo { Nome = "c", Largura = 10 }, new Relatorio.Campo { Nome = "v", Largura = 10 } };
            // With these arguments, TotalizacaoCriar is expected to return exactly one
            // totalization whose detail level is AgrupamentoAcima.
            Assert.Equal(Relatorio.Totalizacao.DetalhamentoNivel.AgrupamentoAcima, Assert.Single(Relatorio.Totalizacao.TotalizacaoCriar(campos, "t", "c", 1, true, "Total", "Sum;v;N2")).Detalhamento);

            var soAgrupa = new Relatorio.Totalizacao("=1");
            Assert.Equal(Relatorio.Totalizacao.DetalhamentoNivel.Agrupamento, soAgrupa.Detalhamento);

            // Numbers in the name give width 40, start 2 and padding 3. In the second string the
            // first label:expression pair becomes Rotulo and Agrupamento, the next becomes an
            // aggregation, and "sem" (no colon) adds none.
            var rudimentar = new Relatorio.Totalizacao("totalizacao__40__2_3__3", "Cliente:=Fields!c.Value;Total:=Sum(Fields!v.Value);sem");
            Assert.Equal(40, rudimentar.Largura);
            Assert.Equal(2, rudimentar.PosicaoInicial);
            Assert.Equal(3, rudimentar.Preenchimento);
            Assert.Equal(Relatorio.Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima, rudimentar.Detalhamento);
            Assert.Equal("Cliente", rudimentar.Rotulo);
            Assert.Equal("=Fields!c.Value", rudimentar.Agrupamento);
            Assert.Equal(new[] { "=Sum(Fields!v.Value)" }, rudimentar.Agregacoes);
            Assert.Equal(new[] { "Total" }, rudimentar.AgregacoesRotulos);
        }

        [Fact]
        public void CamposLarguraAjustar_DistribuiProporcionalmenteECompensaOArredondamento()
        {
            var campos = new[] { 20d, 30d, 50d, 10d }.Select((l, i) => new Relatorio.Campo { Nome = "c" + i, Largura = l }).ToArray();
            Relatorio.CamposLarguraAjustar(ref campos, 260, "c3");
            // c3 keeps 10, so 250 is shared among 20, 30 and 50 (sum 100): ×2.5 gives 50, 75 and
            // 125.
            Assert.Equal(new[] { 50d, 75d, 125d, 10d }, campos.Select(c => c.Largura));

            var arredondar = new[] { 1d, 1d, 1d }.Select((l, i) => new Relatorio.Campo { Nome = "c" + i, Largura = l }).ToArray();
            Relatorio.CamposLarguraAjustar(ref arredondar, 10);
            // 10/3 rounds to 3 each (total 9); the missing unit is expected on the first field,
            // giving 4, 3, 3.
            Assert.Equal(new[] { 4d, 3d, 3d }, arredondar.Select(c => c.Largura));
        }
    }
}
