using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using ConexaoRemota.Negocio;
using Ideal.NET.Relatorio;
using MySqlConnector;

namespace Ideal.Controle.Utilidades
{
    /// <summary>
    /// O acesso do programa ao seu banco de dados (a conexão "IdealControle" do arquivo de configuração),
    /// ao banco dos parceiros pela conexão remota e à impressão dos relatórios.
    /// </summary>
    public class Sistema
    {
        private static int _usuarioId;

        /// <summary>
        /// O usuário que entrou no programa, o mesmo em todos os formulários.
        /// </summary>
        public int UsuarioId
        {
            get { return _usuarioId; }
            set { _usuarioId = value; }
        }

        /// <summary>
        /// O usuário de quem trata a tela, como quem a abriu o passou.
        /// </summary>
        public int UsuarioIdProcesso { get; set; }

        /// <summary>
        /// O que quem abriu a tela passou.
        /// </summary>
        public Dictionary<string, object> Parametros { get; set; }

        /// <summary>
        /// Verdadeiro apenas quando a configuração "Remoto" diz que o banco é alcançado pela conexão remota.
        /// </summary>
        public static bool Remoto => bool.TryParse(ConfigurationManager.AppSettings["Remoto"], out var remoto) && remoto;

        /// <summary>
        /// Executa o SQL e retorna o primeiro resultado, ou null quando não há nenhum.
        /// </summary>
        public static DataTable SQLExecutar(string SQL, Dictionary<string, object> Parametros)
        {
            return NSQLExecutar(SQL, Parametros).FirstOrDefault();
        }

        /// <summary>
        /// Os valores são ligados aos @nomes na ordem em que aparecem no texto.
        /// </summary>
        public static DataTable SQLExecutar(string SQL, object[] Valores)
        {
            var nomes = Regex.Matches(SQL, @"@(\w+)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            var parametros = new Dictionary<string, object>();
            for (int i = 0; i < nomes.Count && i < Valores.Length; i++)
                parametros[nomes[i]] = Valores[i];
            return SQLExecutar(SQL, parametros);
        }

        /// <summary>
        /// Executa o SQL e retorna uma tabela por resultado.
        /// </summary>
        public static DataTable[] NSQLExecutar(string SQL, Dictionary<string, object> Parametros)
        {
            using (var conexao = new MySqlConnection(ConfigurationManager.ConnectionStrings["IdealControle"].ConnectionString))
            using (var comando = new MySqlCommand(sqlAdaptar(SQL), conexao))
            {
                if (Parametros != null)
                    foreach (var parametro in Parametros)
                        comando.Parameters.AddWithValue("@" + parametro.Key, parametro.Value ?? DBNull.Value);
                var dados = new DataSet();
                new MySqlDataAdapter(comando).Fill(dados);
                return dados.Tables.Cast<DataTable>().ToArray();
            }
        }

        /// <summary>
        /// As camadas escrevem T-SQL; aqui ele vira o do MariaDB: "execute Nome @a, @b" chama o procedimento
        /// e "if exists (…) … else …" vira um bloco com IF.
        /// </summary>
        private static string sqlAdaptar(string SQL)
        {
            var execucao = Regex.Match(SQL, @"^\s*execute\s+(\w+)\s*(.*?)\s*$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (execucao.Success)
                return "call " + execucao.Groups[1].Value + "(" + execucao.Groups[2].Value + ")";
            var condicao = Regex.Match(SQL, @"^\s*if\s+exists\s*\((.*?)\)\s*$(.*?)^\s*else\b(.*?)\s*\z", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (condicao.Success)
                return "begin not atomic if exists (" + Regex.Replace(condicao.Groups[1].Value, @"\btop\s+\d+\s+", "", RegexOptions.IgnoreCase) + ") then "
                    + condicao.Groups[2].Value.Trim() + "; else " + condicao.Groups[3].Value.Trim() + "; end if; end";
            return SQL;
        }

        /// <summary>
        /// A data e a hora do servidor do banco.
        /// </summary>
        public static DateTime ServidorDataHora()
        {
            return (DateTime)SQLExecutar("select now()", (Dictionary<string, object>)null).Rows[0][0];
        }

        /// <summary>
        /// Executa o SQL no banco de um parceiro pela conexão remota: direto, ou dentro de exec('…') após o use do banco,
        /// e, com um servidor vinculado, repassado a ele.
        /// </summary>
        public static DataTable SQLRemotoExecutar(string sql, Dictionary<string, object> parametros, string banco, object AssemblyEsquema = null,
            bool ExecutarSQLDireto = false, int? LinkedServer_Id = null, string LinkedServerAtravesNome = null)
        {
            var comando = Cliente.SQLComandoFormatar(sql, parametros);
            if (LinkedServer_Id != null)
                comando = "exec ('" + comando.Replace("'", "''") + "') at [" + LinkedServerAtravesNome + "]";
            else if (!ExecutarSQLDireto)
                comando = "use " + banco + Environment.NewLine + Environment.NewLine + "exec ('" + comando.Replace("'", "''") + "')";
            var cliente = new Cliente(null) { Chave = banco };
            var tarefa = cliente.TarefaUnitariaSincronaExecutar("SQL", comando, null, null, false, 0.1f);
            return tarefa?.Resultado?.Tables.Cast<DataTable>().FirstOrDefault();
        }

        /// <summary>
        /// Abre a janela do relatório com a primeira tabela como os dados e, havendo mais, a última como a formatação.
        /// </summary>
        public static void ImpressaoAbrir(DataTable[] Tabelas)
        {
            var dados = new List<KeyValuePair<string, IEnumerable>> { new KeyValuePair<string, IEnumerable>(null, new[] { Tabelas[0] }) };
            if (Tabelas.Length > 1)
                dados.Add(new KeyValuePair<string, IEnumerable>("formatacao", new[] { Tabelas[Tabelas.Length - 1] }));
            new Relatorio().Abrir(dados.ToArray())?.Show();
        }
    }
}
