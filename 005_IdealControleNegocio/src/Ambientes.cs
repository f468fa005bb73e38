/*
 * Wraps the environment data layer. Salvar passes the name and image through and returns the id
 * that the data layer hands back. Obter reads the environments for a user and returns one of them
 * as a dictionary.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Ideal.Controle.Utilidades;
using Ideal.Controle.Dados;

namespace Ideal.Controle.Negocio
{
    public class Ambientes : NegocioBase<Dados.Ambientes>
    {
        public Ambientes()
        {
        }


        public int Salvar(int UsuarioId, string Nome, Image Imagem)
        {
            int idAmbiente = Dados.Salvar(UsuarioId, Nome, Imagem);
            return idAmbiente;
        }

        public Dictionary<string, object> Obter(int UsuarioId)
        {
            DataTable Ambientes = Dados.Listar(UsuarioId);
            Dictionary<string, object> Atividade = null;
            // Only the first row is kept, so any further environments of the user are dropped. A
            // null table or one with no rows yields null. The stored image bytes are turned into
            // an Image.
            if (Ambientes != null && Ambientes.Rows.Count > 0)
                Atividade = (from amb in Ambientes.AsEnumerable()  select new { idAmbiente = amb["idAmbiente"].ValorObter<int>(), nmAmbiente = amb["nmAmbiente"].ValorObter<string>(), idUsuarioCriacao = amb["idUsuarioCriacao"].ValorObter<int>(), imgAmbiente = amb["imgAmbiente"].ValorObter<byte[]>() })
                        .Select(ite => new Dictionary<string, object>() { { "idAmbiente", ite.idAmbiente }, { "nmAmbiente", ite.nmAmbiente }, { "idUsuarioCriacao", ite.idUsuarioCriacao }, { "imgAmbiente", Atualizacao.Desenho.BytesParaImagem(ite.imgAmbiente) } })
                        .FirstOrDefault();
            return Atividade;
        }



    }
}
