using Microsoft.Reporting.WinForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Ideal.NET.Relatorio
{
    public class Relatorio
    {
        public enum AlinhamentoPosicoes
        {
            Padrao = 0,
            Esquerdo = 1,
            Direito = 2,
            Central = 3
        }

        public enum CelulaBordas
        {
            Nenhum = 0,
            Superior = 1,
            Inferior = 2,
            Esquerda = 4,
            Direita = 8,
            Padrao = 16,
            Completa = Superior | Inferior | Esquerda | Direita
        }
        public enum RelatorioDisposicao
        {
            Retrato,
            Paisagem
        }

        public class Campo
        {
            public string Nome { get; set; }
            public string Rotulo { get; set; }
            public double Largura { get; set; }
            public AlinhamentoPosicoes Alinhamento { get; set; }
            public Type Tipo { get; set; }
            public object Valor1 { get; set; }
            public string Formato { get; set; }
            public CelulaBordas Borda { get; set; } 

            #region contrutores
            public Campo()
            {
                this.Borda = CelulaBordas.Padrao;
                this.Largura = 20;
            }
            public Campo(string NomeRudimentar, object ValorPrimeiro, Type Tipo)
                : this()
            {
                this.Nome = NomeRudimentar;
                // After RotuloSubstituir a double underscore becomes a double space, which
                // separates label, width and alignment. For example, "Valor_Total__30__d" gives
                // label "Valor Total", width 30 and right alignment.
                var partes = System.Text.RegularExpressions.Regex.Split(RotuloSubstituir(this.Nome), "  ");
                this.Rotulo = partes[0];
                if (partes.Length >= 2)
                {
                    double largura;
                    // A width that does not parse keeps the default of 20.
                    if (double.TryParse(partes[1], out largura))
                        this.Largura = largura;
                }
                if (partes.Length >= 3)
                    this.Alinhamento = AlinhamentoDeParaObter(partes[2]);

                // The declared type wins, then the type of the first value, then object. This way
                // a null first value still gives a column type.
                this.Tipo = Tipo ?? ValorPrimeiro?.GetType() ?? typeof(object);
                this.Valor1 = ValorPrimeiro;
            }
            public Campo(string estrutura) : this()
            {
                // Layout: name;label;width;alignment;format or =expression;border. Missing
                // positions fall back to the defaults.
                var partes = textoQuebrar(estrutura, ';');
                this.Nome = partes[0];
                if (partes.Length > 1 && !string.IsNullOrEmpty(partes[1]))
                    this.Rotulo = partes[1];
                else
                    this.Rotulo = this.Nome;
                if (partes.Length > 2)
                {
                    double largura;
                    if (double.TryParse(partes[2], out largura))
                        this.Largura = largura;
                }
                this.Alinhamento = AlinhamentoDeParaObter(partes.Length > 3 && !string.IsNullOrEmpty(partes[3]) ? partes[3] : null);
                if (partes.Length > 4 && !string.IsNullOrEmpty(partes[4]))
                {
                    // A fifth part starting with "=" is a cell expression. Anything else is a
                    // format string, and in that case the cell shows the field itself.
                    if (partes[4].StartsWith("="))
                        this.Valor1 = partes[4];
                    else
                        this.Formato = partes[4];
                }
                else
                    this.Valor1 = "=Fields!" + this.Nome + ".Value";

                if (partes.Length > 5 && !string.IsNullOrWhiteSpace(partes[5]))
                    this.Borda = BordaDeParaObter(partes[5]);
            }
            #endregion
        }

        public class Totalizacao
        {
            /// <summary>
            /// Agrupamento: Não existe mais de uma linha de formatação para realizar totalizações. O agrupamento é obtido de acordo com os campos que sejam iguais no mesmo nível, isso precisa estar na ordenação, sendo que os campos separados por linhas em branco são considerados grupo diferentes.
            /// AgrupamentoAbaixo: Os campos na formatação devem vir no nível mais interno e ordenado por eles, colocando um grupo com as colunas na posição escolhida abiaxo de cada grupo
            /// AgrupamentoAbaixoAcima: Os campos na formatação devem vir no nível mais interno e ordenado por eles, colocando um grupo com as colunas na posição escolhida abiaxo e acima de cada grupo
            /// AgrupamentoAcima: Os campos na formatação devem vir no nível mais interno e ordenado por eles, colocando um grupo com as colunas na posição escolhida acim de cada grupo
            /// </summary>
            public enum DetalhamentoNivel
            {
                Agrupamento = 1,
                AgrupamentoAbaixo = 2,
                AgrupamentoAbaixoAcima = 3,
                AgrupamentoAcima = 4
            }
            public string Nome { get; set; }
            public string Rotulo { get; set; }
            public double Largura { get; set; }
            public int PosicaoInicial { get; set; }
            public int Preenchimento { get; set; }
            public DetalhamentoNivel Detalhamento { get; set; }
            public bool Negrito { get; set; }

            /// <summary>
            /// Um campo do dados (formatação ou origem) com o campo do agrupamento, a linha em campo da origem que será usada para definiar os grupos desejados
            /// </summary>
            public string Agrupamento { get; set; }
            public string[] Agregacoes { get; set; }
            public string[] AgregacoesRotulos { get; set; }

            #region contrutores
            public Totalizacao()
            {
                this.Detalhamento = DetalhamentoNivel.AgrupamentoAbaixo;
                this.Preenchimento = 1;
                this.PosicaoInicial = 1;
                this.Negrito = true;
            }
            public Totalizacao(string NomeRudimentar, string ValorPrimeiro)
                : this()
            {
                // A null value leaves the total with only the defaults and a null Nome, which
                // Dados_TotalizacoesAdicionar then skips.
                if (ValorPrimeiro == null)
                    return;
                this.Nome = NomeRudimentar;
                // Same double-space layout as Campo. For example, "totalizacao__40__2_3__3" gives
                // width 40, start position 2, fill 3 and Detalhamento 3 (AgrupamentoAbaixoAcima).
                var partes = System.Text.RegularExpressions.Regex.Split(RotuloSubstituir(this.Nome), "  ");

                double largura = 0;
                if (partes.Length >= 2)
                    double.TryParse(partes[1], out largura);
                this.Largura = largura;

                int posicao = 1;
                int preenchimento = 1;
                if (partes.Length >= 3)
                {
                    var valoresComplemento = partes[2].Split(' ');
                    int.TryParse(valoresComplemento[0], out posicao);
                    if (valoresComplemento.Length > 1)
                        int.TryParse(valoresComplemento[1], out preenchimento);
                }
                // Values of 0 or less, or values that do not parse, keep the defaults of 1.
                if (posicao > 0)
                    this.PosicaoInicial = posicao;
                if (preenchimento > 0)
                    this.Preenchimento = preenchimento;

                int detalhamento = (int)DetalhamentoNivel.AgrupamentoAbaixo;
                if (partes.Length >= 4)
                    int.TryParse(partes[3], out detalhamento);
                // An out-of-range positive number is still cast to DetalhamentoNivel. Zero or a
                // negative number keeps AgrupamentoAbaixo.
                if (detalhamento > 0)
                    this.Detalhamento = (DetalhamentoNivel)detalhamento;

                // Value layout: "Label:Grouping;Label1:Aggregate1;...". The first part is the
                // group, with an optional label before the first ':'. The other parts without a
                // ':' are dropped; with no other part, both lists are empty.
                var valoresAgrupamento = ValorPrimeiro.Split(';');
                if (valoresAgrupamento.Length >= 1)
                {
                    var indRotulo = valoresAgrupamento[0].IndexOf(':');
                    // The index must be greater than 0, so an expression that starts with ':' is
                    // taken whole as the grouping.
                    if (indRotulo > 0)
                    {
                        this.Rotulo = valoresAgrupamento[0].Substring(0, indRotulo);
                        this.Agrupamento = valoresAgrupamento[0].Substring(indRotulo + 1);
                    }
                    else
                        this.Agrupamento = valoresAgrupamento[0];
                }
                if (valoresAgrupamento.Length >= 1)
                {
                    bool pref = true;
                    var rotulos = new List<string>();
                    var agregados = new List<string>();
                    foreach (var item in valoresAgrupamento)
                    {
                        if (pref)
                        {
                            pref = false;
                            continue;
                        }
                        var indRotulo = item.IndexOf(':');
                        if (indRotulo > 0)
                        {
                            rotulos.Add(item.Substring(0, indRotulo));
                            agregados.Add(item.Substring(indRotulo + 1));
                        }
                    }
                    this.AgregacoesRotulos = rotulos.ToArray();
                    this.Agregacoes = agregados.ToArray();
                }
            }
            public Totalizacao(string estrutura) : this()
            {
                // Layout: grouping;position;fill;footer aggregates;header labels;bold;label;width.
                // Aggregates and labels are separated by ':'.
                var partes = textoQuebrar(estrutura, ';');
                // A new random name is used because the totals are keyed by Nome in dictionaries,
                // and the formatting line does not carry one.
                this.Nome = "tot" + Guid.NewGuid().ToString().Replace("-", "");
                this.Agrupamento = partes[0];
                if (partes.Length > 1)
                {
                    int pos;
                    if (!string.IsNullOrWhiteSpace(partes[1]) && int.TryParse(partes[1], out pos))
                        this.PosicaoInicial = pos;
                }
                if (partes.Length > 2)
                {
                    if (string.IsNullOrWhiteSpace(partes[2]))
                        this.Preenchimento = -1;
                    else
                    {
                        int pre;
                        if (int.TryParse(partes[2], out pre))
                            this.Preenchimento = pre;
                    }
                }
                bool cabecalho = false, rodape = false;
                var agregados = new List<string>();
                if (partes.Length > 3 && !string.IsNullOrWhiteSpace(partes[3]))
                {
                    agregados.AddRange(textoQuebrar(partes[3], ':'));
                    rodape = true;
                }
                var agreRot = new List<string>();
                if (partes.Length > 4 && !string.IsNullOrWhiteSpace(partes[4]))
                {
                    agreRot.AddRange(textoQuebrar(partes[4], ':'));
                    cabecalho = true;
                }
                if (partes.Length > 5 && !string.IsNullOrWhiteSpace(partes[5]))
                {
                    // Only these words turn bold off. Any other text keeps it on.
                    if (new string[] { "não", "nao", "falso", "false", "0" }.Contains(partes[5].ToLower()))
                        this.Negrito = false;
                }

                // Both arrays take the longer length. The missing slots on the side that was given
                // are filled with the empty-string expression, so the indexing in XMLCriar stays
                // within bounds.
                int max = agregados.Count > agreRot.Count ? agregados.Count : agreRot.Count;
                this.Agregacoes = (string[])Array.CreateInstance(typeof(string), max);
                this.AgregacoesRotulos = (string[])Array.CreateInstance(typeof(string), max);
                for (int i = 0; i < max; i++)
                {
                    if (rodape)
                        this.Agregacoes[i] = agregados.Count > i ? agregados[i] : "=\"\"";
                    if (cabecalho)
                        this.AgregacoesRotulos[i] = agreRot.Count > i ? agreRot[i] : "=\"\"";
                }
                // Which rows are emitted is decided by which lists were given, not by a number.
                // With neither list given, the total only groups.
                if (cabecalho && rodape)
                    this.Detalhamento = DetalhamentoNivel.AgrupamentoAbaixoAcima;
                else if (cabecalho)
                    this.Detalhamento = DetalhamentoNivel.AgrupamentoAcima;
                else if (rodape)
                    this.Detalhamento = DetalhamentoNivel.AgrupamentoAbaixo;
                else
                    this.Detalhamento = DetalhamentoNivel.Agrupamento;

                if (partes.Length > 6)
                    this.Rotulo = partes[6];
                if (partes.Length > 7)
                {
                    double largura;
                    if (double.TryParse(partes[7], out largura))
                        this.Largura = largura;
                }
            }
            #endregion

            public static Totalizacao[] TotalizacaoCriar(Campo[] Campos, string AgregacaoNome, string Agrupamento, string CabecalhoRotulo)
            {
                return totalizacaoCriarI(Campos, AgregacaoNome, Agrupamento, CabecalhoRotulo, 0, null, "", 0, null);
            }
            public static Totalizacao[] TotalizacaoCriar(Campo[] Campos, string AgregacaoNome, string Agrupamento, int Preenchimento, bool AgregacoesCabecalho, string Rotulo, params string[] Agregacoes)
            {
                // The flag decides whether Rotulo and the aggregates go to the header (first pass)
                // or to the footer (second pass). The fill follows the same side.
                return totalizacaoCriarI(Campos, AgregacaoNome, Agrupamento, AgregacoesCabecalho ? Rotulo : null, AgregacoesCabecalho ? Preenchimento : 0, AgregacoesCabecalho ? Agregacoes : null, AgregacoesCabecalho ? null : Rotulo, AgregacoesCabecalho ? 0 : Preenchimento, AgregacoesCabecalho ? null : Agregacoes);
            }
            //Rodapé
            public static Totalizacao[] TotalizacaoCriar(Campo[] Campos, string AgregacaoNome, string Agrupamento, int Preenchimento, params string[] Agregacoes)
            {
                return totalizacaoCriarI(Campos, AgregacaoNome, Agrupamento, "", 0, null, "", Preenchimento, Agregacoes);
            }
            //Rodapé
            public static Totalizacao[] TotalizacaoCriar(Campo[] Campos, string AgregacaoNome, string Agrupamento, string CabecalhoRotulo, int Preenchimento, params string[] Agregacoes)
            {
                return totalizacaoCriarI(Campos, AgregacaoNome, Agrupamento, CabecalhoRotulo, 0, null, "", Preenchimento, Agregacoes);
            }

            private static string campoNomeTratar(Campo[] Campos, string Campo, bool Formula)
            {
                string retorno = null;
                // Only a plain word that is also a field name becomes a field reference. For
                // example, "Valor" becomes "Fields!Valor.Value", while "Sum(Valor)" stays as it
                // is.
                if (Regex.IsMatch(Campo, @"^\w+$") && Campos.Any(c => c.Nome == Campo))
                    retorno = string.Format("Fields!{0}.Value", Campo);
                else
                    retorno = Campo;
                // Formula true makes sure there is a leading "=", and false removes it. For
                // example, "Valor" gives "=Fields!Valor.Value" as an expression and
                // "Fields!Valor.Value" inside an aggregate.
                if (string.IsNullOrWhiteSpace(Campo))
                    return retorno;
                else if (Formula && !retorno.StartsWith("="))
                    return "=" + retorno;
                else if (!Formula && retorno.StartsWith("="))
                    return retorno.Substring(1);
                return retorno;
            }
            //Cabeçalho e Rodapé
            public static Totalizacao[] TotalizacaoCriar(Campo[] Campos, string AgregacaoNome, string Agrupamento, int PreenchimentoCabecalho, string[] AgregacoesCabecalho, int PreenchimentoRodape, string[] AgregacoesRodape)
            {
                return totalizacaoCriarI(Campos, AgregacaoNome, Agrupamento, "", PreenchimentoCabecalho, AgregacoesCabecalho, "", PreenchimentoRodape, AgregacoesRodape);
            }

            private static Totalizacao[] totalizacaoCriarI(Campo[] Campos, string AgregacaoNome, string Agrupamento, string RotuloCabecalho, int PreenchimentoCabecalho, string[] AgregacoesCabecalho, string RotuloRodape, int PreenchimentoRodape, string[] AgregacoesRodape)
            {
                var retorno = new List<Totalizacao>();
                if (Campos != null && Campos.Length > 0)
                {
                    var campos = Campos.ToList();
                    // Pass 0 builds the header total and pass 1 the footer total. A pass with no
                    // aggregates and no label produces nothing.
                    for (int i = 0; i < 2; i++) //o primeiro passo é cabaceçalho, o segundo rodapé
                    {
                        string[] Agregacoes = i == 0 ? AgregacoesCabecalho : AgregacoesRodape;
                        string RotuloVerificar = i == 0 ? RotuloCabecalho : RotuloRodape;
                        if ((Agregacoes != null && Agregacoes.Length > 0) || !string.IsNullOrWhiteSpace(RotuloVerificar))
                        {
                            var tot = new Totalizacao();
                            tot.Nome = AgregacaoNome + "_" + (i == 0 ? "Cabecalho" : "Rodape");
                            tot.Agrupamento = campoNomeTratar(Campos, Agrupamento, true);
                            tot.AgregacoesRotulos = new string[campos.Count];
                            tot.Agregacoes = new string[campos.Count];
                            int Preenchimento = i == 0 ? PreenchimentoCabecalho : PreenchimentoRodape;
                            if (Agregacoes == null || Agregacoes.Length == 0) //significa que apenas o rótulo foi informado, ocupando as colunas visíveis
                            {
                                if (i == 0)
                                    tot.AgregacoesRotulos[0] = campoNomeTratar(Campos, RotuloVerificar, true);
                                else
                                    tot.Agregacoes[0] = campoNomeTratar(Campos, RotuloVerificar, true);
                                // Only the label is shown. It spans from the first column up to
                                // the last column with a positive width. For example, widths 20,
                                // 0, 30, 0 give fill 3.
                                for (int c = 0; c < campos.Count; c++) if (campos[c].Largura > 0) tot.Preenchimento = c + 1;
                            }
                            else
                            {
                                // A negative fill skips all aggregates, so the row ends up with
                                // empty cells.
                                if (!(Preenchimento < 0))
                                {
                                    for (int c = 0; c < Agregacoes.Length; c++)
                                    {
                                        string agregacao = Agregacoes[c];
                                        string agrVlr = null;
                                        if (agregacao.IndexOf(';') >= 0)
                                        {
                                            string[] partes = agregacao.Split(';');
                                            // "Type;Field;Format" builds an aggregate. For
                                            // example, "Sum;Valor;N2" gives
                                            // =Format(Sum(Fields!Valor.Value),"N2"). An empty type
                                            // uses Last.
                                            string tipoAgregacao = !string.IsNullOrWhiteSpace(partes[0]) ? partes[0] : "Last";
                                            string campo = campoNomeTratar(Campos, partes[1], false);
                                            string formato = partes.Length > 2 ? partes[2] : null;
                                            agrVlr = string.Format("{0}({1})", tipoAgregacao, campo);
                                            if (!string.IsNullOrWhiteSpace(formato))
                                                agrVlr = string.Format("=Format({0},\"{1}\")", agrVlr, formato);
                                            else
                                                agrVlr = string.Format("={0}", agrVlr);
                                        }
                                        else
                                            agrVlr = campoNomeTratar(Campos, agregacao, true);
                                        // Aggregates beyond the number of fields are dropped.
                                        if (c < tot.Agregacoes.Length)
                                            if (i == 0)
                                                tot.AgregacoesRotulos[c] = agrVlr;
                                            else
                                                tot.Agregacoes[c] = agrVlr;
                                    }
                                }
                                if (Preenchimento > 0)
                                    tot.Preenchimento = Preenchimento;
                            }
                            tot.Detalhamento = i == 0 ? DetalhamentoNivel.AgrupamentoAcima : DetalhamentoNivel.AgrupamentoAbaixo;
                            retorno.Add(tot);
                        }
                    }
                }
                return retorno.ToArray();
            }
        }
        private enum LinhaTipos
        {
            Titulo = 0,
            GrupoCabecalho = 1,
            Corpo = 2,
            GrupoRodape = 3
        }
        private class Linha
        {
            public LinhaTipos Tipo { get; set; }
            public string Grupo { get; set; }
        }

        private class DadosChaveValor
        {
            public string Chave { get; set; }
            public IEnumerable Valor { get; set; }
        }

        private string _impressaoModo;
        private string _impressaoModoImpressora;
        private PrinterSettings _impressaoModoConfig;
#pragma warning disable IDE1006 // Estilos de Nomenclatura
        private static string _URI = @"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
        private static string _URIrd = @"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
        private List<DadosChaveValor> _Origens = new List<DadosChaveValor>();
        private static CelulaBordas _bordaPadrao;
#pragma warning restore IDE1006 // Estilos de Nomenclatura

        #region visualizador
        /// <summary>
        /// Exporta um formulário aberto anteriormente com o método Abrir.
        /// </summary>
        /// <param name="FormularioRelatorio">Um formulárlo aberto anteriormente com o método Abrir.</param>
        /// <param name="Arquivo">O arquivo em que o relatório será salvo.</param>
        /// <returns>True, se a exportação for bem sucedida.</returns>
        public static bool PDFExportar(Form FormularioRelatorio, string Arquivo)
        {
            // Only a form created by Abrir can be exported. Any other form returns false.
            if (FormularioRelatorio is frmRelatorio rel)
                return rel.PDFExportar(Arquivo);
            return false;
        }
        /// <summary>
        /// Abre o Relatório (Exporta para arquivo sem exibir ao usuário).
        /// </summary>
        /// <param name="Arquivo">O nome do arquivo que será exportado o relatório gerado.</param>
        /// <param name="Dados">Uma lista com o nome do(s) DataSource(s) e o(s) DataTable(s). O primeiro está com o valor "null", isso quer dizer que esse é o DataSource Main, os outros DataTable em caso de ter mais de um DataSource deve ser incluído na lista com o nome do seu respectivo DataSource. Para relatórios com um DataSource o valor do string pode ficar nulo, mas para relatórios com mais de um DataSource é necessário declarar este valor. É possível passar o PRIMEIRO DataTable de cada DataSource também agrupados em um DataTable[], neste caso a primeira linha será considerada para este dado.</param>
        /// <param name="RelatoriosPersonalizados">Aqui é possível passar como parâmetro o layout desencado para ser usado em vez do layout padrão, usado em casos excepcionais. Atenção se usar os parâmetros 'Campos' e 'Totalizacoes' serão ignorados.</param>
        /// <param name="Parametros">Uma lista com strings em formato chave-valor. Onde tem a quantidade exata dos campos no relatório, que são passados como parâmetros. </param>
        /// <param name="Campos">Uma lista para formatiar os campos. Pode ser completado pela função CamposCompletar a partir do DataSource/DataTable.</param>
        /// <param name="Totalizacoes">O array de totalizadores que abaixo de determinado agrupamento realiza totalizações com funções agrupadas, uma linha é incluída abaixo do grupo com o totalizador.</param>
        /// <param name="Formato">O formato dos resultados gerados do relatório, Excel, Word, Image, ou PDF (padrão: PDF).</param>
        /// <returns>True, se a exportação for bem sucedida.</returns>
        public bool ArquivoExportar(string Arquivo, KeyValuePair<string, IEnumerable>[] Dados, KeyValuePair<string, Stream>[] RelatoriosPersonalizados = null, Dictionary<string, object> Parametros = null, Campo[] Campos = null, Totalizacao[] Totalizacoes = null, string Formato = "PDF")
        {
            // Abrir returns null in "DIRETO" print mode, so this cast and the next call need a
            // mode other than direct printing.
            using var frm = (frmRelatorio)Abrir(Dados, RelatoriosPersonalizados, Parametros, Campos, Totalizacoes);
            var retorno = frm.ArquivoExportar(Arquivo, Formato);
            return retorno;
        }
        /// <summary>
        /// Exporta um arquivo de um formulário de relatório, que já foi carregado
        /// </summary>
        /// <param name="FormularioRelatorio">O formulário aberto do relatório (sem exibir). Foi obrigatóriamente aberto com algum dos métodos que podem gerar um relatório.</param>
        /// <param name="Arquivo">O arquivo que o relatório será exportado</param>
        /// <param name="Formato">O tipo de arquivo que o relatório será gerado (PDF, Image, Excel, Word; Padrão: PDF)</param>
        /// <returns>True, depois de gravar o arquivo.</returns>
        public static bool ArquivoExportar(Form FormularioRelatorio, string Arquivo, string Formato = "PDF")
        {
            Warning[] warnings;
            string[] streamids;
            string mimeType, encoding, extension;
            var bytes = ((Report)((frmRelatorio)FormularioRelatorio).rpvRelatorio.LocalReport).Render(Formato, null, out mimeType, out encoding, out extension, out streamids, out warnings);
            var relatorioArquivo = new FileInfo(Arquivo);
            // Creates the target folder if it does not exist. FileMode.Create overwrites an
            // existing file.
            relatorioArquivo.Directory.Create();
            using (var fs = new FileStream(Arquivo, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
            return true;
        }
        /// <summary>
        /// Abre o Relatório (Exibição padrão).
        /// </summary>
        /// <param name="Dados">Uma lista com o nome do(s) DataSource(s) e o(s) DataTable(s). O primeiro está com o valor "null", isso quer dizer que esse é o DataSource Main, os outros DataTable em caso de ter mais de um DataSource deve ser incluído na lista com o nome do seu respectivo DataSource. Para relatórios com um DataSource o valor do string pode ficar nulo, mas para relatórios com mais de um DataSource é necessário declarar este valor. É possível passar o PRIMEIRO DataTable de cada DataSource também agrupados em um DataTable[], neste caso a primeira linha será considerada para este dado.</param>
        /// <param name="RelatoriosPersonalizados">Aqui é possível passar como parâmetro o layout desencado para ser usado em vez do layout padrão, usado em casos excepcionais. Atenção se usar os parâmetros 'Campos' e 'Totalizacoes' serão ignorados.</param>
        /// <param name="Parametros">Uma lista com strings em formato chave-valor. Onde tem a quantidade exata dos campos no relatório, que são passados como parâmetros. </param>
        /// <param name="Campos">Uma lista para formatiar os campos. Pode ser completado pela função CamposCompletar a partir do DataSource/DataTable.</param>
        /// <param name="Totalizacoes">O array de totalizadores que abaixo de determinado agrupamento realiza totalizações com funções agrupadas, uma linha é incluída abaixo do grupo com o totalizador.</param>
        public Form Abrir(KeyValuePair<string, IEnumerable>[] Dados, KeyValuePair<string, Stream>[] RelatoriosPersonalizados = null, Dictionary<string, object> Parametros = null, Campo[] Campos = null, Totalizacao[] Totalizacoes = null)
        {
            dadosFormatacaoTratar(ref Dados, ref Parametros, ref Campos, ref Totalizacoes);
            // "titulo" is used only when it is a string. It is appended to the window caption.
            string RelatorioTitulo = Parametros != null && Parametros.ContainsKey("titulo") && Parametros["titulo"] is string ? (string)Parametros["titulo"] : null;
            var frm = new frmRelatorio();
            if (Parametros != null && Parametros.ContainsKey("ImpressaoTipo") && Parametros["ImpressaoTipo"] != null)
            {
                frm.rpvRelatorio.Tag = Parametros["ImpressaoTipo"].ToString();
            }
            else
            {
                frm.rpvRelatorio.Tag = "Padrao";
            }

            if (!string.IsNullOrWhiteSpace(RelatorioTitulo))
                frm.Text += " - " + RelatorioTitulo;
            visualizadorConfigurar(frm.rpvRelatorio, Dados, RelatoriosPersonalizados, Parametros, Campos, Totalizacoes);
            // The print-mode fields are cleared before being read again, so values from an earlier
            // call do not carry over.
            _impressaoModo = null;
            _impressaoModoImpressora = null;
            _impressaoModoConfig = null;
            if (Parametros != null)
            {
                if (Parametros.ContainsKey("ImpressaoModo"))
                    _impressaoModo = ((string)Parametros["ImpressaoModo"] ?? "").ToUpper();
                if (Parametros.ContainsKey("ImpressaoModoImpressora"))
                    _impressaoModoImpressora = ((string)Parametros["ImpressaoModoImpressora"] ?? "").ToUpper();
                if (Parametros.ContainsKey("ImpressaoModoConfig"))
                    _impressaoModoConfig = (PrinterSettings)Parametros["ImpressaoModoConfig"];
                // In direct mode the viewer prints when rendering completes, and the caller gets
                // null instead of the form.
                if (_impressaoModo == "DIRETO")
                {
                    frm.rpvRelatorio.RenderingComplete += rpvRelatorio_RenderingComplete;
                    frm.rpvRelatorio.Show();
                    return null;
                }
            }
            return frm;
        }
        /// <summary>
        /// Quando os dados incluem a origem "formatacao", lê as suas linhas (dados, campo, totalizacao e demais parâmetros)
        /// e substitui de acordo os dados, os campos, as totalizações e os parâmetros passados.
        /// </summary>
        private static void dadosFormatacaoTratar(ref KeyValuePair<string, IEnumerable>[] Dados, ref Dictionary<string, object> Parametros, ref Campo[] Campos, ref Totalizacao[] Totalizacoes)
        {
            var dados = new Dictionary<string, IEnumerable>();
            foreach (var ite in Dados)
                dados[ite.Key ?? ""] = ite.Value;
            if (dados.ContainsKey("formatacao"))
            {
                var dadosNovos = new Dictionary<string, IEnumerable>();
                //colunas será uma coleção de todas as colunas necessárias, vale lembrar que se a coluna já existir pode reaproveitar esta coluna da origem direto do dado
                //para isso deve ser a mesmo nome da origem (diferença de maiúsculas e minúsculas não interferem)
                var tmpCampos = new List<Campo>();
                string dadosPrincipal = "";
                // If there is no keyless origin, the main data must be under the layouts' main
                // name, otherwise the lookup below throws.
                if (!dados.ContainsKey(dadosPrincipal))
                    dadosPrincipal = "dtsModelo";
                if (dados[dadosPrincipal] is DataTable[])
                {
                    foreach (DataColumn item in ((DataTable[])dados[dadosPrincipal])[0].Columns)
                        tmpCampos.Add(new Campo() { Nome = item.ColumnName, Rotulo = item.ColumnName, Largura = 0 });
                }
                // The main origin is always kept, even when no "dados" line mentions it.
                dadosNovos[dadosPrincipal] = dados[dadosPrincipal];

                var totalizacoesLocais = new List<Totalizacao>();
                if (Parametros == null)
                    Parametros = new Dictionary<string, object>();
                // Only the first table of the "formatacao" origin is read, and only column 0 of
                // each row.
                var d = ((DataTable[])dados["formatacao"])[0];
                int campoOrdem = 0;
                foreach (DataRow item in d.Rows)
                {
                    string lin = item[0] as string;
                    if (string.IsNullOrWhiteSpace(lin))
                        continue;
                    // Each non-blank row must contain '='. The name is everything before the first
                    // '=' and the value everything after it, so the value itself may contain '='.
                    var indIgual = lin.IndexOf('=');
                    string var = lin.Substring(0, indIgual);
                    string val = lin.Substring(indIgual + 1);
                    // "dados:Alias=Origin" publishes an existing origin under Alias, and
                    // "dados=Origin" makes it the keyless main origin. Unless the two names are
                    // the same, the entry under the origin's own name is removed.
                    if (var.StartsWith("dados"))
                    {
                        if (dados.ContainsKey(val))
                        {
                            string[] vars = textoQuebrar(var, ':');
                            string DadosNome = vars.Length == 1 ? "" : vars[1];
                            dadosNovos[DadosNome] = dados[val];
                            if (DadosNome != val && dadosNovos.ContainsKey(val))
                                dadosNovos.Remove(val);
                            continue;
                        }
                    }
                    if (var == "campo")
                    {
                        //busca campo passada também na origem de dados para verificar se já existe na geração automática de campos
                        Campo campoNovo = new Campo(val);
                        Campo campoAntigo = tmpCampos.FirstOrDefault(x => x.Nome == campoNovo.Nome);
                        if (campoAntigo != null)
                        {
                            tmpCampos.Remove(campoAntigo);
                        }
                        // Fields from formatting lines come first, in the order they were read,
                        // ahead of the columns found in the data. A line naming an existing column
                        // replaces it instead of adding a second one.
                        tmpCampos.Insert(campoOrdem++, campoNovo);
                    }
                    else if (var == "totalizacao")
                    {
                        var totalizacao = new Totalizacao(val);
                        totalizacoesLocais.Add(totalizacao);
                    }
                    else
                        Parametros[var] = val;
                }
                //totalizações que estavam usando o preenchimento negativo, usar o tamanho máximo
                totalizacoesLocais.ForEach(x => { if (x.Preenchimento < 0) x.Preenchimento = tmpCampos.Count; });
                //copia o objeto de campos de colunas auxiliar para o objeto original de tal forma que o objeto original não perca a referência
                Array.Resize(ref Dados, dadosNovos.Count);
                var auxMod = dadosNovos.ToArray();
                for (int i = 0; i < dadosNovos.Count; i++)
                    Dados[i] = auxMod[i];

                //se tiver algo nas variáveis originais, substitui pelo que está nas variáveis auxiliares, caso contrário se é nova segue a nova instancia
                if (tmpCampos.Count > 0)
                {
                    if (Campos == null)
                        Campos = tmpCampos.ToArray();
                    else
                    {
                        Array.Resize(ref Campos, tmpCampos.Count);
                        for (int i = 0; i < tmpCampos.Count; i++)
                            Campos[i] = tmpCampos[i];
                    }
                }
                else
                    Campos = null; //sem campos, sem relatório 
                //guarda totalização original
                if (totalizacoesLocais.Count > 0)
                {
                    if (Totalizacoes == null)
                        Totalizacoes = totalizacoesLocais.ToArray();
                    else
                    {
                        Array.Resize(ref Totalizacoes, totalizacoesLocais.Count);
                        for (int i = 0; i < totalizacoesLocais.Count; i++)
                            Totalizacoes[i] = totalizacoesLocais[i];
                    }
                }
                else
                    Totalizacoes = null;

                // "larguraajustar" rescales all field widths to that total, using the current
                // culture to parse the number.
                if (Parametros != null && Campos != null && Parametros.ContainsKey("larguraajustar"))
                {
                    string larguraAjutarStr = Parametros["larguraajustar"] as string;
                    if (!string.IsNullOrWhiteSpace(larguraAjutarStr))
                    {
                        float larguraAjustar = 0;
                        if (float.TryParse(larguraAjutarStr, out larguraAjustar))
                            CamposLarguraAjustar(ref Campos, larguraAjustar);
                    }
                }
            }
        }
        private static AlinhamentoPosicoes AlinhamentoDeParaObter(string alinhamento)
        {
            // Matches are exact and case-sensitive. Anything unknown, including null, gives
            // Padrao.
            switch (alinhamento ?? "")
            {
                case "e":
                case "esquerdo":
                case "esquerda":
                    return AlinhamentoPosicoes.Esquerdo;
                case "d":
                case "direito":
                case "direita":
                    return AlinhamentoPosicoes.Direito;
                case "c":
                case "centro":
                case "central":
                case "centralizado":
                case "meio":
                    return AlinhamentoPosicoes.Central;
                default:
                    return AlinhamentoPosicoes.Padrao;
            }
        }
        /// <summary>
        /// Quebra o texto passado em todos os separadores especificados
        /// </summary>
        /// <param name="Texto">O texto a ser quebrado</param>
        /// <param name="Separador">O caractere que serve como separador</param>
        /// <returns>O texto quebrado</returns>
        private static string[] textoQuebrar(string Texto, char Separador)
        {
            // "\" followed by the separator is an escape. The pair is swapped for a placeholder
            // before the split and turned back into a plain separator afterwards. For example,
            // "a\;b;c" split on ';' gives "a;b" and "c".
            Texto = Texto.Replace("\\" + Separador, "{@%$&}"); //uma espécie de sequencia de escape
            // StringSplitOptions.None keeps empty parts, so positions stay fixed. For example,
            // "Nome;;30" keeps an empty label in position 1.
            var vars = Texto.Split(new char[] { Separador }, StringSplitOptions.None);
            for (int i = 0; i < vars.Length; i++)
                vars[i] = vars[i].Replace("{@%$&}", Separador.ToString());
            return vars;
        }
        private void rpvRelatorio_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (_impressaoModo == "DIRETO")
            {
                if (sender is ReportViewer rpv)
                {
                    try
                    {
                        // With no printer name and no printer settings the user picks a printer.
                        // Otherwise printing goes straight to the given printer.
                        if (string.IsNullOrWhiteSpace(_impressaoModoImpressora) && _impressaoModoConfig == null)
                            rpv.PrintDialog();
                        else
                            new ReportViewerImpressao().Imprimir(rpv.LocalReport, _impressaoModoImpressora, _impressaoModoConfig);
                    }
                    catch (Exception ex)
                    {
                        // The error's stack trace is written to a new file in the temp folder, and
                        // the user is told the printer may not be compatible.
                        string tmpDir = Environment.GetEnvironmentVariable("temp");
                        string texto = ex.StackTrace ?? "{sem informação de rastreio}";
                        File.WriteAllText(tmpDir + @"\" + Guid.NewGuid().ToString().Replace("-", "") + ".erroImpressaoLog", texto, Encoding.UTF8);
                        MessageBox.Show("Não foi possível imprimir diretamente, talvez a impressora selecionada não seja compatível com este método!" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // In direct mode the form is only a vehicle for printing, so it is closed
                    // whether or not printing worked.
                    if (rpv.ParentForm != null)
                        rpv.ParentForm.Close();
                }
            }
            // These fields are reset after every render so a later refresh does not print again.
            _impressaoModo = null;
            _impressaoModoImpressora = null;
            _impressaoModoConfig = null;
        }
        private static CelulaBordas BordaPadraoObter(Dictionary<string, object> Parametros)
        {
            // A "bordas" value that is not a string gives Padrao, the same as a missing one.
            if (Parametros != null && Parametros.ContainsKey("bordas"))
                return BordaDeParaObter(Parametros["bordas"] as string);
            return CelulaBordas.Inferior;
        }
        private static CelulaBordas BordaDeParaObter(string borda)
        {
            var retorno = CelulaBordas.Padrao;
            if (!string.IsNullOrWhiteSpace(borda))
            {
                borda = borda.ToLower();
                // Once text is given, anything that is not recognised adds no side, so an unknown
                // word means no border.
                retorno = CelulaBordas.Nenhum;
                if (borda == "padrao" || borda == "padrão" || borda == "p")
                    return CelulaBordas.Padrao;
                else if (borda == "completa" || borda == "todos" || borda == "c" || borda == "t")
                    return CelulaBordas.Completa;
                else
                {
                    // Sides are combined with '|'. For example, "s|i" gives top and bottom.
                    var bordaValores = borda.Split('|');
                    for (int i = 0; i < bordaValores.Length; i++)
                    {
                        switch (bordaValores[i])
                        {
                            case "s":
                            case "superior":
                            case "cima":
                            case "top":
                                retorno |= CelulaBordas.Superior;
                                break;
                            case "i":
                            case "inferior":
                            case "baixo":
                            case "botton":
                                retorno |= CelulaBordas.Inferior;
                                break;
                            case "e":
                            case "esquerda":
                            case "left":
                                retorno |= CelulaBordas.Esquerda;
                                break;
                            case "d":
                            case "direita":
                            case "right":
                                retorno |= CelulaBordas.Direita;
                                break;
                        }
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Prepara o localreport para exibição, passagem dos dados e definição dos parâmetros.
        /// </summary>
        /// <param name="Visualizador">O visualizador do relatório</param>
        /// <param name="Dados">As origens de dados</param>
        /// <param name="Parametros">Os parâmetros do relatório</param>
        private void visualizadorConfigurar(object Visualizador, KeyValuePair<string, IEnumerable>[] Dados, KeyValuePair<string, Stream>[] RelatoriosPersonalizados = null, Dictionary<string, object> Parametros = null, Campo[] Campos = null, Totalizacao[] Totalizacoes = null)
        {
            var v = (ReportViewer)Visualizador;
            // ToDictionary throws when two fields or two totals share a name.
            var cmp = Campos != null ? Campos.ToDictionary(ite => ite.Nome, ite => ite) : null;
            var tot = Totalizacoes != null ? Totalizacoes.ToDictionary(ite => ite.Nome, ite => ite) : null;

            _Origens = new List<DadosChaveValor>();
            foreach (var ite in Dados)
                _Origens.Add(new DadosChaveValor()
                {
                    Chave = ite.Key,
                    Valor = ite.Value is DataTable ? (IEnumerable)new DataTable[1] { (DataTable)ite.Value } : ite.Value //um DataTable é guardado dentro de um array, os demais IEnumerable ficam como são
                });
            v.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;

            //preenche as origens dos relatórios personalizados de UM layout de relatório (ao menos que a solução atual seja expandida)
            var relPerSubs = new Dictionary<string, XmlDocument>();
            if (RelatoriosPersonalizados != null)
            {
                foreach (var ite in RelatoriosPersonalizados)
                    if (ite.Key.Contains(":")) //significa que é uma origem
                    {
                        var reiKey = ite.Key.Split(':');
                        var doc = new XmlDocument();
                        doc.Load(ite.Value);
                        relPerSubs[reiKey[1]] = doc;
                    }
            }
            //outra coisa interessante é que pode ser passado o rdlc principal como parâmetro conforme os parâmetro no cabeçalho de resumo
            Stream personalizado = null;
            if (RelatoriosPersonalizados != null)
            {
                foreach (var ite in RelatoriosPersonalizados)
                    if (ite.Key == "relatorio")
                    {
                        personalizado = ite.Value;
                        break;
                    }
            }
            var dispPadrao = DisposicaoObter(Parametros);
            _bordaPadrao = BordaPadraoObter(Parametros);
            var rel = XMLCarregar(personalizado, dispPadrao);
            foreach (var ite in _Origens)
            {
                // Only the keyless or "dtsModelo" origin drives the generated structure. The other
                // origins only supply data.
                if (string.IsNullOrEmpty(ite.Chave) || ite.Chave == "dtsModelo") //caso seja o DataSource Principal, ou se for o único (sem chave)
                {
                    bool primeiroElemento = EstruturaCriar(ite.Valor, ref cmp, ref Parametros, ref tot);
                    if (primeiroElemento)
                    {
                        // With at least one row, formula and total parameters are applied. With no
                        // rows, the placeholder message below is used instead.
                        Parametros_FormulasEmCampoTotalizacoesCriarAlterar(ref cmp, Parametros, ref tot);
                    }
                    else
                    {
                        double larguraTotal = 0;
                        bool colunaRotulo = false;
                        Campo colunaAlternativa = null; //se não tiver rótulo de campo em nenhum lugar, Fields sem nome para relatório sem informação é melhor nem mostrar as demais (sem dado só o rótulo)
                        foreach (var item in cmp.Values)
                        {
                            colunaRotulo |= !string.IsNullOrWhiteSpace(item.Rotulo);
                            larguraTotal += item.Largura;
                            if (item.Largura > 0 && colunaAlternativa == null)
                                colunaAlternativa = item;
                        }
                        // With no rows and no label in any field, the first visible column takes
                        // the full width and shows a message, and the other columns are hidden.
                        if (colunaAlternativa != null && !colunaRotulo)
                        {
                            colunaAlternativa.Largura = larguraTotal;
                            colunaAlternativa.Rotulo = "Relatório sem informações";
                            foreach (var item in cmp.Values)
                                if (item != colunaAlternativa)
                                    item.Largura = 0;
                        }
                    }
                    // If there is more than one main origin, each one rebuilds the same document
                    // in turn.
                    rel = XMLCriar(ref rel, cmp, tot, Parametros);
                }
            }
            v.DocumentoCacheXML = rel;
            v.DocumentoSubsCacheXMLDefinir(relPerSubs);
            foreach (var ite in _Origens)
            {
                var nomes = v.LocalReport.GetDataSourceNames();
                // A keyless origin takes the name of the first DataSet in the layout, so it binds
                // to whatever the layout declares.
                if (string.IsNullOrEmpty(ite.Chave))
                    ite.Chave = XMLDadosOrigemNomeObter(rel);
                // Origins the layout does not declare are ignored rather than added.
                if (nomes.Contains(ite.Chave))
                    if (ite.Valor is DataTable[])
                        v.LocalReport.DataSources.Add(new ReportDataSource(ite.Chave, ((DataTable[])ite.Valor)[0]));
                    else
                        v.LocalReport.DataSources.Add(new ReportDataSource(ite.Chave, ite.Valor));
            }
            try
            {
                //tratamento se ocorrer algum erro na passagem dos parâmetros, geralmente o relatório customizado não tem a definição okay
                var parametrosReporter = v.LocalReport.GetParameters();
                // Only parameters the layout declares are set. Values are passed as strings, and
                // null stays null.
                foreach (var parametro in Parametros)
                {
                    if (parametrosReporter.Any(par => par.Name == parametro.Key))
                        v.LocalReport.SetParameters(new ReportParameter(parametro.Key, parametro.Value != null ? parametro.Value.ToString() : null));
                }
                v.ZoomMode = ZoomMode.PageWidth;
                var exibicaoModoNormal = false;
                if (Parametros != null)
                {
                    if (Parametros.ContainsKey("exibicaomodonormal") && Parametros["exibicaomodonormal"] != null)
                        bool.TryParse(Parametros["exibicaomodonormal"].ToString(), out exibicaoModoNormal);
                }
                // The default is print layout. The "exibicaomodonormal" parameter must parse as a
                // bool to switch to normal view.
                v.SetDisplayMode(exibicaoModoNormal ? DisplayMode.Normal : DisplayMode.PrintLayout);
            }
            catch (Exception ex)
            {
                var erroTxt = "Ocorreu um erro ao carregar a definição completa do relatório para a passagem dos parâmetros!" + Environment.NewLine + Environment.NewLine + ex.Message;
                while (ex.InnerException != null)
                {
                    erroTxt += " " + Environment.NewLine + Environment.NewLine + ex.InnerException.Message;
                    ex = ex.InnerException;
                }
                // The viewer is disposed before the exception is raised again, so no half-loaded
                // report stays on screen. The inner messages are combined into one text.
                v.Dispose(); //para que na tela não fique relatório incorreto
                throw new Exception(erroTxt);
            }
        }

        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            //fornece aos subrelatórios as origens de dados com o mesmo nome
            foreach (var ds in e.DataSourceNames)
            {
                // Subreports take their data from the static list of the last configured report,
                // matched by exact name.
                foreach (var ite in _Origens)
                    if (ite.Chave == ds)
                        if (ite.Valor is DataTable[])
                            e.DataSources.Add(new ReportDataSource(ite.Chave, ((DataTable[])ite.Valor)[0]));
                        else
                            e.DataSources.Add(new ReportDataSource(ite.Chave, ite.Valor));
            }
        }

        /// <summary>
        /// Abre o relatório de exemplo com dados de teste.
        /// </summary>
        internal void Abrir2()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Coluna1", typeof(object));
            dt.Columns.Add("Coluna2", typeof(object));
            dt.Columns.Add("Coluna3", typeof(object));
            for (int i = 0; i < 12; i++)
            {
                dt.Rows.Add(new object[] { 1, "Teste", 10.10 });
                dt.Rows.Add(new object[] { 2, "Teste2", 20.05 });
                dt.Rows.Add(new object[] { 3, "TesteUlt", 8d });
                dt.Rows.Add(new object[] { 4, "TesteUlt2", 12d });
                dt.Rows.Add(new object[] { 5, "TesteUlt2", 10.80 });
            }
            ReportDataSource ds = new ReportDataSource("dtsModelo", dt);

            frmRelatorio frm = new frmRelatorio();
            frm.rpvRelatorio.LocalReport.ReportEmbeddedResource = "Ideal.NET.Relatorio.rptExemplo.rdlc";
            frm.rpvRelatorio.LocalReport.DataSources.Add(ds);

            frm.rpvRelatorio.RefreshReport();
            frm.ShowDialog();
            frm.rpvRelatorio.Dispose();
            frm.Dispose();
        }
        #endregion
        #region rdlc
        private static bool EstruturaCriar(IEnumerable Dados, ref Dictionary<string, Campo> Campos, ref Dictionary<string, object> Parametros, ref Dictionary<string, Totalizacao> Totalizacoes)
        {
            object dadosPrimeiro = null;
            bool primeiroDado = false;
            foreach (var linha in Dados)
            {
                dadosPrimeiro = linha;
                primeiroDado = true;
                break;
            }
            // The element type decides how columns are read. A null type, for example from a
            // non-generic collection, goes to the property branch.
            var linhaTipo = LinhaTipoTentarObter(Dados);
            //cria os campos e as totalizações apenas quando não foram passados; os tipos dos campos existentes são sempre atualizados
            bool criarCampo = Campos == null, alterarTipoCampo = true, criarTotalizacao = Totalizacoes == null;
            if (linhaTipo == typeof(System.Data.Common.DbDataRecord))
            {
                var linha = (System.Data.Common.DbDataRecord)dadosPrimeiro;
                for (int j = 0; j < linha.FieldCount; j++)
                {
                    string campoNome = linha.GetName(j);
                    object campoValor = linha.GetValue(j);
                    Type campoTipo = linha.GetFieldType(j);
                    Dados_CamposParametrosTotalizacoesSeNecessCriar(campoNome, campoValor, campoTipo, criarCampo, alterarTipoCampo, criarTotalizacao, ref Campos, ref Parametros, ref Totalizacoes);
                }
            }
            else if (linhaTipo == typeof(DataTable)) //apenas o primeiro é efetivamente carregado...
            {
                var colunas = ((DataTable)dadosPrimeiro).Columns;
                //primeira e única linha que se importa, a partir da primeira é que os dados são ignorados
                dadosPrimeiro = ((DataTable)dadosPrimeiro).Rows.OfType<DataRow>().FirstOrDefault();
                foreach (DataColumn campo in colunas.OfType<DataColumn>())
                {
                    string campoNome = campo.ColumnName;
                    object campoValor = null;
                    if (dadosPrimeiro != null)
                        campoValor = ((DataRow)dadosPrimeiro)[campoNome];
                    Type campoTipo = campo.DataType;
                    Dados_CamposParametrosTotalizacoesSeNecessCriar(campoNome, campoValor, campoTipo, criarCampo, alterarTipoCampo, criarTotalizacao, ref Campos, ref Parametros, ref Totalizacoes);
                }
                // A table counts as data only when it has a first row.
                primeiroDado = dadosPrimeiro != null;
            }
            else if (dadosPrimeiro is Dictionary<string, object>)
            {
                // A list of dictionaries, which gives no element type, takes its fields from the
                // keys of the first one.
                foreach (var campo in (Dictionary<string, object>)dadosPrimeiro)
                    Dados_CamposParametrosTotalizacoesSeNecessCriar(campo.Key, campo.Value, campo.Value?.GetType() ?? typeof(object), criarCampo, alterarTipoCampo, criarTotalizacao, ref Campos, ref Parametros, ref Totalizacoes);
            }
            else
            {
                //caso que não seja os tipos conhecidos, os campos são obtidos das propriedades do tipo dos elementos da coleção
                // A non-generic collection gives no element type, so its first element's is used.
                ColunasTiposListar(linhaTipo ?? dadosPrimeiro?.GetType() ?? typeof(object), false, out PropertyInfo[] campos);
                foreach (var campo in campos)
                {
                    string campoNome = campo.Name;
                    object campoValor = null;
                    if (dadosPrimeiro != null)
                        campoValor = campo.GetValue(dadosPrimeiro, null);
                    Type campoTipo = campo.PropertyType;
                    Dados_CamposParametrosTotalizacoesSeNecessCriar(campoNome, campoValor, campoTipo, criarCampo, alterarTipoCampo, criarTotalizacao, ref Campos, ref Parametros, ref Totalizacoes);
                }
                // For generic collections, a sample element counts as data only when one was
                // actually found.
                primeiroDado = dadosPrimeiro != null;
            }
            return primeiroDado;
        }
        private static void Dados_CamposParametrosTotalizacoesSeNecessCriar(string Nome, object Valor1, Type Tipo, bool CampoCriar, bool ParametroAdicionar, bool TotalizacaoCriar, ref Dictionary<string, Campo> Campos, ref Dictionary<string, object> Parametros, ref Dictionary<string, Totalizacao> Totalizacoes)
        {
            if (TotalizacaoCriar)
            {
                if (Totalizacoes == null)
                    Totalizacoes = new Dictionary<string, Totalizacao>();
                Dados_TotalizacoesAdicionar(Nome, Valor1, ref Totalizacoes);
            }
            if (ParametroAdicionar)
            {
                if (Parametros == null)
                    Parametros = new Dictionary<string, object>();
                Dados_ParametrosAdicionar(Nome, Valor1, ref Parametros);
            }
            if (CampoCriar)
            {
                if (Campos == null)
                    Campos = new Dictionary<string, Campo>();
                Dados_CamposAdicionar(Nome, Valor1, Tipo, ref Campos);
            }
            else
                Dados_CamposAdicionar(Nome, Valor1, Tipo, ref Campos, true);
        }
        private static RelatorioDisposicao DisposicaoObter(Dictionary<string, object> Parametros)
        {
            // Only a value starting with "r" (for example "retrato") gives portrait. Anything
            // else, including a missing value, gives landscape.
            if (Parametros != null && Parametros.ContainsKey("disposicao") && !string.IsNullOrWhiteSpace((string)Parametros["disposicao"]) && ((string)Parametros["disposicao"]).ToLower().StartsWith("r"))
                return RelatorioDisposicao.Retrato;
            return RelatorioDisposicao.Paisagem;
        }
        private static void Parametros_FormulasEmCampoTotalizacoesCriarAlterar(ref Dictionary<string, Campo> Campos, Dictionary<string, object> Parametros, ref Dictionary<string, Totalizacao> Totalizacoes)
        {
            foreach (var item in Parametros)
            {
                // "formula:Field" replaces that field's cell content with the parameter value.
                // Names that do not match a field are ignored.
                if (item.Key.ToLower().StartsWith("formula"))//no caso de ser uma fórmula, o valor no campo em campos será alterado conforme a declarada na instância campos, no caso a origem
                {
                    string[] parms = item.Key.Split(':');
                    if (parms.Length > 1)
                    {
                        string campo = parms[1];
                        if (Campos.ContainsKey(campo))
                            Campos[campo].Valor1 = item.Value;
                    }
                }
                else if (item.Key.ToLower().StartsWith("totalizacao"))
                {
                    if (Totalizacoes.ContainsKey(item.Key))
                        Totalizacoes[item.Key] = new Totalizacao(item.Key, (string)item.Value);
                    else
                        Totalizacoes.Add(item.Key, new Totalizacao(item.Key, (string)item.Value));
                }
            }
        }
        private static void Dados_CamposAdicionar(string Nome, object Valor1, Type CampoTipo, ref Dictionary<string, Campo> Campos, bool TipoAtualizar = false)
        {
            // Columns whose names start with "parametros" or "totalizacao" carry settings and
            // never become visible fields.
            if (TipoAtualizar || (!Nome.ToLower().StartsWith("parametros") && !Nome.ToLower().StartsWith("totalizacao")))
            {
                if (TipoAtualizar)
                {
                    if (Campos.ContainsKey(Nome))
                        Campos[Nome].Tipo = CampoTipo;
                }
                else
                {
                    var campo = new Campo(Nome, Valor1, CampoTipo);
                    Campos.Add(campo.Nome, campo);
                }
            }
            //tratamento de cenários específicos tipos
            if (Campos.ContainsKey(Nome))
            {
                var tipo = Nullable.GetUnderlyingType(Campos[Nome].Tipo) ?? Campos[Nome].Tipo;
                // Dates default to short date format and left alignment. An explicit format or
                // alignment is kept.
                if (tipo == typeof(DateTime))
                {
                    if (string.IsNullOrEmpty(Campos[Nome].Formato))
                        Campos[Nome].Formato = "d";
                    if (Campos[Nome].Alinhamento == AlinhamentoPosicoes.Padrao)
                        Campos[Nome].Alinhamento = AlinhamentoPosicoes.Esquerdo;
                }
                else if (tipo == typeof(decimal) || tipo == typeof(double))
                {
                    if (string.IsNullOrEmpty(Campos[Nome].Formato))
                    {
                        var casasDecimais = 0;
                        if (Valor1 != null && Valor1 != DBNull.Value && tipo == typeof(decimal))
                        {
                            try
                            {
                                //a quantidade de casas decimais (escala) do decimal passado
                                casasDecimais = BitConverter.GetBytes(decimal.GetBits((decimal)Valor1)[3])[2];
                            }
                            catch (Exception)
                            {
                                casasDecimais = 0;
                            }
                        }
                        if (casasDecimais < 2)
                            casasDecimais = 2;
                        Campos[Nome].Formato = "N" + casasDecimais.ToString();
                    }
                    if (Campos[Nome].Alinhamento == AlinhamentoPosicoes.Padrao)
                        Campos[Nome].Alinhamento = AlinhamentoPosicoes.Direito;
                }
                else if (tipo == typeof(int) || tipo == typeof(long))
                {
                    if (Campos[Nome].Alinhamento == AlinhamentoPosicoes.Padrao)
                        Campos[Nome].Alinhamento = AlinhamentoPosicoes.Direito;
                }
            }
        }
        private static void Dados_ParametrosAdicionar(string Nome, object Valor1, ref Dictionary<string, object> Parametros)
        {
            if (Nome.ToLower().StartsWith("parametros"))
            {
                // The column value holds "key:value;key:value". A key that already exists makes
                // Add throw.
                Dictionary<string, string> subParametros = ParametrosCriar(Valor1.ToString());
                foreach (var subParam in subParametros)
                    Parametros.Add(subParam.Key, subParam.Value);
            }
        }
        private static void Dados_TotalizacoesAdicionar(string Nome, object Valor1, ref Dictionary<string, Totalizacao> Totalizacoes)
        {
            if (Nome.ToLower().StartsWith("totalizacao"))
            {
                var totalizacao = new Totalizacao(Nome, Valor1.ToString());
                if (!string.IsNullOrEmpty(totalizacao.Nome))
                    Totalizacoes.Add(totalizacao.Nome, totalizacao);
            }
        }
        private static Dictionary<string, string> ParametrosCriar(string Valor1)
        {
            if (Valor1 == null)
                return null;
            var ret = new Dictionary<string, string>();
            var parametros = Valor1.Split(';');
            foreach (var parametro in parametros)
            {
                var ind = parametro.IndexOf(":");
                // Parts with no ':' or starting with ':' are skipped.
                if (ind > 0)
                {
                    var key = parametro.Substring(0, ind);
                    var val = parametro.Substring(ind + 1);
                    ret.Add(key, val);
                }
            }
            return ret;
        }
        private static string RotuloSubstituir(string Texto)
        {
            // The specific tokens must be replaced before the lone "_", otherwise "_ptt_" would
            // already have turned into spaces. For example, "Valor_pct_" becomes "Valor%" and
            // "Total_Geral" becomes "Total Geral".
            Texto = Texto.Replace("_ptt_", ".");
            Texto = Texto.Replace("_vgg_", ",");
            Texto = Texto.Replace("_brr_", "/");
            Texto = Texto.Replace("_brri_", @"\");
            Texto = Texto.Replace("_pct_", "%");
            Texto = Texto.Replace("_spc_", " ");
            Texto = Texto.Replace("_hif_", "-");
            Texto = Texto.Replace("_", " ");
            return Texto;
        }
        private static string XMLDadosOrigemNomeObter(XmlDocument Documento)
        {
            var dataSet = (XmlElement)Documento.GetElementsByTagName("DataSet")[0];
            // Uses the first DataSet in document order.
            return dataSet.Attributes["Name"].Value;
        }
        private static XmlDocument XMLCarregar(Stream RelatorioPersonalizado = null, RelatorioDisposicao RelatorioInternoDisposicao = RelatorioDisposicao.Paisagem)
        {
            Stream layoutStream = null;
            if (RelatorioPersonalizado == null)
                if (RelatorioInternoDisposicao == RelatorioDisposicao.Paisagem)
                    layoutStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Ideal.NET.Relatorio.rptA4Paisagem.rdlc");
                else
                    layoutStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Ideal.NET.Relatorio.rptA4Retrato.rdlc");
            else
                layoutStream = RelatorioPersonalizado;
            var documento = new XmlDocument();
            documento.Load(layoutStream);
            return documento;
        }
        private static XmlDocument XMLCriar(ref XmlDocument Documento, Dictionary<string, Campo> Campos, Dictionary<string, Totalizacao> Totalizacoes, Dictionary<string, object> Parametros)
        {
            if (Totalizacoes == null)
                Totalizacoes = new Dictionary<string, Totalizacao>();
            //cada quebra de linha no subtítulo aumenta a altura do cabeçalho da página
            if (Parametros.ContainsKey("subtitulo"))
            {
                int subtituloLinhas = LinhasQuebraContar((string)Parametros["subtitulo"]);
                if (subtituloLinhas > 0)
                {
                    var pageHeader = Documento.GetElementsByTagName("PageHeader");
                    double altura = CentimetrosDbl(pageHeader[0]["Height"].InnerText);
                    if (altura > 0)
                    {
                        // Each line break in the subtitle adds 0.298 cm to the page header. For
                        // example, a 2.5cm header with a two-line-break subtitle becomes 3.096 cm.
                        // If the height is not given in cm, it reads as 0 and the header is left
                        // as it is.
                        altura += subtituloLinhas * 0.298;
                        // CentimetrosStr divides by 1000, so the height is multiplied here to get
                        // back the same centimetres.
                        pageHeader[0]["Height"].InnerText = CentimetrosStr(altura * 1000);
                    }
                }
            }
            string linhaCorpoNegrito = Parametros.ContainsKey("linhaCorpoNegrito") ? Parametros["linhaCorpoNegrito"] as string : null;
            //Matriz
            //Fields: Instância dos campos
            var fields = Documento.GetElementsByTagName("Fields");
            // The generated parts of the tablix are cleared from the layout and rebuilt from the
            // fields and totals.
            if (fields != null && fields.Count > 0)
                fields[0].RemoveAll();
            //TablixColumns, largura das Colunas
            var TablixColumns = Documento.GetElementsByTagName("TablixColumns");
            if (TablixColumns != null && TablixColumns.Count > 0)
                TablixColumns[0].RemoveAll();
            //TablixRows, Instância das linhas de detalhamento, grupos e rodapés
            var TablixRows = Documento.GetElementsByTagName("TablixRows");
            if (TablixRows != null && TablixRows.Count > 0)
                TablixRows[0].RemoveAll();
            //TablixColumnHierarchy, configuração das colunas do relatório
            var TablixColumnHierarchy = Documento.GetElementsByTagName("TablixColumnHierarchy");
            if (TablixColumnHierarchy != null && TablixColumnHierarchy.Count > 0)
                TablixColumnHierarchy[0].RemoveAll();
            //TablixRowHierarchy, configuração das Linhas de detalhamento, grupos e rodapés do relatório
            var TablixRowHierarchy = Documento.GetElementsByTagName("TablixRowHierarchy");
            if (TablixRowHierarchy != null && TablixRowHierarchy.Count > 0)
                TablixRowHierarchy[0].RemoveAll();

            //Criação das estruturas principais
            //a seção de fields mapea os campos para serem usados na estrutura do relatório, também ajuda o RdlcViewer a identificar os campos, podem ser alterados posteriormente para melhorias na formatação
            //COLUNAS são do detalhamento, linhas são grupos de colunas de detalhamento.
            //Preenchendo os campos da estrutura XML
            for (int i = 0; i < Campos.Count; i++)
            {
                //Fields
                XNoCriar(ref Documento, "Field", "Fields");
                // Field order comes from dictionary enumeration, and every loop below relies on
                // the same order.
                XNoCriar(ref Documento, "Name", "Field", Campos.ToList()[i].Key, XmlNodeType.Attribute, null);
                XNoCriar(ref Documento, "DataField", "Field", Campos.ToList()[i].Key);
                // The type name is "System." plus the short name, for example "System.Decimal".
                // Nullable types give "System.Nullable`1".
                XNoCriar(ref Documento, "rd:TypeName", "Field", "System." + (Campos.ToList()[i].Value.Tipo ?? typeof(string)).Name, XmlNodeType.Element, _URIrd);
            }
            for (int i = 0; i < Campos.Count; i++)
            {
                //TablixColumn
                XNoCriar(ref Documento, "TablixColumn", "TablixColumns");
                XNoCriar(ref Documento, "Width", "TablixColumn", PolegadasStr(Campos.ToList()[i].Value.Largura));
            }

            var grupos = new List<Linha>();
            //título
            grupos.Add(new Linha() { Tipo = LinhaTipos.Titulo });
            //corpo
            grupos.Add(new Linha() { Tipo = LinhaTipos.Corpo });
            //grupos e totalizações
            if (Totalizacoes.Count > 0)
            {
                // One total can produce both a header and a footer row. A total with Detalhamento
                // Agrupamento adds no row and only takes part in the grouping hierarchy.
                foreach (var item in Totalizacoes)
                {
                    if (item.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima)
                    {
                        // Header rows are inserted right after the title, so each later total puts
                        // its header above the earlier ones. Footer rows are appended, so each
                        // later total puts its footer below the earlier ones. For example, totals
                        // A then B, both AgrupamentoAbaixoAcima, produce: Titulo, header B, header
                        // A, Corpo, footer A, footer B. This order matches the row hierarchy,
                        // where the last total in enumeration order is the outermost group.
                        grupos.Insert(1, new Linha() { Grupo = item.Key, Tipo = LinhaTipos.GrupoCabecalho });
                        grupos.Insert(grupos.Count, new Linha() { Grupo = item.Key, Tipo = LinhaTipos.GrupoRodape });
                    }
                    if (item.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixo)
                    {
                        grupos.Insert(grupos.Count, new Linha() { Grupo = item.Key, Tipo = LinhaTipos.GrupoRodape });
                    }
                    if (item.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAcima)
                    {
                        grupos.Insert(1, new Linha() { Grupo = item.Key, Tipo = LinhaTipos.GrupoCabecalho });
                    }
                }
            }
            bool qualquerRotulo = false;
            //Rótulos personalizáveis com justificativa, mesclagens: uma linha de células mescladas acima do título
            string celulasMesclagem = Parametros != null && Parametros.ContainsKey("celulasMesclagem") ? (string)Parametros["celulasMesclagem"] : null;
            if (!string.IsNullOrWhiteSpace(celulasMesclagem))
            {
                XNoCriar(ref Documento, "TablixRow", "TablixRows");
                XNoCriar(ref Documento, "Height", "TablixRow", PolegadasStr(4));
                XNoCriar(ref Documento, "TablixCells", "TablixRow");
                var valMer = textoQuebrar(celulasMesclagem, ':');
                int totCampos = Campos.Count;
                int valMerLn = 0;
                // Uses up the columns one merged cell at a time. Each ':' part of celulasMesclagem
                // has the form "fill;value;alignment;border". For example, "2;=\"A\":3;=\"B\"" on
                // 5 columns gives one cell spanning 2 columns and one spanning 3. Missing parts or
                // a fill of 0 count as one column each, so the loop always ends.
                while (totCampos > 0)
                {
                    var valMerCel = (valMer.Length > valMerLn ? valMer[valMerLn] : "").Split(';');
                    int preenchimento = 0;
                    if (valMerCel.Length > 0)
                        int.TryParse(valMerCel[0], out preenchimento);
                    if (preenchimento == 0)
                        preenchimento = 1;
                    valMerLn++;
                    // If the last fill is larger than the columns left, totCampos goes negative
                    // and the loop stops. The spans are not clipped to the column count.
                    totCampos -= preenchimento;

                    XNoCriar(ref Documento, "TablixCell", "TablixCells");
                    var XTabCelMerg = XNoCriar(ref Documento, "CellContents", "TablixCell");
                    string nome = "txtMesclado_" + valMerLn.ToString();
                    string valor = valMerCel.Length > 1 ? valMerCel[1] : null;
                    string negrito = "Bold";
                    // Merged cells are centred unless the third part gives an alignment.
                    AlinhamentoPosicoes alinhamento = AlinhamentoDeParaObter(string.IsNullOrWhiteSpace(valMerCel.Length > 2 ? valMerCel[2] : null) ? "centro" : valMerCel[2]); //padrão como o centro
                    var borda = BordaDeParaObter(valMerCel.Length > 3 ? valMerCel[3] : null);
                    XTabCelMerg.AppendChild(XGeralCaixaTexto(ref Documento, nome, valor, negrito, alinhamento, null, borda));
                    if (preenchimento > 1)
                    {
                        // Empty placeholder cells follow the ColSpan so the number of cells in the
                        // row still equals the number of columns.
                        XNoCriar(ref Documento, "ColSpan", XTabCelMerg, preenchimento.ToString());
                        for (int m = 0; m < (preenchimento - 1); m++)
                        {
                            XNoCriar(ref Documento, "TablixCell", "TablixCells");
                        }
                    }
                }
            }
            for (int e = 0; e < grupos.Count; e++)
            {
                var grp = grupos[e];
                //TablixRow
                XNoCriar(ref Documento, "TablixRow", "TablixRows");
                //Height: A Altura da linha não é efetivamente Respeitado, mas tem que passar algo, senão o Rederizador não consegue montar o cabeçalho e causa um erro
                XNoCriar(ref Documento, "Height", "TablixRow", PolegadasStr(4));
                //Nó que carrega as colunas (campos em si)
                XNoCriar(ref Documento, "TablixCells", "TablixRow");

                int preenchimento_anterior = 0;
                for (int c = 0; c < Campos.Count; c++)
                {
                    var campo = Campos.ToList()[c].Value;
                    //Preenchimento: Verifica a tabela de totalizações, para ver se alguma delas será preenchida neste campo, neste grupos neste campo passado
                    int preenchimento = 0;
                    foreach (var total in Totalizacoes)
                    {
                        // Only the total owning this row can merge cells, and only starting at its
                        // PosicaoInicial.
                        if (total.Key == grp.Grupo && total.Value.PosicaoInicial == c + 1)
                        {
                            preenchimento = total.Value.Preenchimento;
                            break;
                        }
                    }
                    //As células de rodapé ficam separaradas, por isso é necessário estas células em separado, cabeçalhos e colunas
                    if (preenchimento == 0)
                        preenchimento = 1;

                    XNoCriar(ref Documento, "TablixCell", "TablixCells");
                    var TabCelUni = XNoCriar(ref Documento, "CellContents", "TablixCell");

                    //Defaults
                    string caixaValor = null;
                    string caixaNegrito = "Normal";
                    AlinhamentoPosicoes alinhamento = AlinhamentoPosicoes.Padrao;
                    string caixaNome = "txt" + e.ToString() + "_" + c.ToString();

                    if (grp.Tipo == LinhaTipos.Titulo)
                    {
                        caixaValor = campo.Rotulo;
                        qualquerRotulo |= !string.IsNullOrWhiteSpace(caixaValor);
                        caixaNegrito = "Bold";
                        alinhamento = campo.Alinhamento;
                    }
                    if (grp.Tipo == LinhaTipos.GrupoRodape || grp.Tipo == LinhaTipos.GrupoCabecalho)
                    {
                        var tot = Totalizacoes[grp.Grupo];
                        int totPre = tot.PosicaoInicial + preenchimento_anterior;
                        // Decides whether column c falls inside the span of aggregates for this
                        // total row. totPre is the 1-based start position, pushed right by the
                        // extra columns a merged cell already took up. For example, with
                        // PosicaoInicial 2, no earlier merge and 3 aggregates, columns 1 to 3
                        // (0-based) receive Agregacoes[0..2]. A column outside that range keeps an
                        // empty value.
                        if ((totPre - 1) <= c && !((totPre - 1 + tot.Agregacoes.Length - 1) < c))
                        {
                            if (grp.Tipo == LinhaTipos.GrupoCabecalho)
                                caixaValor = tot.AgregacoesRotulos[c - (totPre - 1)];
                            else
                                caixaValor = tot.Agregacoes[c - (totPre - 1)];
                            caixaNegrito = tot.Negrito ? "Bold" : "Normal";
                            // Columns before the fill limit are left aligned, which suits labels.
                            // Columns from that point on use the field's alignment.
                            if (c >= tot.Preenchimento)
                                alinhamento = campo.Alinhamento;
                            else
                                alinhamento = AlinhamentoPosicoes.Esquerdo;
                            // Remembers how many extra columns the merged cell covers, so the next
                            // aggregate index stays in line with the cells that are really
                            // emitted. For example, with Preenchimento 3 the next visible column
                            // index jumps by 2. Without this offset, the following aggregates
                            // would land on columns that ColSpan has already absorbed.
                            preenchimento_anterior = tot.Preenchimento - 1;
                        }
                    }
                    if (grp.Tipo == LinhaTipos.Corpo)
                    {
                        // A Valor1 starting with "=" is used as the body expression. Otherwise the
                        // cell shows the field.
                        if (Campos.ToList()[c].Value.Valor1 != null && Campos.ToList()[c].Value.Valor1.ToString().StartsWith("="))
                            caixaValor = campo.Valor1.ToString();
                        else
                            caixaValor = "=Fields!" + Campos.ToList()[c].Key + ".Value";
                        alinhamento = campo.Alinhamento;
                        if (!string.IsNullOrWhiteSpace(linhaCorpoNegrito))
                        {
                            caixaNegrito = linhaCorpoNegrito;
                        }
                    }
                    string caixaFormato = campo.Formato;
                    TabCelUni.AppendChild(XGeralCaixaTexto(ref Documento, caixaNome, caixaValor, caixaNegrito, alinhamento, caixaFormato, campo.Borda));

                    //Cabeçalhos e Rodapés sempre tentam ocupar um espaço maior que uma célula, as colunas abaixo serão mescladas na proporção do tamanho do cabeçalho aqui criado
                    if ((grp.Tipo == LinhaTipos.GrupoCabecalho || grp.Tipo == LinhaTipos.GrupoRodape) && preenchimento > 1)
                    {
                        XNoCriar(ref Documento, "ColSpan", TabCelUni, preenchimento.ToString());
                        // RDLC expects one TablixCell per column even when ColSpan merges them, so
                        // each merged column gets an empty placeholder cell.
                        for (int m = 0; m < (preenchimento - 1); m++)
                        {
                            XNoCriar(ref Documento, "TablixCell", "TablixCells");
                        }
                    }
                    //Acrescenta campos nas linhas após a mesclagem necessária para o funcionamento do relatório
                    //SE faltar campo novo em qualquer estrutura deve buscar aqui
                    if ((grp.Tipo == LinhaTipos.GrupoCabecalho || grp.Tipo == LinhaTipos.GrupoRodape) && preenchimento > 1)
                        c = c + preenchimento - 1;
                }
            }

            //Construção da estrutura
            //Grupos do Grupo de Estrutura de Colunas
            //TablixColumnHierarchy/TablixMembers/TablixMember/TablixMembers/TablixMember
            XNoCriar(ref Documento, "TablixMembers", "TablixColumnHierarchy");
            for (int c = 0; c < Campos.Count; c++)
            {
                XNoCriar(ref Documento, "TablixMember", "TablixMembers/TablixColumnHierarchy");
                // A width of 0 keeps the column in the data but hides it.
                if (Campos.ToList()[c].Value.Largura == 0)
                {
                    XNoCriar(ref Documento, "Visibility", "TablixMember/TablixMembers");
                    XNoCriar(ref Documento, "Hidden", "Visibility", true.ToString().ToLower());
                }
            }
            //Grupos do Grupo de Estrutura de Linhas
            XNoCriar(ref Documento, "TablixMembers", "TablixRowHierarchy");
            if (!string.IsNullOrWhiteSpace(celulasMesclagem))
            {
                //membro da linha de células mescladas
                XNoCriar(ref Documento, "TablixMember", "TablixMembers/TablixRowHierarchy");
                // The merged-cell row needs its own static member, placed before the title member,
                // and repeated on each new page.
                if (Totalizacoes.Count == 0)
                    XHieLinCabececalhoManterComGrupoAfter(Documento);
                if (Totalizacoes.Count >= 1)
                    XHieLinCabecalhoTotalizacao(ref Documento, Totalizacoes, Totalizacoes.Count - 1);
            }
            for (int e = 0; e < 2; e++)
            {
                XNoCriar(ref Documento, "TablixMember", "TablixMembers/TablixRowHierarchy");
                if (e == 0)
                {
                    //todas as estruturas de titularo ficam dentro do cabeçalho do relatório
                    if (!qualquerRotulo)
                    {
                        //Esconder todo o Cabeçalho caso não tenha algun campo com titulo
                        XNoCriar(ref Documento, "Visibility", "TablixMember/TablixMembers/TablixRowHierarchy");
                        XNoCriar(ref Documento, "Hidden", "Visibility/TablixMember/TablixMembers/TablixRowHierarchy", true.ToString().ToLower());
                    }
                    if (Totalizacoes.Count == 0)
                        XHieLinCabececalhoManterComGrupoAfter(Documento);
                    if (Totalizacoes.Count >= 1)
                        XHieLinCabecalhoTotalizacao(ref Documento, Totalizacoes, Totalizacoes.Count - 1);
                }
                else
                {
                    if (Totalizacoes.Count == 0)
                        XHieLinCorpoMembroFinal(ref Documento, true);
                    else if (Totalizacoes.Count == 1)
                        XHieLinCorpoTotalizacao1(ref Documento, Totalizacoes);
                    else if (Totalizacoes.Count >= 2)
                        XHieLinCorpoTotalizacao2Mais(ref Documento, Totalizacoes, Totalizacoes.Count - 1);
                }
            }

            return Documento;
        }

        private static void XHieLinCabececalhoManterComGrupoAfter(XmlDocument Documento)
        {
            XNoCriar(ref Documento, "KeepWithGroup", "TablixMember", "After");
            XNoCriar(ref Documento, "RepeatOnNewPage", "TablixMember", bool.TrueString.ToLower());
        }
        private static void XHieLinCabecalhoTotalizacao(ref XmlDocument Documento, Dictionary<string, Totalizacao> Totalizacoes, int CabecalhoIndice)
        {
            //O cabecalho pode se repetir, ficando no topo de cada página do relatório
            XHieLinCabececalhoManterComGrupoAfter(Documento);
            //as caixas de cabeçalhos da estrutura
            var tot2 = Totalizacoes.ToArray()[CabecalhoIndice];
            XHieLinGeralCabecalhoCaixaTexto(ref Documento, "txt" + Guid.NewGuid().ToString().Replace("-", "_"), tot2.Value.Rotulo, tot2.Value.Largura);
            //cada nível de totalização cria um membro filho com o seu próprio cabeçalho
            XNoCriar(ref Documento, "TablixMembers", "TablixMember");
            XNoCriar(ref Documento, "TablixMember", "TablixMembers");
            if (CabecalhoIndice >= 1)
                XHieLinCabecalhoTotalizacao(ref Documento, Totalizacoes, CabecalhoIndice - 1);
        }
        private static void XHieLinCorpoTotalizacao1(ref XmlDocument Documento, Dictionary<string, Totalizacao> Totalizacoes)
        {
            var tot = XHieLinCorpoConteudoGeral(ref Documento, Totalizacoes, 0);
            XNoCriar(ref Documento, "TablixMembers", "TablixMember");

            // For header rows (AgrupamentoAcima or AgrupamentoAbaixoAcima), a static member kept
            // with the group that follows it. Then comes the Details member, then for footer rows
            // a member kept with the group before it. Their order must match the order of the
            // rows.
            HieLinCorpoMembroFinalAfter(ref Documento, tot);
            //Finaliza o relatório com o Corpo do relatório, ele fica uma coluna a mais por causa das colunas de grupo
            XHieLinCorpoMembroFinal(ref Documento);
            XHieLinCorpoMembroFinalBefore(ref Documento, tot);
        }
        private static void XHieLinCorpoMembroFinalBefore(ref XmlDocument Documento, KeyValuePair<string, Totalizacao> Totalizacao1)
        {
            if (Totalizacao1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima || Totalizacao1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixo)
            {
                XNoCriar(ref Documento, "TablixMember", "TablixMembers");
                // Footer rows stay on the same page as the group above them.
                XNoCriar(ref Documento, "KeepWithGroup", "TablixMember", "Before");
            }
        }

        private static void XHieLinCorpoMembroFinal(ref XmlDocument Documento, bool SubMembroIgnorar = false)
        {
            // With no totals the Details group goes straight on the member just created. Otherwise
            // a child member is created for it inside the group's TablixMembers.
            if (!SubMembroIgnorar)
                XNoCriar(ref Documento, "TablixMember", "TablixMembers");
            XNoCriar(ref Documento, "Group", "TablixMember");
            XNoCriar(ref Documento, "Name", "Group", "Details", XmlNodeType.Attribute, null);
        }
        private static void HieLinCorpoMembroFinalAfter(ref XmlDocument Documento, KeyValuePair<string, Totalizacao> Totalizacao1)
        {
            if (Totalizacao1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima || Totalizacao1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAcima)
            {
                XNoCriar(ref Documento, "TablixMember", "TablixMembers");
                // Header rows stay on the same page as the group below them.
                XNoCriar(ref Documento, "KeepWithGroup", "TablixMember", "After");
            }
        }

        private static void XHieLinCorpoTotalizacao2Mais(ref XmlDocument Documento, Dictionary<string, Totalizacao> Totalizacoes, int GrupoIndice)
        {
            // Builds this level's group, its sort and its row header, and returns the total so the
            // header and footer filler members can be added around the nested level.
            var tot1 = XHieLinCorpoConteudoGeral(ref Documento, Totalizacoes, GrupoIndice);
            var noXTabMembCorpo = XNoCriar(ref Documento, "TablixMembers", "TablixMember");
            // Header filler members are created before the nested level and footer filler members
            // after it. This keeps the same order as the header and footer TablixRows emitted in
            // XMLCriar.
            if (tot1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima || tot1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAcima)
                XHieLinCorpoMembroCaixaCabecalhoRodape(ref Documento, "After", tot1, noXTabMembCorpo, GrupoIndice - 1);
            XNoCriar(ref Documento, "TablixMember", noXTabMembCorpo);
            //Recursivo, vai descendo no nível
            if (GrupoIndice >= 2)
                XHieLinCorpoTotalizacao2Mais(ref Documento, Totalizacoes, GrupoIndice - 1);
            else if (GrupoIndice == 1)
                XHieLinCorpoTotalizacao1(ref Documento, Totalizacoes); //o nível mais interno de agrupamento termina com o membro de detalhes (Details)
            if (tot1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima || tot1.Value.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixo)
                XHieLinCorpoMembroCaixaCabecalhoRodape(ref Documento, "Before", tot1, noXTabMembCorpo, GrupoIndice - 1);
        }
        private static void XHieLinCorpoMembroCaixaCabecalhoRodape(ref XmlDocument Documento, string Tipo, KeyValuePair<string, Totalizacao> Totalizacao, XmlNode XMembros, int CaixasQuantidadeCompletar)
        {
            XNoCriar(ref Documento, "TablixMember", XMembros);
            XNoCriar(ref Documento, "KeepWithGroup", "TablixMember", Tipo);
            // Creates nested row headers, GrupoIndice-1 levels deep, so this static member has as
            // many header columns as the nested group members. A mismatch in header depth breaks
            // the tablix layout. The names include Tipo, the depth and the total key so each
            // textbox name stays unique.
            XHieLinGeralCabecalhoCaixaTexto(ref Documento, "txt2" + Tipo + CaixasQuantidadeCompletar.ToString() + Totalizacao.Key, string.Empty, Totalizacao.Value.Largura);
            if (CaixasQuantidadeCompletar >= 1)
            {
                XMembros = XNoCriar(ref Documento, "TablixMembers", "TablixMember");
                XHieLinCorpoMembroCaixaCabecalhoRodape(ref Documento, Tipo, Totalizacao, XMembros, CaixasQuantidadeCompletar - 1);
            }
        }
        private static KeyValuePair<string, Totalizacao> XHieLinCorpoConteudoGeral(ref XmlDocument Documento, Dictionary<string, Totalizacao> Totalizacoes, int GrupoIndice)
        {
            var tot1 = Totalizacoes.ToArray()[GrupoIndice];
            XHieLinCorpoGrupo(ref Documento, tot1.Key, tot1.Value.Agrupamento);
            XHieLinCorpoOrdenacao(ref Documento, tot1.Value.Agrupamento);
            XHieLinGeralCabecalhoCaixaTexto(ref Documento, "txt2" + tot1.Key, tot1.Value.Agrupamento, tot1.Value.Largura);
            return tot1;
        }
        private static void XHieLinCorpoGrupo(ref XmlDocument Documento, string GrupoNome, string GrupoValorCabecalhoRotulo)
        {
            XNoCriar(ref Documento, "Group", "TablixMember");
            XNoCriar(ref Documento, "Name", "Group", GrupoNome, XmlNodeType.Attribute, null);
            XNoCriar(ref Documento, "GroupExpressions", "Group");
            XNoCriar(ref Documento, "GroupExpression", "GroupExpressions", GrupoValorCabecalhoRotulo);
        }
        private static void XHieLinCorpoOrdenacao(ref XmlDocument Documento, string GrupoValorCabecalhoRotulo)
        {
            XNoCriar(ref Documento, "SortExpressions", "TablixMember");
            XNoCriar(ref Documento, "SortExpression", "SortExpressions");
            XNoCriar(ref Documento, "Value", "SortExpression", GrupoValorCabecalhoRotulo);
        }
        private static void XHieLinGeralCabecalhoCaixaTexto(ref XmlDocument Documento, string CabecalhoNome, string GrupoValorCabecalhoRotulo, double CabecalhoLargura)
        {
            XNoCriar(ref Documento, "TablixHeader", "TablixMember");
            XNoCriar(ref Documento, "Size", "TablixHeader", PolegadasStr(CabecalhoLargura));
            var CelCon = XNoCriar(ref Documento, "CellContents", "TablixHeader");
            string nom = CabecalhoNome;
            string val = GrupoValorCabecalhoRotulo;
            CelCon.AppendChild(XGeralCaixaTexto(ref Documento, nom, val, "Bold", AlinhamentoPosicoes.Padrao, null, CelulaBordas.Padrao));
        }
        private static XmlNode XGeralCaixaTexto(ref XmlDocument Documento, string Nome, string Valor, string Negrito, AlinhamentoPosicoes Alinhamento = AlinhamentoPosicoes.Padrao, string Formato = null, CelulaBordas Borda = CelulaBordas.Padrao)
        {
            var TexBox = XNoCriar(ref Documento, "Textbox", (XmlNode)null);
            XNoCriar(ref Documento, "Name", TexBox, Nome, XmlNodeType.Attribute, null);
            XNoCriar(ref Documento, "CanGrow", TexBox, bool.TrueString.ToLower());
            XNoCriar(ref Documento, "KeepTogether", TexBox, bool.TrueString.ToLower());

            var TBPa = XNoCriar(ref Documento, "Paragraphs", TexBox);
            var TBPaPa = XNoCriar(ref Documento, "Paragraph", TBPa);
            var TBPaPaTR = XNoCriar(ref Documento, "TextRuns", TBPaPa);
            var TBPaPaTRTR = XNoCriar(ref Documento, "TextRun", TBPaPaTR);
            XNoCriar(ref Documento, "Value", TBPaPaTRTR, Valor);
            var XNoEsti = XNoCriar(ref Documento, "Style", TBPaPaTRTR);
            XNoCriar(ref Documento, "FontFamily", XNoEsti, "Tahoma");
            XNoCriar(ref Documento, "FontSize", XNoEsti, "8pt");
            if (!string.IsNullOrWhiteSpace(Negrito))
                XNoCriar(ref Documento, "FontWeight", XNoEsti, Negrito);
            if (!string.IsNullOrWhiteSpace(Formato))
                XNoCriar(ref Documento, "Format", XNoEsti, Formato);
            var XNoEsti2 = XNoCriar(ref Documento, "Style", TBPaPa);
            if (Alinhamento != AlinhamentoPosicoes.Padrao)
            {
                string alinhamento;
                switch (Alinhamento)
                {
                    case AlinhamentoPosicoes.Esquerdo:
                        alinhamento = "Left";
                        break;
                    case AlinhamentoPosicoes.Direito:
                        alinhamento = "Right";
                        break;
                    case AlinhamentoPosicoes.Central:
                        alinhamento = "Center";
                        break;
                    default:
                        alinhamento = "Default";
                        break;
                }
                XNoCriar(ref Documento, "TextAlign", XNoEsti2, alinhamento);
            }
            XNoCriar(ref Documento, "rd:DefaultName", TexBox, Nome, XmlNodeType.Element, _URIrd);

            // Padrao (16) means "use the report default". The default comes from the "bordas"
            // parameter, or is Inferior when that parameter is absent.
            if ((Borda & CelulaBordas.Padrao) == CelulaBordas.Padrao)
                Borda = _bordaPadrao;
            // Completa is 1|2|4|8 = 15. Only a cell with all four sides gets a single Solid
            // Border. Any other combination gets one border element per side that is set.
            bool bordaCompleta = (Borda & CelulaBordas.Completa) == CelulaBordas.Completa;
            var XstEy = XNoCriar(ref Documento, "Style", TexBox);
            XmlNode XBorStl = XNoCriar(ref Documento, "Border", XstEy);
            XNoCriar(ref Documento, "Color", XBorStl, "LightGrey");
            XNoCriar(ref Documento, "Style", XBorStl, bordaCompleta ? "Solid" : "None");
            XNoCriar(ref Documento, "Width", XBorStl, "0.5pt");
            if (!bordaCompleta)
            {
                if ((Borda & CelulaBordas.Superior) == CelulaBordas.Superior)
                {
                    XmlNode XToSsy = XNoCriar(ref Documento, "TopBorder", XstEy);
                    XNoCriar(ref Documento, "Color", XToSsy, "LightGrey");
                    XNoCriar(ref Documento, "Style", XToSsy, "Solid");
                    XNoCriar(ref Documento, "Width", XToSsy, "0.5pt");
                }
                if ((Borda & CelulaBordas.Inferior) == CelulaBordas.Inferior)
                {
                    XmlNode XBotSsy = XNoCriar(ref Documento, "BottomBorder", XstEy);
                    XNoCriar(ref Documento, "Color", XBotSsy, "LightGrey");
                    XNoCriar(ref Documento, "Style", XBotSsy, "Solid");
                    XNoCriar(ref Documento, "Width", XBotSsy, "0.5pt");
                }
                if ((Borda & CelulaBordas.Esquerda) == CelulaBordas.Esquerda)
                {
                    XmlNode XLefSsy = XNoCriar(ref Documento, "LeftBorder", XstEy);
                    XNoCriar(ref Documento, "Color", XLefSsy, "LightGrey");
                    XNoCriar(ref Documento, "Style", XLefSsy, "Solid");
                    XNoCriar(ref Documento, "Width", XLefSsy, "0.5pt");
                }
                if ((Borda & CelulaBordas.Direita) == CelulaBordas.Direita)
                {
                    XmlNode XRitSsy = XNoCriar(ref Documento, "RightBorder", XstEy);
                    XNoCriar(ref Documento, "Color", XRitSsy, "LightGrey");
                    XNoCriar(ref Documento, "Style", XRitSsy, "Solid");
                    XNoCriar(ref Documento, "Width", XRitSsy, "0.5pt");
                }
            }

            XNoCriar(ref Documento, "PaddingLeft", XstEy, "2pt");
            XNoCriar(ref Documento, "PaddingRight", XstEy, "2pt");
            XNoCriar(ref Documento, "PaddingTop", XstEy, "0.5pt");
            XNoCriar(ref Documento, "PaddingBottom", XstEy, "0pt");

            return TexBox;
        }
        /// <summary>
        /// Cria nós nas estruturas XML
        /// </summary>
        /// <param name="Documento">Um XmlDocument</param>
        /// <param name="Elemento">O nome do elemento (ou atributo) que será criado</param>
        /// <param name="Pai">O nó pai, ou null para criar o nó sem anexá-lo</param>
        /// <param name="Conteudo">O conteúdo do Elemento</param>
        /// <param name="Tipo">Element (padrão), Attribute</param>
        /// <param name="URIi">O URL do namespace, http://schemas.microsoft.com/SQLServer/reporting/reportdesigner no caso de rd:*; NULL quando o nó não tiver namespace e "{padrao}" para usar o namespace padrão do relatório</param>
        /// <returns>O nó criado.</returns>
        private static XmlNode XNoCriar(ref XmlDocument Documento, string Elemento, XmlNode Pai, string Conteudo = null, XmlNodeType Tipo = XmlNodeType.Element, string URIi = "{padrao}")
        {
            if (URIi == "{padrao}")
                URIi = _URI;
            // A null namespace creates an element or attribute with no namespace. This is needed
            // for the Name attributes, which the report definition expects without one.
            var NoAt = Documento.CreateNode(Tipo, Elemento, URIi);
            if (Conteudo != null)
            {
                if (Tipo == XmlNodeType.Element)
                    NoAt.InnerText = Conteudo;
                else if (Tipo == XmlNodeType.Attribute)
                    NoAt.Value = Conteudo;
            }
            if (Pai != null)
            {
                if (Tipo == XmlNodeType.Element)
                    Pai.AppendChild(NoAt);
                else if (Tipo == XmlNodeType.Attribute)
                    Pai.Attributes.Append((XmlAttribute)NoAt);
            }
            return NoAt;
        }
        /// <summary>
        /// Cria nós nas estruturas XML
        /// </summary>
        /// <param name="Documento">Um XmlDocument</param>
        /// <param name="Elemento">O nome do elemento (ou atributo) que será criado</param>
        /// <param name="PaiUltimo">O nome do pai, opcionalmente seguido do nome do avô, por exemplo: TablixMembers/TablixRowHierarchy; é usado o último nó encontrado</param>
        /// <param name="Conteudo">O conteúdo do Elemento</param>
        /// <param name="Tipo">Element (padrão), Attribute</param>
        /// <param name="URIi">O URL do namespace, http://schemas.microsoft.com/SQLServer/reporting/reportdesigner no caso de rd:*; NULL quando o nó não tiver namespace e "{padrao}" para usar o namespace padrão do relatório</param>
        /// <returns>O nó criado.</returns>
        private static XmlNode XNoCriar(ref XmlDocument Documento, string Elemento, string PaiUltimo, string Conteudo = null, XmlNodeType Tipo = XmlNodeType.Element, string URIi = "{padrao}")
        {
            if (URIi == "{padrao}")
                URIi = _URI;
            string[] paiUltimos = PaiUltimo.Split('/');
            var noLista = Documento.GetElementsByTagName(paiUltimos[0]);
            XmlNode No = null;
            if (noLista.Count > 0)
            {
                // A "Parent/Grandparent" path searches the matching elements from last to first
                // and takes the first one whose parent has the given name. For example,
                // "TablixMembers/TablixRowHierarchy" only matches the members list directly under
                // the row hierarchy.
                if (paiUltimos.Length > 1)
                {
                    //invertendo a lista, a busca começa pelo último nó
                    List<XmlNode> noListaAx = new List<XmlNode>();
                    foreach (XmlNode item in noLista)
                    {
                        noListaAx.Insert(0, item);
                    }
                    foreach (XmlNode item in noListaAx)
                        if (item.ParentNode.Name == paiUltimos[1])
                        {
                            No = item;
                            break;
                        }
                }
                else
                {
                    // With a bare parent name the node is appended to the last matching element in
                    // the document. This means the order of calls decides where every node goes,
                    // and calls must build each branch fully before starting the next one.
                    No = noLista[noLista.Count - 1];
                }
            }
            // If nothing matches, No stays null and the node is created but not attached to the
            // document.
            return XNoCriar(ref Documento, Elemento, No, Conteudo, Tipo, URIi);
        }
        /// <summary>
        /// Converte uma medida em milímetros para polegadas, a unidade usada nas medidas geradas para o relatório.
        /// </summary>
        /// <param name="Milimetros">A medida em Milimetros passada para Polegada para ser corretamente usada</param>
        /// <returns>A medida em polegadas</returns>
        private static double Polegadas(double Milimetros)
        {
            // Converts millimetres to inches. For example, 254 mm becomes 10 in, and the default
            // field width of 20 becomes about 0.78740 in.
            return Milimetros / 10.0 / 2.54;
        }
        private static string PolegadasStr(double Milimetros)
        {
            // The en-us culture keeps '.' as the decimal separator in the RDL whatever the machine
            // culture is. For example, PolegadasStr(4) gives "0.15748in".
            return Polegadas(Milimetros).ToString("0.00000", CultureInfo.GetCultureInfo("en-us")) + "in";
        }
        private static string CentimetrosStr(double Milimetros)
        {
            // Takes the value already multiplied by 1000, so callers pass centimetres*1000. For
            // example, 3.096 cm is passed as 3096 and gives "3.09600cm".
            return (Milimetros / 1000).ToString("0.00000", CultureInfo.GetCultureInfo("en-us")) + "cm";
        }
        private static double CentimetrosDbl(string medida)
        {
            double retorno = 0;
            var ind = medida.IndexOf("cm", StringComparison.OrdinalIgnoreCase);
            if (ind > 0)
                double.TryParse(medida.Substring(0, ind), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out retorno);
            return retorno;
        }
        private static int LinhasQuebraContar(string texto)
        {
            if (texto == null)
                return 0;
            // Counts only '\n', so "\r\n" counts once and a lone '\r' does not count.
            return texto.Count(c => c == '\n');
        }
        private static Dictionary<string, Type> ColunasTiposListar(Type OrigemLinhaTipo, bool TiposAnulaveisPrimitivar, out PropertyInfo[] PropriedadesOriginais)
        {
            var propriedades = OrigemLinhaTipo.GetProperties();
            PropriedadesOriginais = propriedades;
            var colunas = new Dictionary<string, Type>();
            foreach (var item in propriedades)
            {
                var tipo = TipoAnulavelPrimitivar(TiposAnulaveisPrimitivar, item.PropertyType);
                colunas.Add(item.Name, tipo);
            }
            return colunas;
        }
        private static Type TipoAnulavelPrimitivar(bool Primitivar, Type ColunaTipoOriginal)
        {
            var tipoNulo = Nullable.GetUnderlyingType(ColunaTipoOriginal);
            Type tipo = null;
            if (Primitivar)
                tipo = tipoNulo ?? ColunaTipoOriginal ?? typeof(object);
            else
                tipo = ColunaTipoOriginal ?? typeof(object);
            return tipo;
        }
        private static Type LinhaTipoTentarObter(IEnumerable Consulta)
        {
            Type tipo = Consulta.GetType();
            // Strings and lists of dictionaries are excluded, and they give a null element type.
            if (Consulta != null && !(Consulta is string) && !(Consulta is List<Dictionary<string, object>>))
            {
                // For arrays the element type is returned directly. Other collections take the
                // first IEnumerable<T> interface found.
                if (tipo.IsArray)
                    return tipo.GetElementType();
                var intfs = tipo.GetInterfaces();
                foreach (var item in intfs)
                {
                    if (item.IsGenericType && item.GetGenericTypeDefinition().Equals(typeof(IEnumerable<>)))
                    {
                        return item.GetGenericArguments()[0];
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Completa os campos com as propriedades do tipo dos elementos da consulta que ainda não estão na lista,
        /// sem rótulo e com largura zero (ocultos).
        /// </summary>
        /// <param name="Campos">Os campos a completar</param>
        /// <param name="ConsultaElementoTipo">O tipo dos elementos da consulta</param>
        public static void CamposCompletar(ref Campo[] Campos, Type ConsultaElementoTipo)
        {
            if (Campos == null || ConsultaElementoTipo == null)
                return;
            CamposCompletar(ref Campos, ConsultaElementoTipo.GetProperties().Select(s => s.Name).ToArray());
        }
        public static void CamposCompletar(ref Campo[] Campos, string[] CamposRegistro)
        {
            //já existentes
            string[] listaAtual = Campos.Select(c => c.Nome).ToArray();
            //adiciona o que falta na tabela cabeçalho com apenas as configurações básicas de campos
            Campo[] newCampos = CamposRegistro.Where(reg => !listaAtual.Contains(reg)).Select(reg => new Campo() { Nome = reg, Rotulo = "", Largura = 0 }).ToArray();
            if (newCampos.Length != 0)
            {
                int indice = Campos.Length;
                Array.Resize(ref Campos, indice + newCampos.Length);
                foreach (var item in newCampos)
                    Campos[indice++] = item;
            }
        }
        public static void CamposLarguraAjustar(ref Campo[] Campos, double LarguraTotal, params string[] ColunasIgnorar)
        {
            // A total of 0 leaves the widths unchanged.
            if (Campos == null || LarguraTotal == 0)
                return;
            double somaLarguraAtual = ColunasIgnorar == null ? 0 : Campos.Where(c => ColunasIgnorar.Contains(c.Nome)).Sum(c => c.Largura);
            // This is the sum of the widths of the columns that are not ignored, and it is the
            // divisor of the proportion. If all of them are 0, the division yields NaN widths.
            double soLarguraDezenove = Campos.Sum(c => c.Largura) - somaLarguraAtual;
            double disponibilidadeLarguraAjustar = LarguraTotal - somaLarguraAtual;
            //ajusta proporcionalmente, arredondando para valores inteiros
            double acc = 0;
            Campo mainiis = null;
            double mainiisLargura = 0;
            var campos = Campos.Where(c => ColunasIgnorar == null || !ColunasIgnorar.Contains(c.Nome)).ToArray();
            foreach (Campo item in campos)
            {
                // Keeps the first column with the largest width, measured before rescaling, to
                // absorb any rounding difference.
                if (mainiis == null || item.Largura > mainiisLargura)
                { mainiis = item; mainiisLargura = item.Largura; }
                // Spreads the available width over the columns that are not ignored, in proportion
                // to their current width, and rounds each to a whole number. For example, widths
                // 20, 30 and 50 with a total of 250 become 50, 75 and 125. Ignored columns keep
                // their width, and that width is subtracted from the total first.
                item.Largura = Math.Round(item.Largura / soLarguraDezenove * disponibilidadeLarguraAjustar, 0, MidpointRounding.AwayFromZero);
                acc += item.Largura;
            }
            //a diferença do arredondamento é compensada no maior campo
            if (mainiis != null && acc != disponibilidadeLarguraAjustar)
                mainiis.Largura += (disponibilidadeLarguraAjustar - acc);

        }
        /// <summary>
        /// Converte a estrutura de matrizes de totalizações em um comando de formatação para ser usado dentro de um comando text, de acordo com esta biblioteca
        /// </summary>
        /// <param name="totalizacoes">As totalizações a converter</param>
        /// <returns>As linhas de formatação das totalizações</returns>
        public static string TotalizacoesParaFormatoConsultaConverter(Totalizacao[] totalizacoes)
        {
            StringBuilder retorno = new StringBuilder();
            if (totalizacoes != null)
            {
                for (int i = 0; i < totalizacoes.Length; i++)
                {
                    Totalizacao totalizacao = totalizacoes[i];
                    string formato = "union all\t";
                    // Produces one SQL-like "union all select x = 'totalizacao=...'" line per
                    // total, in the layout read by Totalizacao(string).
                    formato += "select x = 'totalizacao=";
                    formato += totalizacao.Agrupamento + ";";
                    formato += totalizacao.PosicaoInicial.ToString() + ";";
                    formato += totalizacao.Preenchimento.ToString() + ";";
                    bool agregacao = totalizacao.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima || totalizacao.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixo;
                    bool rotulo = totalizacao.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAbaixoAcima || totalizacao.Detalhamento == Totalizacao.DetalhamentoNivel.AgrupamentoAcima;
                    if (agregacao && totalizacao.Agregacoes != null && totalizacao.Agregacoes.Length > 0)
                        formato += string.Join(":", totalizacao.Agregacoes) + ";";
                    else
                        formato += ";";
                    if (rotulo && totalizacao.AgregacoesRotulos != null && totalizacao.AgregacoesRotulos.Length > 0)
                        formato += string.Join(":", totalizacao.AgregacoesRotulos) + ";";
                    else
                        formato += ";";
                    // Removes trailing ';' and ':' so that empty trailing parts are left out of
                    // the line.
                    for (; formato.EndsWith(";") | formato.EndsWith(":"); formato = formato.Substring(0, formato.Length - 1))
                    {
                    }
                    formato += "'";
                    retorno.AppendLine(formato);
                }
            }
            return retorno.ToString();
        }
        /// <summary>
        /// Converte a estrutura de matrizes de campos em um comando de formatação para ser usado dentro de um comando text, de acordo com esta biblioteca
        /// </summary>
        /// <param name="campos">Os campos a converter</param>
        /// <returns>As linhas de formatação dos campos</returns>
        public static string CamposParaFormatoConsultaConverter(Campo[] campos)
        {
            StringBuilder retorno = new StringBuilder();
            if (campos != null)
            {
                for (int i = 0; i < campos.Length; i++)
                {
                    Campo campo = campos[i];
                    string formato = null;
                    if (i == 0)
                        formato = "\t\t\t";
                    else
                        formato = "union all\t";
                    formato += "select x = 'campo=";
                    formato += campo.Nome + ";";
                    // ';' in the label is escaped as "\;" so that textoQuebrar keeps it inside the
                    // label.
                    formato += (campo.Rotulo ?? "").Replace(";", @"\;") + ";";
                    formato += campo.Largura.ToString() + ";";
                    // The alignment slot is written only when it or an expression is present, and
                    // is trimmed away otherwise.
                    if (campo.Alinhamento != AlinhamentoPosicoes.Padrao || !string.IsNullOrWhiteSpace(campo.Valor1 as string))
                        formato += campo.Alinhamento.ToString().ToLower() + ";";
                    formato += (campo.Valor1 ?? "").ToString() + ";";
                    for (; formato.EndsWith(";"); formato = formato.Substring(0, formato.Length - 1))
                    {
                    }
                    formato += "'";
                    retorno.AppendLine(formato);
                }
            }
            return retorno.ToString();
        }
        #endregion
    }
}
