/*
 * Handles activities: listing, situation lookup, loading one activity as a dictionary, and saving
 * with an optional email notice. Salvar first folds a new interaction into the description text
 * and writes through the data layer. It then calls emailEnviar when the returned row marks a
 * change. emailEnviar picks recipients, builds bodies with mensagemCorpoObter, and returns any
 * sending error instead of throwing it. Obter supplies Salvar with the previous timestamp of an
 * existing activity, and users, situations and partners are read again from their data classes on
 * each notice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Negocio
{
    public class Atividades : NegocioBase<Dados.Atividades>
    {
        public Atividades()
        {
        }
        /// <summary>
        /// Returns the data layer's tables as they are. For a normal listing, meaning blank
        /// ImpressaoAcao, with LinhaBranco set, a new row with no values assigned is inserted at
        /// position 0 of the first table. That shifts every other row index by one.
        /// </summary>
        public DataTable[] Listar(int idUsuario, int? idUsuarioDe, int? idUsuarioPara, int? BaixadasOcultar, int? idProjeto, bool LinhaBranco, int? idAtividadeIgnorar, string Busca, int? idParceiro, DateTime? DataInicial, DateTime? DataFinal, int DataPor, string ImpressaoAcao = null)
        {
            DataTable[] AtividadesPadrao = Dados.Listar(idUsuario, idUsuarioDe, idUsuarioPara, BaixadasOcultar, idProjeto, idAtividadeIgnorar, Busca, idParceiro, DataInicial, DataFinal, DataPor, ImpressaoAcao: ImpressaoAcao);
            if (string.IsNullOrWhiteSpace(ImpressaoAcao))
            {
                DataTable Atividades = AtividadesPadrao[0];
                if (LinhaBranco)
                {
                    DataRow ativ = Atividades.NewRow();
                    Atividades.Rows.InsertAt(ativ, 0);
                }
                return AtividadesPadrao;
            }
            else
                return AtividadesPadrao;
        }
        public DataTable SituacoesListar()
        {
            DataTable Situacoes = Dados.SituacoesListar();
            return Situacoes;
        }
        /// <summary>
        /// Returns the saved id together with the email exception, if any. A failed notice neither
        /// aborts nor undoes the save.
        /// </summary>
        public Tuple<int, Exception> Salvar(int? idAtividade, int idUsuarioAbertura, int idUsuarioExecucao, int idProjeto, string cdSituacao, string nmAtividade, string deAtividade, string deResolucao, DateTime dhAtividade, decimal? nuPrioridade, int? idAtividadePai, DateTime? dtInicio, decimal? qtPrevisaoTempo, DateTime? dtPrevisao, DateTime? dtLimite, int? idParceiro, string Interacao, int idUsuarioInteracao, string nuVersao, string deVersao)
        {
            if (!string.IsNullOrWhiteSpace(Interacao))
            {
                Dictionary<string, object> UsuarioAbertura = new Usuarios().Obter(idUsuarioAbertura);
                Dictionary<string, object> UsuarioInteracao = new Usuarios().Obter(idUsuarioInteracao);
                Dictionary<string, object> AtividadeAnterior = null;
                // idAtividade > 0 is false when idAtividade is null, so a new activity skips the
                // lookup and has no previous timestamp.
                if (idAtividade > 0)
                    AtividadeAnterior = Obter((int)idAtividade);
                DateTime dhAtividadeAnterior;
                if (AtividadeAnterior != null)
                    dhAtividadeAnterior = (DateTime)AtividadeAnterior["dhAtividade"];
                else
                    dhAtividadeAnterior = Sistema.ServidorDataHora();
                // With an interaction, the description becomes a running log. Its first entry is
                // tagged with the opener's name and the previous activity time, or the server time
                // for a new activity. The tag is added only when no "(openerName, " marker is
                // present yet, so repeated saves don't stack prefixes.
                if (!deAtividade.Contains("(" + UsuarioAbertura["nmUsuario"]?.ToString() + ", "))
                    deAtividade = "(" + UsuarioAbertura["nmUsuario"]?.ToString() + ", " + dhAtividadeAnterior.ToString("dd/MM/yyyy HH:mm:ss") + "): " + deAtividade;
                // Each interaction is appended after a blank line. For example, "Erro" opened by X
                // and answered "Ok" by Y becomes "(X, dd/MM/yyyy HH:mm:ss): Erro", a blank line,
                // then "(Y, current server time): Ok".
                deAtividade += Environment.NewLine + Environment.NewLine + "(" + UsuarioInteracao["nmUsuario"]?.ToString() + ", " + Sistema.ServidorDataHora().ToString("dd/MM/yyyy HH:mm:ss").ToString() + "): " + Interacao;
            }
            DataRow Atividade = Dados.Salvar(idAtividade, idUsuarioAbertura, idUsuarioExecucao, idProjeto, cdSituacao, nmAtividade, deAtividade, deResolucao, dhAtividade, nuPrioridade, idAtividadePai, dtInicio, qtPrevisaoTempo, dtPrevisao, dtLimite, idParceiro, nuVersao, deVersao);
            Exception exEMail = null;
            // A btAlteracao of true or null triggers the notice; only an explicit false skips it.
            // Both external email flags come from the saved row, not from parameters.
            if (Atividade["btAlteracao"].ValorObter<bool?>() != false)
                exEMail = emailEnviar(Atividade, idUsuarioInteracao, Interacao, Atividade["btEMailExterno"].ValorObter<bool>(), Atividade["btEMailExternoCorpo"].ValorObter<bool>());
            return new Tuple<int, Exception>(Atividade["idAtividade"].ValorObter<int>(), exEMail);
        }
        /// <summary>
        /// Builds the HTML mail body: a header with the activity number and the upper-cased change
        /// phrase, then partner, title and situation. Text fields are HTML-encoded before newlines
        /// become &lt;br /&gt;, so user text shows as text while its line breaks survive. With
        /// CorpoCompleto, resolution and last reply appear only when present, and description
        /// always. A fixed priority notice and the standard signature footer close every body.
        /// </summary>
        private string mensagemCorpoObter(int AtividadeId, string ParceiroNome, string AtividadeNome, string AtividadeSituacaoDescricao, string AtividadeDescricao, string AtividadeInteracao, string AtividadeResolucao, string ChamadoAlteracao, bool CorpoCompleto = false)
        {
            string EMailCorpo = @"<div style='font-size: 12px; font-family: Calibri, Tahoma, Verdana;'>" + Environment.NewLine +
                "<b style='font-size: 16px;'>CHAMADO " + AtividadeId.ToString() + " " + ChamadoAlteracao.ToUpper() + "</b><br /><br />" + Environment.NewLine +
                "<b>Parceiro:</b> " + WebUtility.HtmlEncode(ParceiroNome) + "<br />" + Environment.NewLine +
                "<b>Título:</b> " + WebUtility.HtmlEncode(AtividadeNome) + "<br />" + Environment.NewLine +
                "<b>Situação:</b> " + WebUtility.HtmlEncode(AtividadeSituacaoDescricao) + "<br />" + Environment.NewLine;
            if (CorpoCompleto)
                EMailCorpo +=
                "<hr />" + Environment.NewLine +
                (!string.IsNullOrEmpty(AtividadeResolucao) ? "<b>Resolução:</b> " + WebUtility.HtmlEncode(AtividadeResolucao).Replace(Environment.NewLine, "<br />") + "<br /><br />" + Environment.NewLine : string.Empty) +
                (!string.IsNullOrWhiteSpace(AtividadeInteracao) ? "<b>Última resposta:</b> " + WebUtility.HtmlEncode(AtividadeInteracao).Replace(Environment.NewLine, "<br />") + "<br /><br />" + Environment.NewLine : string.Empty) +
                "<b>Descrição:</b> " + WebUtility.HtmlEncode(AtividadeDescricao).Replace(Environment.NewLine, "<br />") + "<br />" + Environment.NewLine;
            EMailCorpo += "<hr />" + Environment.NewLine +
                "<small><i>\r\nChamados urgentes recebem atenção prioritária quando reportados pelo telefone fixo 11 5555-0100. Chamados de prioridade alta englobam apenas erros que impactam diretamente na operação, nos quais os usuários não têm alternativas viáveis para prosseguir, excluindo melhorias dessa categoria. O prazo para a conclusão desses chamados varia conforme a gravidade do problema ou o tempo necessário para disponibilizar uma versão atualizada. Normalmente, situações consideradas críticas são resolvidas entre 1 e 7 dias, podendo algumas serem solucionadas no mesmo dia, caso dependam apenas de atualizações no banco de dados.\r\n<br />\r\nChamados de prioridade média envolvem erros de menor impacto ou melhorias rápidas de amplo alcance e têm um prazo estimado de resolução entre 5 e 30 dias. Já os chamados de prioridade baixa, relacionados a melhorias específicas ou projetos, têm prazos mais longos, podendo facilmente ultrapassarem 30 dias, uma vez que o impacto operacional é pequeno ou específico. Chamados de prioridade baixa não têm um prazo fixo e precisam ser realinhados e reavaliados a cada 2 a 4 semanas, a critério do solicitante, considerando que não podem passar na frente de chamados de prioridade alta ou média.\r\n<br />\r\nChamados de prioridade baixa relacionados a projetos com orçamento à parte seguem um cronograma mais definido, geralmente sendo liberados entre 30 e 90 dias.</i></small>";
            EMailCorpo += Atualizacao.EMail.EMailRodapeAssinaturaHTMLPadraoObter("Garvetra iControle") + Environment.NewLine +
                "</div>";
            return EMailCorpo;
        }
        /// <summary>
        /// Decides who hears about a saved activity and sends at most two messages: one to the
        /// opener's addresses and one to the partner's.
        /// </summary>
        private Exception emailEnviar(DataRow Atividade, int UsuarioInteracaoId, string Interacao, bool EMailExternoEnviar, bool btEMailExternoCorpo)
        {
            Exception exEMail = null;
            int UsuarioAberturaId = Atividade["idUsuarioAbertura"].ValorObter<int>();
            DataTable UsuarioAbertura = new Dados.Usuarios().Listar(UsuarioAberturaId);
            DataRow UsuarioAberturaReg = UsuarioAbertura.Rows.Count > 0 ? UsuarioAbertura.Rows[0] : null;
            string AtividadeSituacaoDescricao = new Dados.Atividades().SituacoesListar().AsEnumerable().Where(ite => ite["cdSituacao"].ValorObter<string>() == Atividade["cdSituacao"].ValorObter<string>()).Select(ite => ite["deSituacao"].ValorObter<string>()).FirstOrDefault();
            DataRow ParceiroReg = new Dados.Parceiros().Listar(false, Atividade["idParceiro"].ValorObter<int>()).AsEnumerable().FirstOrDefault();
            string Situacao = Atividade["cdSituacao"].ValorObter<string>();
            // A null btAlteracao counts as a change, the same reading Salvar uses.
            bool btAlteracao = (Atividade["btAlteracao"].ValorObter<bool?>() ?? true);
            string ChamadoAlteracao;
            // The situation code picks the phrase used in both subject and header. Other codes
            // fall back to "registrado" when the row marks a change and "atualizado" otherwise.
            // For example, code HOM makes the subject end with "FOI HOMOLOGADO E SAI NA PRÓXIMA
            // VERSÃO".
            if (Situacao == "EXE") ChamadoAlteracao = "iniciou desenvolvimento";
            else if (Situacao == "BAI") ChamadoAlteracao = "concluído pelo desenvolvimento, aguardando fila de liberação de versão e início dos testes";
            else if (Situacao == "CAN") ChamadoAlteracao = "cancelado";
            else if (Situacao == "TST") ChamadoAlteracao = "entrou em testes de qualidade";
            else if (Situacao == "HOM") ChamadoAlteracao = "foi homologado e sai na próxima versão";
            else if (btAlteracao) ChamadoAlteracao = "registrado";
            else ChamadoAlteracao = "atualizado";
            string EMailAssunto = "Garvetra iControle - CHAMADO " + Atividade["idAtividade"].ValorObter<int>() + " " + ChamadoAlteracao.ToUpper();
            // The body for the opener is always the full one, with interaction and resolution.
            string EMailCorpo = mensagemCorpoObter(Atividade["idAtividade"].ValorObter<int>(), ParceiroReg["nmParceiro"].ValorObter<string>(), Atividade["nmAtividade"].ValorObter<string>(), AtividadeSituacaoDescricao, Atividade["deAtividade"].ValorObter<string>(), Interacao, Atividade["deResolucao"].ValorObter<string>(), ChamadoAlteracao, true);
            // The partner gets the same full body only when btEMailExternoCorpo is set. Otherwise
            // it gets a short body with header fields only, since CorpoCompleto defaults to false
            // and the description, reply and resolution are left out.
            string EMailCorpoParceiro = btEMailExternoCorpo ? EMailCorpo : mensagemCorpoObter(Atividade["idAtividade"].ValorObter<int>(), ParceiroReg["nmParceiro"].ValorObter<string>(), Atividade["nmAtividade"].ValorObter<string>(), AtividadeSituacaoDescricao, Atividade["deAtividade"].ValorObter<string>(), null, null, ChamadoAlteracao);
            List<string> EMail = new List<string>();
            List<string> EMailParceiro = new List<string>();
            // Operator precedence: the requester is mailed if notifications are on with an address
            // and the change qualifies, OR the status is TST/HOM, someone else made the change and
            // there is an address. That second branch skips the notification check only.
            if (UsuarioAberturaReg["btEMailNotificacao"].ValorObter<bool>() && !string.IsNullOrWhiteSpace(UsuarioAberturaReg["deEmail"].ValorObter<string>()) && (btAlteracao || !new string[] { "EXE", "BAI", "CAN" }.Contains(Situacao)) ||
            new string[] { "TST", "HOM" }.Contains(Situacao) && UsuarioAberturaId != UsuarioInteracaoId && !string.IsNullOrWhiteSpace(UsuarioAberturaReg["deEmail"].ValorObter<string>()))
                EMail.AddRange(UsuarioAberturaReg["deEmail"].ValorObter<string>().Split(';').ToList().Select(ite => ite.ToLower().Trim()));
            // The partner is mailed only when external sending is on, the opener has no
            // idParceiro, the change is new or the status is EXE, BAI or HOM, and the partner has
            // notifications enabled with a non-blank address.
            if (EMailExternoEnviar && UsuarioAberturaReg["idParceiro"].ValorObter<int?>() == null &&
                (btAlteracao || new string[] { "EXE", "BAI", "HOM" }.Contains(Situacao)) &&
                ParceiroReg["btEMailNotificacao"].ValorObter<bool>() && !string.IsNullOrWhiteSpace(ParceiroReg["deEMail"].ValorObter<string>()))
                EMailParceiro.AddRange(ParceiroReg["deEMail"].ValorObter<string>().Split(';').ToList().Select(ite => ite.ToLower().Trim()));
            // Both sends share one try block, so an error from the first skips the second. The
            // caught exception is returned to Salvar rather than rethrown.
            if (EMail.Count > 0 || EMailParceiro.Count > 0)
            {
                try
                {
                    if (EMail.Count > 0)
                        Atualizacao.EMail.ContatoEMailEnviar(EMailAssunto, EMailCorpo, EMail.Distinct().ToArray(), null, null, null);
                    if (EMailParceiro.Count > 0)
                        Atualizacao.EMail.ContatoEMailEnviar(EMailAssunto, EMailCorpoParceiro, EMailParceiro.Distinct().ToArray(), null, null, null);
                }
                catch (Exception ex)
                {
                    exEMail = ex;
                }
            }
            return exEMail;
        }

        /// <summary>
        /// Loads one activity by calling the data layer's listing with neutral filters and the id
        /// as the twelfth argument, then takes the first row of the first table. Returns null when
        /// nothing matches. dhAtividade is stored as a non-null DateTime, which Salvar casts
        /// directly.
        /// </summary>
        public Dictionary<string, object> Obter(int idAtividade)
        {
            DataTable Atividades = Dados.Listar(0, null, null, 0, null, null, null, null, null, null, 0, idAtividade)[0];
            Dictionary<string, object> Atividade = null;
            if (Atividades.Rows.Count > 0)
                Atividade = (from ite in Atividades.AsEnumerable()
                             select new Dictionary<string, object>() { { "idAtividade", ite["idAtividade"].ValorObter<int>() }, { "idUsuarioAbertura", ite["idUsuarioAbertura"].ValorObter<int>() }, { "nmUsuarioAbertura", ite["nmUsuarioAbertura"].ValorObter<string>() }, { "idUsuarioExecucao", ite["idUsuarioExecucao"].ValorObter<int>() }, { "nmUsuarioExecucao", ite["nmUsuarioExecucao"].ValorObter<string>() }, { "idProjeto", ite["idProjeto"].ValorObter<int>() }, { "cdSituacao", ite["cdSituacao"].ValorObter<string>() }, { "nmAtividade", ite["nmAtividade"].ValorObter<string>() }, { "deAtividade", ite["deAtividade"].ValorObter<string>() }, { "deResolucao", ite["deResolucao"].ValorObter<string>() }, { "dhAtividade", ite["dhAtividade"].ValorObter<DateTime>() }, { "nuPrioridade", ite["nuPrioridade"].ValorObter<decimal?>() }, { "idAtividadePai", ite["idAtividadePai"].ValorObter<int?>() }, { "dtInicio", ite["dtInicio"].ValorObter<DateTime?>() }, { "qtPrevisaoTempo", ite["qtPrevisaoTempo"].ValorObter<decimal?>() }, { "dtPrevisao", ite["dtPrevisao"].ValorObter<DateTime?>() }, { "dtLimite", ite["dtLimite"].ValorObter<DateTime?>() }, { "idParceiro", ite["idParceiro"].ValorObter<int>() }, { "qtAnexos", ite["qtAnexos"].ValorObter<int?>() }, { "nuVersao", ite["nuVersao"].ValorObter<string>() }, { "deVersao", ite["deVersao"].ValorObter<string>() } }
                             ).FirstOrDefault();
            return Atividade;
        }



    }
}
