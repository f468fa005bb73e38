using System;
using System.Collections.Generic;
using System.Data;
using AtualizacaoRemota;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IdealControle.Testes
{
    public class AtualizacaoRTestes
    {
        /// <summary>
        /// Each authentication code maps to its own credentials, or to integrated security for
        /// "win". The code is appended after "Data Source=&lt;server&gt;; Initial
        /// Catalog=&lt;database&gt;; ", so the expected text is that prefix followed by the row's
        /// credential part.
        /// </summary>
        [Theory]
        [InlineData("sa", "User Id=sa; Password=SA_PASSWORD_PLACEHOLDER")]
        [InlineData("sa2", "User Id=sa; Password=SA2_PASSWORD_PLACEHOLDER")]
        [InlineData("vip", "User Id=garvetra; Password=VIP_PASSWORD_PLACEHOLDER")]
        [InlineData("vip2", "User Id=garvetra2; Password=VIP2_PASSWORD_PLACEHOLDER")]
        [InlineData("win", "Integrated Security=true;")]
        public void ScriptConexaoTextoObter_MontaAutenticacaoDeCadaCodigo(string autenticacao, string esperado)
        {
            var texto = AtualizacaoR.ScriptConexaoTextoObter(autenticacao, "servidor\\inst", "banco");

            Assert.Equal("Data Source=servidor\\inst; Initial Catalog=banco; " + esperado, texto);
        }

        [Fact]
        public void ScriptConexaoTextoObter_RecusaCodigoNaoListado()
        {
            // "rem" is a valid code for ScriptExecutar but has no connection text, so the builder
            // refuses it with ArgumentException.
            Assert.Throws<ArgumentException>(() => AtualizacaoR.ScriptConexaoTextoObter("rem", "servidor", "banco"));
        }

        [Fact]
        public void XMLResultadoObter_JuntaAPrimeiraColunaDaUltimaTabela()
        {
            var primeira = new DataTable();
            primeira.Columns.Add("x", typeof(string));
            primeira.Rows.Add("<ignorada/>");
            var ultima = new DataTable();
            ultima.Columns.Add("xml", typeof(string));
            ultima.Columns.Add("outra", typeof(string));
            ultima.Rows.Add("<a>", "nao");
            ultima.Rows.Add("</a>", "nao");

            // Only the first column of the last table counts. Its rows "<a>" and "</a>" are joined
            // in order into "<a></a>"; the first table and the "outra" column are ignored.
            Assert.Equal("<a></a>", AtualizacaoR.XMLResultadoObter(new List<DataTable> { primeira, ultima }));
        }

        [Fact]
        public void ScriptExecutar_Remoto_EnviaOScriptFormatadoAoServicoRemoto()
        {
            int progressos = 0;
            EventHandler<ConexaoRemota.Negocio.Cliente.TarefaProgresso> contar = (s, e) => progressos++;
            AtualizacaoR.TarefaProgressoRemotoAlterou += contar;
            try
            {
                var resultados = new List<DataTable>();
                // The key list "chave1, " still yields a message naming chave1, so the separator
                // and blank entries do not break the key.
                var erro = Assert.Throws<InvalidOperationException>(() =>
                    AtualizacaoR.ScriptExecutar("rem", "chave1, ", "producao", ref resultados,
                        "use acesso" + Environment.NewLine + "select * from Cliente where nm = @nm and id = @id and dt = @dt",
                        new Dictionary<string, object> { { "nm", "O'Neil" }, { "id", 7 }, { "dt", new DateTime(2026, 1, 2, 3, 4, 5) } },
                        null, "acessoCliente"));

                Assert.Equal(1, progressos);
                Assert.Contains("chave1", erro.Message);
                // The leading "use acesso" line becomes "use producao" plus a blank line. The rest
                // is wrapped in exec('use acessoCliente ...'), so quotes are doubled twice: O'Neil
                // becomes the literal 'O''Neil' and then ''O''''Neil'' inside exec. The date is
                // written in the yyyy-MM-ddTHH:mm:ss.fff form and also gets doubled quotes.
                Assert.Contains("use producao" + Environment.NewLine + Environment.NewLine +
                    "exec ('use acessoCliente" + Environment.NewLine +
                    "select * from Cliente where nm = ''O''''Neil'' and id = 7 and dt = ''2026-01-02T03:04:05.000''')", erro.Message);
                // The task throws before any result arrives, so the ref list is left empty.
                Assert.Empty(resultados);

                erro = Assert.Throws<InvalidOperationException>(() =>
                    AtualizacaoR.ScriptExecutar("rem", "chave1", "producao", ref resultados,
                        "USE ACESSO" + Environment.NewLine + "select 1" + Environment.NewLine + "GO" + Environment.NewLine + "select 2",
                        null, null, "acessoCliente"));
                Assert.Contains("exec ('use acessoCliente" + Environment.NewLine + "select 1')", erro.Message);
            }
            finally
            {
                // The event is static, so the handler is removed even when an assertion fails;
                // otherwise later tests would keep counting into this closure.
                AtualizacaoR.TarefaProgressoRemotoAlterou -= contar;
            }
        }
    }
}
