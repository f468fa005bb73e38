/*
 * Reads and writes chat messages and assistance records through stored procedures, and keeps one
 * general message in the Configuracao table. Listar adds a Chave that hashMensagemObter computes
 * on each call from the server clock and both user ids. Because of that, the key it sends changes
 * every three seconds of server time.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System;
    using System.Data;
    using System.Security.Cryptography;
    using System.Collections.Generic;

    public class Mensagens
    {
        public Mensagens()
        {

        }

        public DataTable Listar(int UsuarioIdDe, int UsuarioIdPara, int? Quantidade = null, string Hash = null)
        {
            string sql = @"execute MensagensListar2 @idUsuarioDe, @idUsuarioPara, @Quantidade, @Chave, @Hash";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuarioDe", UsuarioIdDe);
            dcParametros.Add("idUsuarioPara", UsuarioIdPara);
            // When omitted, Quantidade and Hash are sent as nulls, and MensagensListar2 decides
            // how that affects the list.
            dcParametros.Add("Quantidade", Quantidade);
            dcParametros.Add("Chave", hashMensagemObter(UsuarioIdDe, UsuarioIdPara));
            dcParametros.Add("Hash", Hash);

            DataTable dt = Sistema.SQLExecutar(sql, dcParametros);
            return dt;
        }

        public DataTable AssistenciasListar(int? idUsuario = null, int? idUsuarioResposta = null, int? Quantidade = null, int? idAssistencia = null, string deComando = null, DateTime? dtAssistencia = null)
        {
            string sql = @"execute AssistenciasListar @idUsuario, @idUsuarioResposta, @Quantidade, @idAssistencia, @deComando, @dtAssistencia";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuario", idUsuario);
            dcParametros.Add("idUsuarioResposta", idUsuarioResposta);
            dcParametros.Add("Quantidade", Quantidade);
            dcParametros.Add("idAssistencia", idAssistencia);
            dcParametros.Add("deComando", deComando);
            dcParametros.Add("dtAssistencia", dtAssistencia);

            DataTable dt = Sistema.SQLExecutar(sql, dcParametros);
            return dt;
        }

        private string hashMensagemObter(int UsuarioDe, int UsuarioPara)
        {
            DateTime hr = Sistema.ServidorDataHora();
            // Counts seconds since midnight and divides them by three with integer division.
            // 10:00:07 gives 36007 / 3 = 12002, as does 10:00:08, and 10:00:09 gives 12003. The
            // count wraps to 0 at midnight.
            int t = (hr.Hour * 60 * 60 + hr.Minute * 60 + hr.Second) / 3;
            using SHA1 sha = SHA1.Create();
            // The hashed text is a fixed prefix, the two ids and that time slot, joined by commas
            // and encoded with Encoding.Default. The 20-byte SHA-1 digest becomes 28 Base64
            // characters.
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes("iControle," + UsuarioDe.ToString() + "," + UsuarioPara.ToString() + "," + t.ToString());
            byte[] hash = sha.ComputeHash(inputBytes);

            var Chave = Convert.ToBase64String(hash);
            return Chave;
        }

        /// <summary>
        /// Envia uma mensagem de um usuário para o outro usuário
        /// </summary>
        /// <param name="UsuarioIdDe">Usuário de quem está enviando</param>
        /// <param name="UsuarioIdPara">Usuário de quem irá receber</param>
        /// <param name="Mensagem">Mensagem</param>
        public int Salvar(int UsuarioIdDe, int UsuarioIdPara, string Mensagem)
        {
            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuarioAbertura", UsuarioIdDe);
            dcParametros.Add("deMensagem", Mensagem);
            dcParametros.Add("idUsuarioPara", UsuarioIdPara);

            DataTable dt = Sistema.SQLExecutar(@"execute MensagemSalvar @idUsuarioAbertura, @deMensagem, @idUsuarioPara", dcParametros);
            // Returns the first column of the first row, which must hold an int. An empty result
            // throws.
            return (int)dt.Rows[0][0];
        }

        public int AssistenciaSalvar(int? idUsuario, int? idUsuarioResposta, string imgTela, int? idRequisicao, string deComando)
        {
            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuario", idUsuario);
            dcParametros.Add("idUsuarioResposta", idUsuarioResposta);
            dcParametros.Add("imgTela", imgTela);
            dcParametros.Add("idRequisicao", idRequisicao);
            dcParametros.Add("deComando", deComando);

            DataTable dt = Sistema.SQLExecutar(@"execute AssistenciaSalvar @idUsuario, @idUsuarioResposta, @imgTela, @idRequisicao, @deComando", dcParametros);
            // Like Salvar, returns the int in the first column of the first row.
            return (int)dt.Rows[0][0];
        }

        public string MensagemGeralObter()
        {
            DataTable dt = Sistema.SQLExecutar("select deMensagemGeral from Configuracao", (Dictionary<string, dynamic>)null);

            // Falls back to the fixed welcome text when the table is null or empty. It also does
            // so when the first row's value is null, not a string, or only whitespace; the as-cast
            // turns DBNull into null.
            if (dt != null && dt.Rows.Count > 0 && !string.IsNullOrWhiteSpace(dt.Rows[0]["deMensagemGeral"] as string))
                return (string)dt.Rows[0]["deMensagemGeral"];
            else
                return "Seja bem-vindo!";
        }

        public void MensagemGeralSavar(string Mensagem)
        {
            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("deMensagemGeral", Mensagem);

            // Updates every Configuracao row if at least one exists and otherwise inserts one row.
            // The first call therefore creates the row that MensagemGeralObter later reads.
            Sistema.SQLExecutar(@"
if exists (select top 1 1 from Configuracao)
    update Configuracao set deMensagemGeral = @deMensagemGeral
else 
    insert into Configuracao (deMensagemGeral) values (@deMensagemGeral)", dcParametros);
        }
    }
}
