/*
 * Runs SQL scripts against a database, either directly through SqlClient or, for the "rem" code,
 * through a ConexaoRemota client, and uses that to read and record version rows. Every public
 * entry point funnels into scriptExecutar, which splits the text into "go"-separated batches and
 * hands each batch to scriptLocalOuRemotoExecutar. That method rewrites whole "use acesso" lines
 * and picks the local path (connection string from ScriptConexaoTextoObter) or the remote one. It
 * then appends the returned tables to the caller's list. The database name is passed by reference
 * through the batch loop, so a remote batch that switches to the access database keeps that name
 * for the batches after it.
 */
using ConexaoRemota.Negocio;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
namespace AtualizacaoRemota
{
    public class AtualizacaoR
    {
        /// <summary>
        /// Pairs each accepted authentication code with a display label. Every code but "rem"
        /// selects a connection-string variant in ScriptConexaoTextoObter; "rem" sends scripts
        /// through the remote client instead.
        /// </summary>
        public static KeyValuePair<string, string>[] Antenticacoes()
        {
            var autenticacoes = new Dictionary<string, string>();
            autenticacoes.Add("sa", "System Administrator");
            autenticacoes.Add("sa2", "System Administrator 2");
            autenticacoes.Add("vip", "Garvetra");

            autenticacoes.Add("vip2", "Garvetra2");
            autenticacoes.Add("win", "Windows Authentication");
            autenticacoes.Add("rem", "Autenticação Remota");

            return autenticacoes.ToArray();
        }

        public static Dictionary<string, object> VersaoObter(string Autenticacao, string Servidor, string BancoDados)
        {
            var Script = @"exec AtualizacaoVersaoListar @quantidade = 1";

            var dadosResultado = new List<DataTable>();
            // A 15-second timeout here, against the 300-second default used when TempoLimite is
            // null.
            ScriptExecutar(Autenticacao, Servidor, BancoDados, ref dadosResultado, Script, null, 15);
            var dados = dadosResultado.FirstOrDefault();
            
            if (dados.Rows.Count == 0)
                return null;
            else
            {
                var linha = dados.Rows[0];

                var resultado = linha.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName,
                                                    c => linha[c]);

                return resultado;
            }
        }

        /// <summary>
        /// Altera o BancoProducaoAcessoRef salvando o nome do banco de acesso
        /// Salvar também nas demais versoes utilizadas (Política: procure 3 referencias principais)
        /// </summary>
        /// <param name="Autenticacao"></param>
        /// <param name="Servidor"></param>
        /// <param name="BancoProducao"></param>
        /// <param name="BancoAcesso"></param>
        public static void BancoProducaoAcessoRefSalvar(string Autenticacao, string Servidor, string BancoProducao, string BancoAcesso)
        {
            //Alterar o param @para
            var strScript = @"
exec BancoProducaoAcessoRefSalvar 'Acesso'
exec BancoProducaoAcessoRefSalvar @para
";

            // The key has no "@" and is matched to @para in the script; the same value is also
            // bound when the script runs remotely.
            var parametros = new Dictionary<string, object>();
            parametros["para"] = BancoAcesso;

            var dadosResultado = new List<DataTable>();
            // Both procedure calls run in one batch against BancoProducao, and any returned tables
            // are discarded.
            ScriptExecutar(Autenticacao, Servidor, BancoProducao, ref dadosResultado, strScript.ToString(), parametros, null);

        }

        /// <summary>
        /// Marks a version as applied: it refreshes the timestamp of an existing row or inserts a
        /// new one, then runs ObjetosAtualizar when that object exists.
        /// </summary>
        public static void VersaoAtualizar(string Autenticacao, string Servidor, string BancoDados, string Versao)
        {
            var dadosResultado = new List<DataTable>();

            var strScript = new StringBuilder();

            // The same parameter map serves both the existence check and the write, so @nuVersao
            // is bound in each.
            var resultadoQueryRows = new Dictionary<string, object>
                {
                    {"nuVersao", Versao}
                };

            strScript.AppendLine(@"select   1                       ");
            strScript.AppendLine(@"from     AtualizacaoVersao       ");
            strScript.AppendLine(@"where    nuVersao = @nuVersao    ");

            ScriptExecutar(Autenticacao, Servidor, BancoDados, ref dadosResultado, strScript.ToString(), resultadoQueryRows);


            strScript.Clear();

            // The check's table is the first entry in the list, and it has no rows when the
            // version is new. For example, if "5" already has a row, only its dhAlteracaoLog is
            // refreshed.
            if (dadosResultado != null && dadosResultado[0].Rows.Count > 0)
            {
                strScript.AppendLine(@"update   AtualizacaoVersao               ");
                strScript.AppendLine(@"set      dhAlteracaoLog  =   getdate()   ");
                strScript.AppendLine(@"where    nuVersao        =   @nuVersao   ");
            }
            else
            {
                strScript.AppendLine("insert\tinto AtualizacaoVersao  ");
                strScript.AppendLine("\t    (\tnuVersao                ");
                strScript.AppendLine("\t    ,\tdhAlteracaoLog          ");
                strScript.AppendLine("\t    ,\tcdUsuarioAlteracaoLog   ");
                strScript.AppendLine("\t    )                           ");
                strScript.AppendLine(@"values                           ");
                strScript.AppendLine("\t    (\t@nuVersao               ");
                strScript.AppendLine("\t    ,\tgetdate()               ");
                strScript.AppendLine("\t    ,\t'garvetra'               ");
                strScript.AppendLine("\t    )                           ");
            }

            // No "go" separator is added, so the write and the ObjetosAtualizar call run as one
            // batch; object_id skips the call where the procedure is absent.
            strScript.AppendLine(Environment.NewLine);
            strScript.AppendLine(@"if object_id('ObjetosAtualizar') is not null");
            strScript.AppendLine(@"     execute ObjetosAtualizar");

            // These tables are appended after the check's table in the same list.
            ScriptExecutar(Autenticacao, Servidor, BancoDados, ref dadosResultado, strScript.ToString(), resultadoQueryRows);
        }

        /// <summary>
        /// Script isolado ou pacote de scripts (possibilidade de execução de batch) na base
        /// para aproveitamento da conexão
        /// </summary>
        /// <param name="Autenticacao"></param>
        /// <param name="Servidor"></param>
        /// <param name="BancoDados"></param>
        /// <param name="Resultados"></param>
        /// <param name="Script"></param>
        /// <param name="Parametros"></param>
        /// <param name="TempoLimite"></param>
        /// <param name="BancoAcesso"></param>
        public static void ScriptExecutar(string Autenticacao, string Servidor, string BancoDados, 
            ref List<DataTable> Resultados, 
            string Script, Dictionary<string, object> Parametros = null, int? TempoLimite = null, string BancoAcesso = null)
        {
            // The caller's list is filled in place with the tables of every batch, in batch order.
            scriptExecutar(Autenticacao, Servidor, BancoDados, Resultados, Script, Parametros, TempoLimite, BancoAcesso);
        }
        public static void ScriptExecutar(string Autenticacao, string Servidor, string BancoDados,
            string Arquivo,
            ref List<DataTable> Resultados, string BancoAcesso = null)
        {
            // With an empty path Script stays null, and Regex.Split rejects a null input with
            // ArgumentNullException.
            string Script = null;
            if (!string.IsNullOrEmpty(Arquivo))
                Script = File.ReadAllText(Arquivo, Encoding.Default);

            scriptExecutar(Autenticacao, Servidor, BancoDados, Resultados, Script, null, null, BancoAcesso);
        }
        private static void scriptExecutar(string Autenticacao, string Servidor, string BancoDados,
            List<DataTable> Resultados,
            string Script, Dictionary<string, object> Parametros, int? TempoLimite = null, string BancoAcesso = null)
        {
            // The separator must sit on its own line: a newline, "go" in any casing plus trailing
            // whitespace, then a newline. "go" inside a line, or a separator with only one newline
            // around it, is not split. Empty or whitespace-only batches are dropped below.
            var batches = Regex.Split(Script, Environment.NewLine + @"go\s*" + Environment.NewLine, RegexOptions.IgnoreCase);

            // Shared by reference across batches, so each batch overwrites it before its tables
            // are collected.
            DataSet Resultado = null;

            // Batches run one after another on the same BancoDados variable, so a change made by
            // one remote batch carries into the next.
            foreach (var parteScript in batches
                                        .Where(Parte => !string.IsNullOrWhiteSpace(Parte)))
                                        scriptLocalOuRemotoExecutar(Autenticacao, Servidor, ref BancoDados, Resultados,
                                            Parametros, TempoLimite, BancoAcesso, ref Resultado, parteScript);
        }

        /// <summary>
        /// Runs one batch: it rewrites "use acesso" lines to the access database, runs the batch
        /// locally or remotely, and adds the batch's tables to Resultados.
        /// </summary>
        private static void scriptLocalOuRemotoExecutar(string Autenticacao, string Servidor, 
            ref string BancoDados, 
            List<DataTable> Resultados,
            Dictionary<string, object> Parametros, int? TempoLimite,
            string BancoAcesso,  ref DataSet Resultado, string Script)
        {
            bool EhRemoto;

            #region "Alterar 'use acesso' pelo banco para uso em remoto"
            if (!string.IsNullOrWhiteSpace(Script))
            {
                // Lines are split on the exact platform newline, so a line with trailing spaces or
                // a semicolon is not matched. For example, "USE Acesso" becomes "use Prod_Acesso"
                // when BancoAcesso is "Prod_Acesso", and "use acesso" when it is null.
                var scriptLinhas = Script.Split(new[] { Environment.NewLine },
                                            StringSplitOptions.None);

                // Lines are compared in lower case, so any casing of "use acesso", the last line
                // included, is rewritten.
                if (scriptLinhas.Any(linha => linha.ToLower() == @"use acesso"))
                {
                    Script = string.Join(Environment.NewLine, scriptLinhas.Select(linha =>
                        linha.ToLower() == @"use acesso" ? @"use " + (BancoAcesso ?? @"acesso") : linha));
                }
            }
            #endregion

            // Only the exact lower-case code "rem" takes the remote path; every other code goes to
            // the connection-string switch.
            EhRemoto = Autenticacao == @"rem";

            if (!EhRemoto)
                Resultado = scriptLocalExecutar(Autenticacao, Servidor, BancoDados,
                                Parametros, TempoLimite, Script);
            else
                scriptRemotoExecutar(Servidor, ref BancoDados,
                                Parametros, TempoLimite, BancoAcesso, 
                                ref Resultado, Script);

            // The local path always returns a DataSet. The remote path leaves Resultado untouched
            // when no task comes back.
            if (Resultado != null)
                Resultados.AddRange(Resultado.Tables.OfType<DataTable>().ToList());
        }
        /// <summary>
        /// Opens a fresh connection for this batch, binds every parameter by name, and fills a
        /// DataSet from the command.
        /// </summary>
        private static DataSet scriptLocalExecutar(string Autenticacao, string Servidor, string BancoDados, 
            Dictionary<string, object> Parametros, int? TempoLimite, string Script)
        {
            // The connection is opened here and closed, with the command and the adapter, when
            // this method ends.
            using var sqlConn = new SqlConnection();
            var strConexao = ScriptConexaoTextoObter(Autenticacao, Servidor, BancoDados);
            sqlConn.ConnectionString = strConexao;
            sqlConn.Open();
            using var cmd = new SqlCommand(null, sqlConn);
            // A null TempoLimite means 300 seconds.
            cmd.CommandTimeout = TempoLimite ?? 300;
            cmd.CommandText = Script;

            if (Parametros != null)
            {
                foreach (var parametro in Parametros)
                cmd.Parameters.Add(new SqlParameter(parametro.Key, parametro.Value));
            }

            DataSet dadosResultado;
            using var adaptador = new SqlDataAdapter(cmd);
            dadosResultado = new DataSet();
            // Each result set the batch returns becomes one table. A batch with no result set
            // yields an empty DataSet, so nothing is appended.
            adaptador.Fill(dadosResultado);

            return dadosResultado;
        }

        /// <summary>
        /// Joins the first column of every row of the last table, in row order, into one string,
        /// and skips rows with no columns. The cast requires that column to hold strings.
        /// </summary>
        public static string XMLResultadoObter(List<DataTable> dadosResultado)
        {
            string XMLResultado = "";
            var Tabela = dadosResultado.LastOrDefault();

            StringBuilder Linhas = new StringBuilder();
            foreach (DataRow Linha in Tabela.Rows)
            {
                if (Linha.ItemArray.Length > 0)
                    Linhas.Append((string)Linha.ItemArray[0]);
            }
            XMLResultado = Linhas.ToString();
            return XMLResultado;
        }

        private static void scriptRemotoExecutar(string Servidor, ref string BancoDados,
            Dictionary<string, object> Parametros, int? TempoLimite,  string BancoAcesso,
            ref DataSet Resultado, string Script)
        {
            // Servidor carries "key,password" for remote mode. When the second part is absent or
            // blank, the password of the setting SenhaRemota is used.
            var servidorMeta = Servidor.Split(',');

            string id = null;
            string senha = null;

            // For example, "ABC, xyz" gives key "ABC" and password "xyz". "ABC" or "ABC, " falls
            // back to SenhaRemota, and parts after the second comma are ignored.
            id = servidorMeta[0].Trim();
            senha = servidorMeta.Length > 1 ?
                (!string.IsNullOrWhiteSpace(servidorMeta[1].Trim())? servidorMeta[1].Trim() : ConfigurationManager.AppSettings["SenhaRemota"]) : ConfigurationManager.AppSettings["SenhaRemota"];

            var cliente = new Cliente(null);
            cliente.Chave = id;
            cliente.Senha = senha;
            // Progress from this client is relayed to the static TarefaProgressoRemotoAlterou
            // event until the handler is removed below.
            cliente.TarefaProgressoAlterou += _Cliente_TarefaProgressoAlterou;

            // The script and its parameters are merged into one command text by the client
            // library, since the remote call takes no separate parameters.
            var strQuery = Cliente.SQLComandoFormatar(Script, Parametros);

            //Banco de acesso altera nome do banco de dados que utilizaremos sem isso 
            //a atulização usa o banco de desevolvimento se executado a remoto
            if (strQuery.ToLower().Trim() == "use acesso" ||
                strQuery.ToLower().StartsWith(@"use acesso" + Environment.NewLine))
            {
                // BancoDados is changed by reference, so this and later batches of the same call
                // open in the access database.
                BancoDados = BancoAcesso ?? @"acesso";

                if (strQuery.ToLower().StartsWith(@"use acesso" + Environment.NewLine))
                {
                    strQuery = strQuery.Replace(@"use acesso" + Environment.NewLine,
                    @"use " + (BancoAcesso ?? @"acesso") + Environment.NewLine);

                    // Replace is case-sensitive, so only these two spellings are rewritten.
                    // BancoDados still changes for any casing that passed the lower-case check.
                    strQuery = strQuery.Replace(@"use Acesso" + Environment.NewLine,
                        @"use " + (BancoAcesso ?? @"acesso") + Environment.NewLine);
                }
            }

            // The batch runs inside exec with single quotes doubled. For example, "select 'a'" on
            // database "db" becomes "use db", a blank line, then "exec ('select ''a''')".
            var sqlQueryUnitaria =
                $@"use {BancoDados}" + Environment.NewLine + Environment.NewLine +
                @"exec ('" + strQuery.Replace(@"'", @"''") + @"')";

            ConexaoRemota.Negocio.Cliente.TarefaExecutada Tarefa;

            try
            {
                // The handler is removed on success and again before the exception is rethrown, so
                // the client holds no subscription once its task ends.
                Tarefa = cliente.TarefaUnitariaSincronaExecutar(@"SQL", sqlQueryUnitaria, TempoLimite,
                    null, false, 0.1f);
                cliente.TarefaProgressoAlterou -= _Cliente_TarefaProgressoAlterou;
            }
            catch
            {
                cliente.TarefaProgressoAlterou -= _Cliente_TarefaProgressoAlterou;
                throw;
            }

            // A null task leaves Resultado as it was before this batch.
            if(Tarefa!=null)
                Resultado = Tarefa.Resultado;
        }

        /// <summary>
        /// Raised with a null sender for each progress change of any remote task, since the clients
        /// are created per batch inside static methods.
        /// </summary>
        public static event EventHandler<ConexaoRemota.Negocio.Cliente.TarefaProgresso> TarefaProgressoRemotoAlterou;

        private static void _Cliente_TarefaProgressoAlterou(object sender, ConexaoRemota.Negocio.Cliente.TarefaProgresso e)
        {
            TarefaProgressoRemotoAlterou?.Invoke(null, e);
        }

        /// <summary>
        /// The values are inserted as is, with no escaping, so a ';' in Servidor or BancoDados
        /// changes the connection string. The passwords come from the settings SenhaSA, SenhaSA2,
        /// SenhaVIP and SenhaVIP2; an unlisted code is refused.
        /// </summary>
        public static string ScriptConexaoTextoObter(string Autenticacao,
            string Servidor, string BancoDados)
        {
            // For example, "win" with server "srv" and database "db" gives "Data Source=srv;
            // Initial Catalog=db; Integrated Security=true;".
            var strConexao =
                @"Data Source={servidor}; Initial Catalog={bancoDados}; {autenticacaoCompleta}";

            strConexao = strConexao.Replace("{servidor}", Servidor);
            strConexao = strConexao.Replace("{bancoDados}", BancoDados);

            switch (Autenticacao)
            {
                case "sa":
                    strConexao = strConexao.Replace("{autenticacaoCompleta}",
                        @"User Id=sa; Password=" + ConfigurationManager.AppSettings["SenhaSA"]);
                    break;

                case "sa2":
                    strConexao = strConexao.Replace("{autenticacaoCompleta}",
                        @"User Id=sa; Password=" + ConfigurationManager.AppSettings["SenhaSA2"]);
                    break;

                case "vip":
                    strConexao = strConexao.Replace("{autenticacaoCompleta}",
                        @"User Id=garvetra; Password=" + ConfigurationManager.AppSettings["SenhaVIP"]);
                    break;

                case "vip2":
                    strConexao = strConexao.Replace("{autenticacaoCompleta}",
                        @"User Id=garvetra2; Password=" + ConfigurationManager.AppSettings["SenhaVIP2"]);
                    break;

                case "win":
                    strConexao = strConexao.Replace("{autenticacaoCompleta}",
                        @"Integrated Security=true;");
                    break;
                // Any unlisted code, including "rem", is refused.
                default:
                    throw new ArgumentException("Autenticação desconhecida: " + Autenticacao, nameof(Autenticacao));
            }

            return strConexao;
        }
    }
}
