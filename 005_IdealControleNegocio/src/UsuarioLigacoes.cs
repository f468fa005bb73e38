/*
 * Lists the users linked to a given user, each with name, photo, online state and a status icon.
 * The public Listar only forwards to ListarI. ListarI reads the table, builds the icons once and
 * projects every row. It returns either anonymous objects or dictionaries with the same keys, and
 * a null table gives null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Ideal.Controle.Utilidades;
using System.Drawing;
using Atualizacao;

namespace Ideal.Controle.Negocio
{
    public class UsuarioLigacoes : NegocioBase< Dados.UsuarioLigacoes>
    {
        public UsuarioLigacoes() { }

        public IEnumerable Listar(int UsuarioId, bool IncluirUsuarioPrincipal = false, bool ComoDicionario = false, bool? ImagemComoBytes = true, string Hash = null)
        {
            IEnumerable Lista = ListarI(UsuarioId, IncluirUsuarioPrincipal, ComoDicionario, ImagemComoBytes, Hash);
            return Lista;
        }

        private IEnumerable ListarI(int UsuarioId, bool IncluirUsuarioPrincipal, bool ComoDicionario, bool? ImagemComoBytes = true, string Hash = null)
        {
            // The third data-layer argument is true only when ImagemComoBytes is null, and both
            // true and false pass false.
            DataTable dtLigacoes = Dados.Listar(UsuarioId, IncluirUsuarioPrincipal, !ImagemComoBytes.HasValue, Hash); //Se tiver algum valor no booleano que queremos, passamos o reverso para aumentar a chance de não trazer as imagens e igual true caso contrário
            if (dtLigacoes != null)
            {
                // The icon side is 16 scaled by DpiEscalaObter for both width and height. Each
                // icon is made once per call, and the same Image object is shared by every row.
                var ambosTamanho = Atualizacao.Util.DpiEscalaObter(16);
                var imgOnline = Desenho.ImagemTamanhoForcadoEnquadrar(Utilidades.Properties.Resources.online, ambosTamanho, ambosTamanho);
                var imgOcupado = Desenho.ImagemTamanhoForcadoEnquadrar(Utilidades.Properties.Resources.ocupado, ambosTamanho, ambosTamanho);
                var imgOffline = Desenho.ImagemTamanhoForcadoEnquadrar(Utilidades.Properties.Resources.offline, ambosTamanho, ambosTamanho);
                var imgVazia = new Bitmap(64, 48);
                // The PNG encoding of the blank picture serves as the byte form of a missing
                // photo.
                var imgVaziaBytes = Desenho.ImagemParaBytesPng(imgVazia);

                // imgUsuario is an Image only when ImagemComoBytes is true; null and false both
                // yield bytes. imgSituacao is busy when btOnline and btExecutando are both set,
                // online when only btOnline is, and offline otherwise.
                var UsuariosLigacao = 
                    from res in dtLigacoes.AsEnumerable()
                    select new
                    { 
                       // A missing photo is replaced by a blank 64x48 picture, made once per call
                       // and given as bytes when ImagemComoBytes is false, so imgUsuario is
                       // never null.
                       idUsuario = res["idUsuario"].ValorObter<int>(),
                       nmUsuario = res["nmUsuario"].ValorObter<string>(),
                       imgUsuario = res["imgUsuarioPequena"].ValorObter<byte[]>() == null
                        ? (ImagemComoBytes == true 
                            ? imgVazia 
                            : (object)imgVaziaBytes)
                        : (ImagemComoBytes == true 
                            ? (object)Desenho.BytesParaImagem(res["imgUsuarioPequena"].ValorObter<byte[]>()) 
                            : res["imgUsuarioPequena"].ValorObter<byte[]>()),
                       btOnline = res["btOnline"].ValorObter<bool>(),
                       deSituacao = res["deSituacao"].ValorObter<string>(),
                       imgSituacao = res["btOnline"].ValorObter<bool>() ? res["btExecutando"].ValorObter<bool>() ? imgOcupado : imgOnline : imgOffline,
                       Hash = res["Hash"].ValorObter<string>()
                    };
                // Both branches copy to arrays, so the projection and photo decoding run once,
                // inside this call.
                if (!ComoDicionario)
                    return UsuariosLigacao.ToArray();
                else
                {
                    // The dictionary keys match the anonymous type's property names.
                    var UsuariosLigacao2 = UsuariosLigacao.Select(res => new Dictionary<string, object>()
                            {
                                { "idUsuario", res.idUsuario },
                                { "nmUsuario", res.nmUsuario },
                                { "imgUsuario", res.imgUsuario },
                                { "btOnline", res.btOnline },
                                { "deSituacao", res.deSituacao },
                                { "imgSituacao", res.imgSituacao },
                                { "Hash", res.Hash }
                            });
                    return UsuariosLigacao2.ToArray();
                }
            }
            else
                return null;
        }
    }
}
