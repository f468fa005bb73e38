/*
 * Creates ambientes and lists those a user created, through stored procedures. The optional
 * ambiente image is stored as Base64 text of PNG bytes.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System;
    using System.Data;
    using System.Collections.Generic;

    public class Ambientes
    {
        public Ambientes()
        {

        }

        public int Salvar(int UsuarioId, string Nome, System.Drawing.Image Imagem)
        {
            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuarioCriacao", UsuarioId);
            dcParametros.Add("nmAmbiente", Nome);
            dcParametros.Add("imgAmbiente", (Imagem != null ? Convert.ToBase64String(Atualizacao.Desenho.ImagemParaBytes(Imagem, System.Drawing.Imaging.ImageFormat.Png, 50)) : null));

            // The procedure must return a row with an int idAmbiente column. With no rows, Rows[0]
            // throws, and a value of another type makes the cast throw.
            DataTable dt = Ideal.Controle.Utilidades.Sistema.SQLExecutar(@"execute AmbienteSalvar @idUsuarioCriacao, @nmAmbiente, @imgAmbiente", dcParametros);
            int resultado = (int)dt.Rows[0]["idAmbiente"];

            return resultado;
        }

        public DataTable Listar(int UsuarioId)
        {
            // The user id is passed positionally in an object array rather than in a named
            // dictionary.
            DataTable dt = Ideal.Controle.Utilidades.Sistema.SQLExecutar("execute AmbientesListar @idUsuarioCriacao", new object[] { UsuarioId });

            return dt;
        }


    }
}
