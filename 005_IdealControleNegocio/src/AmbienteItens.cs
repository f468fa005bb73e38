/*
 * Wraps the data layer for items placed in an environment, passing saves and deletes straight to
 * the inherited Dados object. Listing turns each data row into a dictionary and converts the
 * stored image bytes into an Image.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Ideal.Controle.Utilidades;
using Ideal.Controle.Dados;

namespace Ideal.Controle.Negocio
{
    public class AmbienteItens : NegocioBase<Dados.AmbienteItens>
    {
        public AmbienteItens()
        {
        }


        public void Salvar(int? Id, int AmbienteId, int? UsuarioId, Image Objeto, int XPosicao, int YPosicao)
        {
            Dados.Salvar(Id, AmbienteId, UsuarioId, Objeto, XPosicao, YPosicao);
        }

        public IEnumerable<Dictionary<string, object>> Listar(int AmbienteId)
        {
            DataTable itens = Dados.Listar(AmbienteId);
            List<Dictionary<string, object>> ProdutosNoAmbiente = null;
            // Returns null, not an empty list, when the environment has no items. Rows are sorted
            // by idUsuario, with null first under the default comparer, then by idItem. Each row
            // then becomes a dictionary keyed by the column names.
            if(itens.Rows.Count > 0)
                ProdutosNoAmbiente = (from ite in itens.AsEnumerable().OrderBy(ite => ite["idUsuario"].ValorObter<int?>()).ThenBy(ite => ite["idItem"].ValorObter<int>()) select new { idItem = ite["idItem"].ValorObter<int>(), idUsuario = ite["idUsuario"].ValorObter<int?>(), imgObjeto = ite["imgObjeto"].ValorObter<byte[]>(), nuXPosicao = ite["nuXPosicao"].ValorObter<int>(), nuYPosicao = ite["nuYPosicao"].ValorObter<int>() })
                    .Select(ite => new Dictionary<string, object>()
                        {
                            { "idItem", ite.idItem },
                            { "idUsuario", ite.idUsuario },
                            { "imgObjeto", Atualizacao.Desenho.BytesParaImagem(ite.imgObjeto) },
                            { "nuXPosicao", ite.nuXPosicao },
                            { "nuYPosicao", ite.nuYPosicao }
                        }).ToList();
            return ProdutosNoAmbiente;
        }

        public void Excluir(int Id)
        {
            Dados.Excluir(Id);
        }



    }
}
