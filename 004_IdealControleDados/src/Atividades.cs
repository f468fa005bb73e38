/*
 * Lists, saves and classifies atividades through stored procedures. Listar normalizes its search
 * text and date range, sends fourteen named parameters and returns the array of tables that
 * Sistema.NSQLExecutar yields. Salvar sends eighteen fields and hands back the first returned row.
 * SituacoesListar runs its procedure with no parameters.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Atividades
    {
        public Atividades()
        {

        }

        public DataTable[] Listar(int UsuarioId, int? UsuarioIdDe, int? UsuarioIdPara, int? BaixadasOcultar, int? ProjetoId, int? AtividadeIdIgnorar, string Busca, int? ParceiroId, DateTime? DataInicial, DateTime? DataFinal, int DataPor, int? idAtividade = null, string ImpressaoAcao = null)
        {
            // Splits Busca into a number or a text. TryParse leaves buscaI at 0 on failure, so
            // "123" gives buscaI 123 and busca null. "abc", "0", "12a" or null give buscaI 0, with
            // busca equal to the original Busca.
            Int32.TryParse(Busca, out int buscaI);
            string buscaS = null;
            if (buscaI == 0)
                buscaS = Busca;

            // The start drops its time part, so the range begins at midnight of that day.
            if (DataInicial.HasValue)
                DataInicial = DataInicial.Value.Date;

            // The end moves to 23:59:59 of its own day, so a range ending on a day includes that
            // day up to its last whole second. For example, 08:15 on the end day becomes 23:59:59
            // of that same day.
            if (DataFinal.HasValue)
            {
                DataFinal = DataFinal.Value.Date;
                DataFinal = DataFinal.Value.AddHours(23);
                DataFinal = DataFinal.Value.AddMinutes(59);
                DataFinal = DataFinal.Value.AddSeconds(59);
            }

            string sql =
@"execute AtividadesListar @UsuarioId, @UsuarioIdDe, @UsuarioIdPara, @BaixadasOcultar, @ProjetoId, @AtividadeIdIgnorar, @busca, @buscaI, @ParceiroId, @DataInicial, @DataFinal, @DataPorBaixa, @idAtividade, @ImpressaoAcao";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("UsuarioId", UsuarioId);
            dcParametros.Add("UsuarioIdDe", UsuarioIdDe);
            dcParametros.Add("UsuarioIdPara", UsuarioIdPara);
            dcParametros.Add("BaixadasOcultar", BaixadasOcultar);
            dcParametros.Add("ProjetoId", ProjetoId);
            dcParametros.Add("AtividadeIdIgnorar", AtividadeIdIgnorar);
            dcParametros.Add("busca", buscaS);
            dcParametros.Add("buscaI", buscaI);
            dcParametros.Add("ParceiroId", ParceiroId);
            dcParametros.Add("DataInicial", DataInicial);
            dcParametros.Add("DataFinal", DataFinal);
            // DataPor is sent under the name @DataPorBaixa.
            dcParametros.Add("DataPorBaixa", DataPor);
            dcParametros.Add("idAtividade", idAtividade);
            dcParametros.Add("ImpressaoAcao", ImpressaoAcao);

            DataTable[] dt = Sistema.NSQLExecutar(sql, dcParametros);

            return dt;
        }

        public DataTable SituacoesListar()
        {
            // The null is cast to the dictionary type because a bare null literal would match both
            // the object-array and the dictionary overloads of SQLExecutar, and the call would not
            // compile.
            DataTable dt = Ideal.Controle.Utilidades.Sistema.SQLExecutar("execute AtividadeSituacoesListar", (Dictionary<string, dynamic>)null);

            return dt;
        }

        public DataRow Salvar(int? idAtividade, int idUsuarioAbertura, int idUsuarioExecucao, int idProjeto, string cdSituacao, string nmAtividade, string deAtividade, string deResolucao, DateTime dhAtividade, decimal? nuPrioridade, int? idAtividadePai, DateTime? dtInicio, decimal? qtPrevisaoTempo, DateTime? dtPrevisao, DateTime? dtLimite, int? idParceiro, string nuVersao, string deVersao)
        {
            // The @ names appear in a different order from the method's parameters. Each
            // dictionary key below equals one of those names.
            string sql = @"execute AtividadeSalvar @idAtividade, @idUsuarioAbertura, @idUsuarioExecucao, @idProjeto, @cdSituacao, @nmAtividade, @deAtividade, @deResolucao, @dhAtividade, @nuPrioridade, @qtPrevisaoTempo, @dtPrevisao, @dtLimite, @idAtividadePai, @dtInicio, @idParceiro, @nuVersao, @deVersao";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idAtividade", idAtividade);
            dcParametros.Add("idUsuarioAbertura", idUsuarioAbertura);
            dcParametros.Add("idUsuarioExecucao", idUsuarioExecucao);
            dcParametros.Add("idProjeto", idProjeto);
            dcParametros.Add("cdSituacao", cdSituacao);
            dcParametros.Add("nmAtividade", nmAtividade);
            dcParametros.Add("deAtividade", deAtividade);
            dcParametros.Add("deResolucao", deResolucao);
            dcParametros.Add("dhAtividade", dhAtividade);
            dcParametros.Add("nuPrioridade", nuPrioridade);
            dcParametros.Add("qtPrevisaoTempo", qtPrevisaoTempo);
            dcParametros.Add("dtPrevisao", dtPrevisao);
            dcParametros.Add("dtLimite", dtLimite);
            dcParametros.Add("idAtividadePai", idAtividadePai);
            dcParametros.Add("dtInicio", dtInicio);
            dcParametros.Add("idParceiro", idParceiro);
            dcParametros.Add("nuVersao", nuVersao);
            dcParametros.Add("deVersao", deVersao);

            DataTable dt = Ideal.Controle.Utilidades.Sistema.SQLExecutar(sql, dcParametros);
            // Returns null instead of throwing when the procedure yields no rows.
            DataRow dr = (dt.Rows.Count > 0 ? dt.Rows[0] : null);

            return dr;
        }
    }
}
