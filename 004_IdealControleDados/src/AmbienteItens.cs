/*
 * Saves, lists and deletes the items placed inside an ambiente. Each method builds the parameters
 * for one stored procedure and runs it through Sistema.SQLExecutar. Item images travel to the
 * database as Base64 text of PNG bytes.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System;
    using System.Data;
    using System.Collections.Generic;

    public class AmbienteItens
    {
        public AmbienteItens()
        {

        }

        public void Salvar(int? Id, int AmbienteId, int? UsuarioId, System.Drawing.Image Objeto, int XPosicao, int YPosicao)
        {
            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idItem", Id);
            dcParametros.Add("idAmbiente", AmbienteId);
            dcParametros.Add("idUsuario", UsuarioId);
            dcParametros.Add("imgObjeto", (Objeto != null ? Convert.ToBase64String(Atualizacao.Desenho.ImagemParaBytes(Objeto, System.Drawing.Imaging.ImageFormat.Png, 50)) : null));
            dcParametros.Add("nuXPosicao", XPosicao);
            dcParametros.Add("nuYPosicao", YPosicao);

            Ideal.Controle.Utilidades.Sistema.SQLExecutar(@"execute AmbienteItemSalvar @idItem, @idAmbiente, @idUsuario, @imgObjeto, @nuXPosicao, @nuYPosicao", dcParametros);
        }

        public DataTable Listar(int AmbienteId)
        {
            DataTable dt = Ideal.Controle.Utilidades.Sistema.SQLExecutar("execute AmbienteItensListar @idAmbiente", new object[] { AmbienteId });

            return dt;
        }

        public void Excluir(int Id)
        {
            Ideal.Controle.Utilidades.Sistema.SQLExecutar("execute AmbienteItemExcluir @idItem", new Dictionary<string, dynamic> { { "idItem", Id } });
        }
    }
}
