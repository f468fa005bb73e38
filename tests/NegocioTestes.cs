/*
 * Exercises the business classes against a live database: users, projects, partners, activities
 * with attachments, messages, help requests, the general message, time marks, hierarchy, contacts,
 * requests, rooms and the daily agenda. The static helpers build each fixture through the business
 * layer. They give every name a random GUID-based suffix and read the new id back by that name, so
 * tests that share the database do not see each other's rows. Assertions filter by prefix or id
 * instead of counting whole tables. Direct SQL through Sistema.SQLExecutar plants rows or reads
 * columns that the business methods do not return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;
using NAudio.Wave;
using Xunit;

namespace IdealControle.Testes
{
    /// <summary>
    /// The business layer against the test database (icontrole_teste, made afresh by ./ideal.sh test).
    /// </summary>
    public class NegocioTestes
    {
        /// <summary>
        /// Creates a user whose name is the prefix plus eight hex digits, with a fixed e-mail, the
        /// role "Analista" and an 8-to-17 shift, then logs in with that name and password to get
        /// the id. The optional parent id is how the hierarchy test chains boss, subordinate and
        /// grandchild.
        /// </summary>
        internal static int usuarioCriar(string prefixo, string senha = "segredo", int? idUsuarioPai = null)
        {
            // The "N" format gives 32 hex digits with no hyphens; only the first eight are kept.
            var nome = prefixo + Guid.NewGuid().ToString("N").Substring(0, 8);
            new Usuarios().Salvar(null, nome, nome + "@exemplo.example", false, false, false, false, null, idUsuarioPai, "Analista", senha, false, "1155550100",
                new DateTime(2000, 1, 1, 8, 0, 0), new DateTime(2000, 1, 1, 17, 0, 0));
            // The cast assumes the login succeeds, so a newly saved password must be usable at
            // once; a failed login fails here, not in the calling test.
            return (int)new Usuarios().Obter(nome, senha, "teste")["idUsuario"];
        }

        /// <summary>
        /// Saves an active project with an empty description and finds its id by exact name; Single
        /// throws when the name is missing or repeated, so callers pass unique names.
        /// </summary>
        internal static int projetoCriar(string nome)
        {
            new Projetos().Salvar(null, nome, "", true);
            return new Projetos().Listar().AsEnumerable().Single(l => (string)l["nmProjeto"] == nome).Field<int>("idProjeto");
        }

        /// <summary>
        /// Saves a partner with the given release, expiry and payment dates and active flag, then
        /// finds its id by exact name in the default listing, which must therefore include inactive
        /// partners.
        /// </summary>
        internal static int parceiroCriar(string nome, DateTime? liberacao = null, DateTime? expiracao = null, DateTime? pagamento = null, bool ativo = true)
        {
            new Parceiros().Salvar(null, nome, "123", "", "", ativo, false, "", "inove", "banco;x", "WTS", "u", "s", "c", "", liberacao, expiracao, null, pagamento, "1.0");
            return new Parceiros().Listar().AsEnumerable().Single(l => (string)l["nmParceiro"] == nome).Field<int>("idParceiro");
        }

        /// <summary>
        /// Saves a new activity with the same user as creator and responsible, an estimate of 2.5
        /// and the given status and start. A null Item2 is taken as success and Item1 as the new
        /// id.
        /// </summary>
        private static int atividadeCriar(int usuario, string titulo, int idProjeto, int idParceiro, string situacao = "EXE", DateTime? inicio = null)
        {
            var salvo = new Atividades().Salvar(null, usuario, usuario, idProjeto, situacao, titulo, "Descrição de " + titulo, "", DateTime.Now, 1, null,
                inicio, 2.5m, null, null, idParceiro, null, usuario, "1.0", "");
            Assert.Null(salvo.Item2);
            return salvo.Item1;
        }

        [Fact]
        public void Login_SenhaCertaAntigaAtualizadaEErrada()
        {
            // The password check, the upgrade of an old stored password to the current hash, and
            // the rejection of a wrong password or an unknown user.
            var id = usuarioCriar("login");
            var nome = (string)new Usuarios().Obter(id)["nmUsuario"];
            Assert.NotNull(new Usuarios().Obter("admin", "admin", "1.0"));
            Assert.Null(new Usuarios().Obter(nome, "errada", "1.0"));
            Assert.Null(new Usuarios().Obter("ninguem", "segredo", "1.0"));

            // Puts a password in the older form, the string hash code of "name=segredo", straight
            // into the row, bypassing the business layer.
            var antiga = (nome + "=segredo").GetHashCode().ToString();
            Sistema.SQLExecutar("update Usuario set deSenha = @deSenha where idUsuario = @idUsuario", new object[] { antiga, id });
            // Login with the right password still works against the old-form value.
            Assert.Equal(id, (int)new Usuarios().Obter(nome, "segredo", "1.0")["idUsuario"]);
            var gravada = (string)Sistema.SQLExecutar("select deSenha from Usuario where idUsuario = @idUsuario", new object[] { id }).Rows[0][0];
            // After that login the column holds SHA1 of the fixed prefix plus name, "=" and
            // password, so a successful login rewrites an old-form password in the new form.
            Assert.Equal(UtilWeb.SHA1HashObter("iControle2021-*" + nome + "=segredo"), gravada);
        }

        [Fact]
        public void Utilidades_HashDistingueAcentos()
        {
            // An accented word and the same word with its accents turned into question marks must
            // hash differently; equal hashes would mean the text lost characters before hashing.
            Assert.NotEqual(SHACriptografia.Criptografar("ação"), SHACriptografia.Criptografar("a??o"));
        }

        [Fact]
        public void Usuarios_SalvosListadosFotoSenhaEExclusao()
        {
            var id = usuarioCriar("usuario");
            var usuario = new Usuarios().Obter(id);
            // The role is read straight from the table because the check needs the stored column
            // itself.
            Assert.Equal("Analista", Sistema.SQLExecutar("select nmCargo from Usuario where idUsuario = @idUsuario", new object[] { id }).Rows[0][0]);
            Assert.Equal(new DateTime(2000, 1, 1, 8, 0, 0), usuario["hrPontoIni"]);
            // With VazioIncluir the listing starts with an extra row whose id is DBNull, as an
            // empty choice, and the real users follow.
            Assert.Contains(new Usuarios().Listar(VazioIncluir: true).AsEnumerable(), l => l["idUsuario"] as int? == id);
            Assert.Equal(DBNull.Value, new Usuarios().Listar(VazioIncluir: true).Rows[0]["idUsuario"]);
            // Listar(id) leaves out the user passed in.
            Assert.DoesNotContain(new Usuarios().Listar(id).AsEnumerable(), l => l["idUsuario"] as int? == id);
            // The result depends on the pair of ids: the same id twice yields a row, while id 1
            // and a new user with no parent yield null.
            Assert.NotNull(new Usuarios().ConsiderandoHierarquiaObter(id, id));
            Assert.Null(new Usuarios().ConsiderandoHierarquiaObter(id, 1));

            // An 800x600 photo comes back as 640x480, so saving scales it down while keeping the
            // 4:3 ratio.
            using (var foto = new Bitmap(800, 600))
                new Usuarios().InformacoesSalvar(id, foto);
            Assert.Equal(new Size(640, 480), ((Image)new Usuarios().Obter(id)["imgUsuario"]).Size);
            // The second argument of Obter selects the photo form: omitted gives an Image, true
            // gives raw bytes, null gives no photo.
            Assert.IsType<byte[]>(new Usuarios().Obter(id, true)["imgUsuario"]);
            Assert.Null(new Usuarios().Obter(id, null)["imgUsuario"]);

            var nome = (string)usuario["nmUsuario"];
            // After the change only the new password logs in.
            new Usuarios().SenhaAlterar(id, "nova");
            Assert.Null(new Usuarios().Obter(nome, "segredo", "1.0"));
            Assert.NotNull(new Usuarios().Obter(nome, "nova", "1.0"));
            // Saving with an empty password keeps the current one, since "nova" still logs in,
            // while the fifth argument turns on btAdministrador.
            new Usuarios().Salvar(id, nome, "", false, true, false, false, null, null, "", "", false, "", null, null);
            Assert.NotNull(new Usuarios().Obter(nome, "nova", "1.0"));
            Assert.True((bool)new Usuarios().Obter(id)["btAdministrador"]);
            var parceiro = parceiroCriar("usuario" + nome);
            // The eighth argument of Salvar is stored as the user's idParceiro.
            new Usuarios().Salvar(id, nome, "", false, true, false, false, parceiro, null, "", "", false, "", null, null);
            Assert.Equal(parceiro, Sistema.SQLExecutar("select idParceiro from Usuario where idUsuario = @idUsuario", new object[] { id }).Rows[0][0]);

            // Once deleted, Obter by id returns null instead of throwing.
            new Usuarios().Excluir(id);
            Assert.Null(new Usuarios().Obter(id));
        }

        [Fact]
        public void Projetos_SalvosListadosEditadosEExcluidos()
        {
            // The full 32-digit GUID makes the project name unique for the Single lookups in
            // projetoCriar and below.
            var nome = "Projeto " + Guid.NewGuid().ToString("N");
            var id = projetoCriar(nome);
            // Saving with an existing id edits that row; the false flag makes the project
            // inactive.
            new Projetos().Salvar(id, nome, "inativo agora", false);
            // Listar(true) leaves out inactive projects, and Listar(false, true) still returns the
            // row with its new description and flag.
            Assert.DoesNotContain(new Projetos().Listar(true).AsEnumerable(), l => l.Field<int>("idProjeto") == id);
            var linha = new Projetos().Listar(false, true).AsEnumerable().Single(l => l["idProjeto"] as int? == id);
            Assert.Equal("inativo agora", (string)linha["deProjeto"]);
            Assert.False((bool)linha["btAtivo"]);
            new Projetos().Excluir(id);
            // After deletion even the default listing no longer has the row.
            Assert.DoesNotContain(new Projetos().Listar().AsEnumerable(), l => l.Field<int>("idProjeto") == id);
        }

        [Fact]
        public void Parceiros_SalvosEFiltrados()
        {
            // Dates are taken from the server clock so they match the dates the server compares
            // them with.
            var hoje = Sistema.ServidorDataHora().Date;
            var prefixo = Guid.NewGuid().ToString("N").Substring(0, 8);
            // EmDia was released yesterday, expires in 60 days and was paid two days ago. Liberar
            // was released 40 days ago, expires in 5 days and was paid yesterday. Inativo has no
            // dates and is inactive.
            var emDia = parceiroCriar(prefixo + "EmDia", hoje.AddDays(-1), hoje.AddDays(60), hoje.AddDays(-2));
            var liberar = parceiroCriar(prefixo + "Liberar", hoje.AddDays(-40), hoje.AddDays(5), hoje.AddDays(-1));
            var inativo = parceiroCriar(prefixo + "Inativo", ativo: false);
            // Lists only this test's partners by prefix and keeps the listing order, which the
            // expected arrays show as alphabetical by name: EmDia, Inativo, Liberar.
            Func<bool, bool?, bool?, int[]> listar = (inativos, liberacao, expiracao) => new Parceiros().Listar(inativos, false, liberacao, expiracao)
                .AsEnumerable().Where(l => ((string)l["nmParceiro"]).StartsWith(prefixo)).Select(l => l.Field<int>("idParceiro")).ToArray();

            // With the first flag false the inactive partner is included; with it true it is left
            // out.
            Assert.Equal(new[] { emDia, inativo, liberar }, listar(false, null, null));
            Assert.Equal(new[] { emDia, liberar }, listar(true, null, null));
            // The release filter set to true keeps only the partner released 40 days ago; false
            // keeps the other two, including the one with no dates.
            Assert.Equal(new[] { liberar }, listar(false, true, null));
            Assert.Equal(new[] { emDia, inativo }, listar(false, false, null));
            // The expiry filter set to true keeps only the partner expiring in 5 days, not the one
            // at 60 days or the one without a date.
            Assert.Equal(new[] { liberar }, listar(false, null, true));
            Assert.Equal(new[] { emDia, inativo }, listar(false, null, false));

            var linha = new Parceiros().Listar().AsEnumerable().Single(l => l.Field<int>("idParceiro") == emDia);
            // The expiry date and the remote connection text given to parceiroCriar come back
            // unchanged in the listing.
            Assert.Equal(hoje.AddDays(60), linha["dtLicencaExpiracao"]);
            Assert.Equal("banco;x", linha["deGarvetraConexaoRemota"]);
            Assert.Equal(DBNull.Value, new Parceiros().Listar(VazioIncluir: true).Rows[0]["idParceiro"]);
            // Deleting the inactive partner removes it from the unfiltered list.
            new Parceiros().Excluir(inativo);
            Assert.Equal(new[] { emDia, liberar }, listar(false, null, null));
        }

        [Fact]
        public void Atividades_SalvasListadasObtidasEImpressas()
        {
            var usuario = usuarioCriar("ativ");
            var prefixo = Guid.NewGuid().ToString("N").Substring(0, 8);
            var projeto = projetoCriar(prefixo + "P");
            var parceiro = parceiroCriar(prefixo + "C");
            // A fixed start day far from today lets the filter on start date (dataPor 2) pick out
            // this activity alone.
            var inicio = new DateTime(2031, 5, 10);
            var id = atividadeCriar(usuario, prefixo + " primeira", projeto, parceiro, "EXE", inicio);
            // The second activity is saved as closed ("BAI") so the status filters below can tell
            // the two apart.
            var outra = atividadeCriar(usuario, prefixo + " segunda", projeto, parceiro, "BAI");

            var atividade = new Atividades().Obter(id);
            // Saves the first activity again under the same id with status TST and the answer "Uma
            // resposta".
            var resposta = new Atividades().Salvar(id, usuario, usuario, projeto, "TST", (string)atividade["nmAtividade"], (string)atividade["deAtividade"], "Resolvido",
                (DateTime)atividade["dhAtividade"], 1, null, inicio, 2.5m, null, null, parceiro, "Uma resposta", usuario, "1.0", "");
            Assert.Equal(id, resposta.Item1);
            Assert.Null(resposta.Item2);
            // The stored description becomes a history: it opens with "(name, ", keeps the
            // original text, then a blank line, another "(name, " header, and ends with "): Uma
            // resposta".
            var historico = (string)new Atividades().Obter(id)["deAtividade"];
            var nome = (string)new Usuarios().Obter(usuario)["nmUsuario"];
            Assert.StartsWith("(" + nome + ", ", historico);
            Assert.Contains("Descrição de " + prefixo + " primeira" + Environment.NewLine + Environment.NewLine + "(" + nome + ", ", historico);
            Assert.EndsWith("): Uma resposta", historico);
            Assert.Equal("TST", new Atividades().Obter(id)["cdSituacao"]);
            // An id that does not exist gives null.
            Assert.Null(new Atividades().Obter(-1));

            // Lists with the first argument 1, this test's project and partner, and the given
            // user, status, search and date filters, then returns the ids of table 0 in ascending
            // order.
            Func<int?, int?, int?, string, DateTime?, DateTime?, int, int[]> listar = (de, para, baixadas, busca, dataInicial, dataFinal, dataPor) =>
                new Atividades().Listar(1, de, para, baixadas, projeto, false, null, busca, parceiro, dataInicial, dataFinal, dataPor)[0]
                    .AsEnumerable().Select(l => l.Field<int>("idAtividade")).OrderBy(i => i).ToArray();
            // Filtering by either of the two user columns finds both activities, because the same
            // user is creator and responsible for each.
            Assert.Equal(new[] { id, outra }, listar(usuario, null, 0, null, null, null, 0));
            Assert.Equal(new[] { id, outra }, listar(null, usuario, 0, null, null, null, 0));
            // With the third argument 1 only the TST activity remains, not the one closed with
            // BAI.
            Assert.Equal(new[] { id }, listar(null, null, 1, null, null, null, 0));
            // The search text matches the activity number, a word of the title, or text from the
            // appended answer.
            Assert.Equal(new[] { outra }, listar(null, null, 0, outra.ToString(), null, null, 0));
            Assert.Equal(new[] { outra }, listar(null, null, 0, "segunda", null, null, 0));
            Assert.Equal(new[] { id }, listar(null, null, 0, "resposta", null, null, 0));
            // With dataPor 0 both activities fall in a window around today, since both were saved
            // now, and a window starting tomorrow finds none.
            Assert.Equal(new[] { id, outra }, listar(null, null, 0, null, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), 0));
            Assert.Empty(listar(null, null, 0, null, DateTime.Today.AddDays(1), null, 0));
            // dataPor 1 matches only the closed activity for today, and dataPor 2 matches only the
            // one whose start is the fixed day.
            Assert.Equal(new[] { outra }, listar(null, null, 0, null, DateTime.Today, DateTime.Today, 1));
            Assert.Equal(new[] { id }, listar(null, null, 0, null, inicio, inicio, 2));
            // With the sixth argument true, table 0 has one row more than the user's two
            // activities.
            Assert.Equal(2, new Atividades().Listar(1, usuario, null, 0, null, true, null, null, null, null, null, 0)[0].Rows.Count - 1);
            // Exactly five status codes exist.
            Assert.Equal(new[] { "BAI", "CAN", "EXE", "HOM", "TST" }, new Atividades().SituacoesListar().AsEnumerable().Select(l => (string)l["cdSituacao"]).OrderBy(c => c));

            // Each print action returns two tables: the two activities and one parameter row whose
            // "x" text starts with "titulo=".
            foreach (var acao in new[] { "listagem", "atendimento", "levantamento", "listagem2" })
            {
                var tabelas = new Atividades().Listar(1, usuario, null, 0, projeto, false, null, null, null, null, null, 0, acao);
                Assert.Equal(2, tabelas.Length);
                Assert.Equal(2, tabelas[0].Rows.Count);
                Assert.StartsWith("titulo=", (string)tabelas[1].Rows[0]["x"]);
            }

            // A user saved with a null e-mail. Saving an activity that links this user and the
            // other one must still return no message in Item2.
            new Usuarios().Salvar(null, "semEMail" + prefixo, null, false, false, false, false, null, null, "Analista", "segredo", false, "", null, null);
            var semEMail = (int)new Usuarios().Obter("semEMail" + prefixo, "segredo", "teste")["idUsuario"];
            var pedido = atividadeCriar(semEMail, prefixo + " sem e-mail", projeto, parceiro);
            Assert.Null(new Atividades().Salvar(pedido, semEMail, usuario, projeto, "TST", prefixo + " sem e-mail", "", "", DateTime.Now, 1, null, null, null, null, null, parceiro, null, usuario, "1.0", "").Item2);
        }

        [Fact]
        public void Anexos_SalvosListadosEExcluidos()
        {
            var usuario = usuarioCriar("anexo");
            var prefixo = Guid.NewGuid().ToString("N").Substring(0, 8);
            var id = atividadeCriar(usuario, prefixo, projetoCriar(prefixo), parceiroCriar(prefixo));
            new AtividadeAnexos().Salvar(id, "a.txt", new byte[] { 1, 2, 3 });
            new AtividadeAnexos().Salvar(id, "b.txt", new byte[] { 4 });
            // Saving under an existing name replaces that attachment, so there are two files and
            // "a.txt" holds the last bytes, {9}.
            new AtividadeAnexos().Salvar(id, "a.txt", new byte[] { 9 });
            var anexos = new AtividadeAnexos().Listar(id).ToList();
            // Listing is by name, and the activity's qtAnexos counts the same two.
            Assert.Equal(new[] { "a.txt", "b.txt" }, anexos.Select(a => a["nmAnexo"]));
            Assert.Equal(new byte[] { 9 }, anexos[0]["deAnexo"]);
            Assert.Equal(2, new Atividades().Obter(id)["qtAnexos"]);
            new AtividadeAnexos().Excluir(id, "a.txt");
            Assert.Equal(new[] { "b.txt" }, new AtividadeAnexos().Listar(id).Select(a => a["nmAnexo"]));
            // Removing all attachments of the activity goes through the data-layer class directly,
            // not the business class.
            new Ideal.Controle.Dados.AtividadeAnexos().TodosExcluir(id);
            Assert.Empty(new AtividadeAnexos().Listar(id));
        }

        [Fact]
        public void Mensagens_TextoImagemEAudioComHash()
        {
            var ana = usuarioCriar("ana");
            var bia = usuarioCriar("bia");
            new Mensagens().Salvar(ana, bia, "Olá, Bia");
            using (var imagem = new Bitmap(10, 10))
                new Mensagens().Salvar(bia, ana, Atualizacao.Desenho.ImagemParaBase64Png(imagem));

            // Builds two seconds of silence: WaveFormat(44100, 1) is 16-bit mono, so 44100 samples
            // × 2 bytes × 2 s = 176400 bytes.
            var wav = new MemoryStream();
            using (var escritor = new WaveFileWriter(wav, new WaveFormat(44100, 1)))
            {
                var silencio = new byte[44100 * 2 * 2];
                escritor.Write(silencio, 0, silencio.Length);
            }
            // The writer is disposed first so the WAV header is complete; MemoryStream.ToArray
            // still works after disposal. Audio holds shared static state, so WaveSequencia must
            // be set before WaveParaMP3, and MP3ParaBase64 must come after it.
            Audio.WaveSequencia = new MemoryStream(wav.ToArray());
            Audio.WaveParaMP3();
            new Mensagens().Salvar(ana, bia, Audio.MP3ParaBase64());

            var lista = ((IEnumerable)new Mensagens().Listar(ana, bia)).ComoDataTable();
            // The listing shows placeholders for media, and the audio label gives its length, here
            // 00:00:02 for the two seconds written. The image and audio bytes come in separate
            // columns.
            Assert.Equal(new[] { "Olá, Bia", "(Imagem)", "(Áudio: 00:00:02)" }, lista.AsEnumerable().Select(l => (string)l["deMensagem"]));
            Assert.Equal(new Size(10, 10), Atualizacao.Desenho.BytesParaImagem((byte[])lista.Rows[1]["deMensagemImagemBytes"]).Size);
            Assert.NotEmpty((byte[])lista.Rows[2]["deMensagemAudioBytes"]);
            Assert.Equal((string)new Usuarios().Obter(bia)["nmUsuario"], lista.Rows[1]["nmUsuario"]);

            // A hash taken from the last message: listing with it returns nothing until a new
            // message arrives, and after that the new message is the last row returned.
            var hash = (string)lista.Rows[2]["Hash"];
            Assert.Empty(((IEnumerable)new Mensagens().Listar(ana, bia, null, hash)).Cast<object>());
            new Mensagens().Salvar(bia, ana, "Oi");
            var novas = ((IEnumerable)new Mensagens().Listar(ana, bia, null, hash)).ComoDataTable();
            Assert.Equal("Oi", novas.Rows[novas.Rows.Count - 1]["deMensagem"]);
            // The third argument caps how many messages come back.
            Assert.Equal(2, ((IEnumerable)new Mensagens().Listar(ana, bia, 2)).Cast<object>().Count());
        }

        [Fact]
        public void Assistencias_SalvasEListadas()
        {
            var usuario = usuarioCriar("assist");
            new Mensagens().AssistenciaSalvar(usuario, 1, "data:image/png;base64,AA==", null, "tela");
            new Mensagens().AssistenciaSalvar(usuario, 1, null, null, "reiniciar");
            // Newest first: "reiniciar", saved second, comes before "tela". Quantidade limits the
            // count and deComando filters by command.
            var lista = new Mensagens().AssistenciaListar(usuario);
            Assert.Equal(new[] { "reiniciar", "tela" }, lista.AsEnumerable().Select(l => (string)l["deComando"]));
            Assert.Single(new Mensagens().AssistenciaListar(usuario, Quantidade: 1).Rows);
            Assert.Single(new Mensagens().AssistenciaListar(usuario, deComando: "tela").Rows);
        }

        [Fact]
        public void MensagemGeral_PadraoDepoisSalvaDuasVezes()
        {
            // Clears all of Configuracao, including any row left by other tests, so the default
            // greeting is returned.
            Sistema.SQLExecutar("delete from Configuracao", (Dictionary<string, object>)null);
            Assert.Equal("Seja bem-vindo!", new Mensagens().MensagemGeralObter());
            new Mensagens().MensagemGeralSalvar("Reunião às 10h");
            new Mensagens().MensagemGeralSalvar("Reunião às 11h");
            Assert.Equal("Reunião às 11h", new Mensagens().MensagemGeralObter());
            // Two saves leave one row, so the second save overwrites the message instead of adding
            // a row.
            Assert.Equal(1L, Sistema.SQLExecutar("select count(*) from Configuracao", (Dictionary<string, object>)null).Rows[0][0]);
        }

        [Fact]
        public void Pontos_SalvosListadosEmParesExcluidosEImpressos()
        {
            var usuario = usuarioCriar("ponto");
            var dia = new DateTime(2030, 4, 1);
            // Marks at 8, 12, 13, 18 and 19 on a Monday. They pair as entry 1/exit 1, entry 2/exit
            // 2 and an unpaired entry 3.
            foreach (var hora in new[] { 8, 12, 13, 18, 19 })
                new Pontos().Salvar(null, usuario, dia.AddHours(hora), 1, false, null, false, null);
            // Next day: 9h marked twice, the second as an excused mark with the reason "Atestado",
            // then 10h with the note "Consulta".
            new Pontos().Salvar(null, usuario, dia.AddDays(1).AddHours(9), 1, false, null, false, null);
            new Pontos().Salvar(null, usuario, dia.AddDays(1).AddHours(9), 1, true, "Atestado", false, null);
            new Pontos().Salvar(null, usuario, dia.AddDays(1).AddHours(10), 1, false, null, true, "Consulta");

            // One row per day from the first day to two days later, inclusive, so three rows, the
            // last with no marks.
            var lista = new Pontos().Listar(usuario, dia, dia.AddDays(2));
            Assert.Equal(3, lista.Rows.Count);
            var primeiro = lista.Rows[0];
            Assert.Equal(dia.AddHours(8), primeiro["dhEntrada1"]);
            Assert.Equal(dia.AddHours(12), primeiro["dhSaida1"]);
            Assert.Equal(dia.AddHours(18), primeiro["dhSaida2"]);
            Assert.Equal(dia.AddHours(19), primeiro["dhEntrada3"]);
            Assert.Equal(DBNull.Value, primeiro["dhSaida3"]);
            // Worked time is (12−8) + (18−13) = 4 + 5 = 9 hours, "09:00", the open 19h entry
            // adding nothing. That equals the 8-to-17 shift, so the difference is "00:00".
            Assert.Equal("09:00", primeiro["dhTempo"]);
            Assert.Equal("00:00", primeiro["deDiferenca"]);
            Assert.Equal("Segunda", primeiro["deDia"]);
            Assert.Equal(dia.AddDays(1).AddHours(9), lista.Rows[1]["dhEntrada1"]);
            Assert.True((bool)lista.Rows[1]["btAbono"]);
            Assert.Equal("Atestado", lista.Rows[1]["deAjuste"]);
            Assert.Equal("Consulta", lista.Rows[1]["deObservacao"]);
            // The excused day also shows no difference, while the empty third day leaves a balance
            // of "-09:00".
            Assert.Equal("00:00", lista.Rows[1]["deDiferenca"]);
            Assert.Equal("-09:00", lista.Rows[2]["deSaldo"]);

            // A mark is removed by user and exact time; afterwards entry 3 of the first day is
            // empty.
            new Pontos().Excluir(usuario, dia.AddHours(19));
            Assert.Equal(DBNull.Value, new Pontos().Listar(usuario, dia, dia).Rows[0]["dhEntrada3"]);

            // Printing returns two items, and the first is the single data source bound to the
            // opened report.
            var impressao = new Pontos().Imprimir(usuario, dia, dia);
            Assert.Equal(2, impressao.Length);
            Sistema.ImpressaoAbrir(impressao);
            // ImpressaoAbrir opens a report form, found as the last open one. Its title ends with
            // the user's name, its report definition has the "Entrada 1" heading, and it is closed
            // and disposed after the checks.
            using (var relatorio = System.Windows.Forms.Application.OpenForms.OfType<Ideal.NET.Relatorio.frmRelatorio>().Last())
            {
                Assert.EndsWith(" - Ponto: " + new Usuarios().Obter(usuario)["nmUsuario"], relatorio.Text);
                Assert.Contains("<Value>Entrada 1</Value>", relatorio.rpvRelatorio.DocumentoCacheString);
                Assert.Same(impressao[0], relatorio.rpvRelatorio.LocalReport.DataSources.Single().Value);
                relatorio.Close();
            }
        }

        [Fact]
        public void Hierarquia_UsuarioSubordinadosProjetosEAtividades()
        {
            // Three levels: boss, subordinate and grandchild, with one project and activity owned
            // by the subordinate.
            var chefe = usuarioCriar("chefe");
            var subordinado = usuarioCriar("sub", idUsuarioPai: chefe);
            var neto = usuarioCriar("neto", idUsuarioPai: subordinado);
            var prefixo = Guid.NewGuid().ToString("N").Substring(0, 8);
            var projeto = projetoCriar(prefixo);
            var atividade = atividadeCriar(subordinado, prefixo, projeto, parceiroCriar(prefixo));

            // With these flags the list is exactly four nodes: the boss, the subordinate, the
            // subordinate's project node "U<id>P<project>" and the activity "A<id>". Each
            // codigoPai points to the node above, and the root has null.
            var nos = new UsuarioHierarquias().Listar(chefe, true, true, true, false, chefe).ToList();
            Assert.Equal(new[] { "U" + chefe, "U" + subordinado, "U" + subordinado + "P" + projeto, "A" + atividade }, nos.Select(n => (string)n["codigo"]));
            Assert.Null(nos[0]["codigoPai"]);
            Assert.Equal("U" + chefe, nos[1]["codigoPai"]);
            Assert.Equal("U" + subordinado + "P" + projeto, nos[3]["codigoPai"]);
            // The grandchild appears only with the fifth flag set.
            Assert.Contains(new UsuarioHierarquias().Listar(chefe, true, false, false, true, chefe), n => (string)n["codigo"] == "U" + neto);
        }

        [Fact]
        public void Ligacoes_ComSituacaoEHash()
        {
            var eu = usuarioCriar("eu");
            var outro = usuarioCriar("outro");
            var prefixo = Guid.NewGuid().ToString("N").Substring(0, 8);
            atividadeCriar(outro, prefixo, projetoCriar(prefixo), parceiroCriar(prefixo), "EXE");
            // The other user logs in so that they show as online.
            new Usuarios().Obter((string)new Usuarios().Obter(outro)["nmUsuario"], "segredo", "1.0");

            // The listing leaves out the caller unless the second argument is true. The contact's
            // status reads "Executando: " plus the title of their running activity.
            var ligacoes = ((IEnumerable)new UsuarioLigacoes().Listar(eu, false, true)).Cast<Dictionary<string, object>>().ToList();
            Assert.DoesNotContain(ligacoes, l => (int)l["idUsuario"] == eu);
            var contato = ligacoes.Single(l => (int)l["idUsuario"] == outro);
            Assert.True((bool)contato["btOnline"]);
            Assert.Equal("Executando: " + prefixo, contato["deSituacao"]);
            Assert.IsAssignableFrom<Image>(contato["imgUsuario"]);
            // With the fourth argument false, the photo comes as bytes instead of an Image.
            var emBytes = ((IEnumerable)new UsuarioLigacoes().Listar(eu, false, true, false)).ComoDataTable();
            Assert.IsType<byte[]>(emBytes.AsEnumerable().Single(l => (int)l["idUsuario"] == outro)["imgUsuario"]);
            Assert.Contains(((IEnumerable)new UsuarioLigacoes().Listar(eu, true, true)).Cast<Dictionary<string, object>>(), l => (int)l["idUsuario"] == eu);
            // Passing a contact's Hash from the last listing, with nothing changed since, returns
            // an empty result.
            Assert.Empty(((IEnumerable)new UsuarioLigacoes().Listar(eu, false, true, true, (string)contato["Hash"])).Cast<object>());
        }

        [Fact]
        public void Requisicoes_AbertasOuRespondidasPeloUsuario()
        {
            var usuario = usuarioCriar("req");
            // One request is opened by the user with no answerer; another is opened by user 1 and
            // answered by the user. Both show up, in insertion order.
            Sistema.SQLExecutar("insert into Requisicao (idUsuario, idUsuarioResposta, cdTipo, deRequisicao) values (@a, @b, @c, @d)", new object[] { usuario, null, "TELA", "pedido" });
            Sistema.SQLExecutar("insert into Requisicao (idUsuario, idUsuarioResposta, cdTipo, deRequisicao) values (@a, @b, @c, @d)", new object[] { 1, usuario, "AJUDA", "outro" });
            var lista = new Requisicoes().Listar(usuario);
            Assert.Equal(new[] { "TELA", "AJUDA" }, lista.Select(r => r["cdTipo"]));
            // A null answerer comes back as 0, and a missing message id as null.
            Assert.Equal(0, lista[0]["idUsuarioResposta"]);
            Assert.Null(lista[0]["idMensagem"]);
        }

        [Fact]
        public void Ambientes_ComSeusItens()
        {
            var usuario = usuarioCriar("amb");
            // Before any room is saved, Obter returns null. Saving returns the new id and keeps
            // the floor-plan size, 40x30.
            Assert.Null(new Ambientes().Obter(usuario));
            int id;
            using (var planta = new Bitmap(40, 30))
                id = new Ambientes().Salvar(usuario, "Escritório", planta);
            var ambiente = new Ambientes().Obter(usuario);
            Assert.Equal(id, ambiente["idAmbiente"]);
            Assert.Equal(new Size(40, 30), ((Image)ambiente["imgAmbiente"]).Size);

            // With no items the listing returns null, not an empty sequence.
            Assert.Null(new AmbienteItens().Listar(id));
            using (var mesa = new Bitmap(5, 5))
            {
                new AmbienteItens().Salvar(null, id, usuario, mesa, 10, 20);
                new AmbienteItens().Salvar(null, id, null, mesa, 1, 2);
            }
            var itens = new AmbienteItens().Listar(id).ToList();
            // The item saved without a user is listed before the one with a user.
            Assert.Equal(new int?[] { null, usuario }, itens.Select(i => (int?)i["idUsuario"]));
            // Saving with an existing item id and a null image updates that item; the position
            // changes to 30.
            new AmbienteItens().Salvar((int)itens[1]["idItem"], id, usuario, null, 30, 40);
            Assert.Equal(30, new AmbienteItens().Listar(id).Last()["nuXPosicao"]);
            // Deleting one of the two leaves a single item.
            new AmbienteItens().Excluir((int)itens[0]["idItem"]);
            Assert.Single(new AmbienteItens().Listar(id));
        }

        [Fact]
        public void Agenda_AtividadesAbertasDoDia()
        {
            var usuario = usuarioCriar("agenda");
            var prefixo = Guid.NewGuid().ToString("N").Substring(0, 8);
            var dia = new DateTime(2032, 3, 3);
            // On the same day one activity is running (EXE) and one is cancelled (CAN); the agenda
            // for that day at 15h lists only the running one among this test's rows.
            var aberta = atividadeCriar(usuario, prefixo + "a", projetoCriar(prefixo), parceiroCriar(prefixo), "EXE", dia);
            atividadeCriar(usuario, prefixo + "b", projetoCriar(prefixo + "b"), parceiroCriar(prefixo + "b"), "CAN", dia);
            var agenda = new Usuarios().AgendaListar(dia.AddHours(15));
            Assert.Equal(new[] { aberta }, agenda.AsEnumerable().Where(l => ((string)l["nmAtividade"]).StartsWith(prefixo)).Select(l => l.Field<int>("idAtividade")));
        }
    }
}
