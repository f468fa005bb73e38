/*
 * Reads chat messages between two users from the data layer and turns each row into a display
 * record. Inline data URIs are replaced by a short label, and PNG images or MPEG audio are decoded
 * to bytes. Listar sorts the rows by message id before projecting them. The other methods pass
 * their arguments straight to the data object created by NegocioBase, including reading and saving
 * the general message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Ideal.Controle.Utilidades;
using Atualizacao;

namespace Ideal.Controle.Negocio
{
    public class Mensagens : NegocioBase< Dados.Mensagens>
    {
        public Mensagens() { }

        /// <summary>
        /// Returns null when the data layer gives no table. Otherwise it returns an array of
        /// anonymous objects, one per row.
        /// </summary>
        public IEnumerable Listar(int UsuarioIdDe, int UsuarioIdPara, int? Quantidade = null, string Hash = null)
        {
            DataTable dtMensagens = Dados.Listar(UsuarioIdDe, UsuarioIdPara, Quantidade, Hash);
            if (dtMensagens == null) return null;
            // Sorting here keeps the output ascending by idMensagem whatever order the query used,
            // e.g. ids 9, 3, 5 come out as 3, 5, 9.
            var dtMensagens2 = dtMensagens.AsEnumerable().OrderBy(ite => ite["idMensagem"].ValorObter<int>());

            // A deMensagem starting with "data:image" becomes "(Imagem)". Any other "data:" value
            // is decoded as MP3 and shown as "(Áudio: hh:mm:ss)" with its total time. Text without
            // that prefix is kept as is.
            var saida =
                from res in dtMensagens2.ToArray()
                select new
                {
                    btOnline = res["btOnline"].ValorObter<bool>(),
                    deMensagem = res["deMensagem"].ValorObter<string>() != null && res["deMensagem"].ValorObter<string>().StartsWith("data:")
                        ? (res["deMensagem"].ValorObter<string>().StartsWith("data:image") 
                            ? "(Imagem)" 
                            : "(Áudio: " + Ideal.Controle.Utilidades.Audio.MP3TempoTotalObter(Ideal.Controle.Utilidades.Audio.Base64ParaMP3(res["deMensagem"].ValorObter<string>())).ToString(@"hh\:mm\:ss") + ")")
                        : res["deMensagem"].ValorObter<string>(),
                    dhMensagem = res["dhMensagem"].ValorObter<DateTime>(),
                    idMensagem = res["idMensagem"].ValorObter<int>(),
                    idRequisicaoResposta = res["idRequisicaoResposta"].ValorObter<int?>(),

                    idUsuarioAbertura = res["idUsuarioAbertura"].ValorObter<int>(),
                    idUsuarioDestino = res["idUsuarioDestino"].ValorObter<int>(),
                    nmUsuario = res["nmUsuario"].ValorObter<string>(),

                    deMensagemImagemBytes = res["deMensagem"].ValorObter<string>() != null && res["deMensagem"].ValorObter<string>().StartsWith("data:image/png;base64,") 
                        ? Desenho.Base64PngParaBytes(res["deMensagem"].ValorObter<string>()) 
                        : null,
                    deMensagemAudioBytes = res["deMensagem"].ValorObter<string>() != null && res["deMensagem"].ValorObter<string>().StartsWith("data:audio/mpeg;base64,")
                        ? Audio.Base64ParaMP3(res["deMensagem"].ValorObter<string>()).ToArray()
                        : null,

                    Hash = res["Hash"].ValorObter<string>()
                };

            // ToArray runs the projection now, so every decode happens inside this call and later
            // enumeration repeats none of it.
            return saida.ToArray();
        }

        public void Salvar(int UsuarioIdDe, int UsuarioIdPara, string Mensagem)
        {
            Dados.Salvar(UsuarioIdDe, UsuarioIdPara, Mensagem);
        }

        public void AssistenciaSalvar(int? idUsuario = null, int? idUsuarioResposta = null, string imgTela = null, int? idRequisicao = null, string deComando = null)
        {
            Dados.AssistenciaSalvar(idUsuario, idUsuarioResposta, imgTela, idRequisicao, deComando);
        }

        public DataTable AssistenciaListar(int? idUsuario = null, int? idUsuarioResposta = null, int? Quantidade = null, int? idAssistencia = null, string deComando = null, DateTime? dtAssistencia = null)
        {
            var dtMensagens = Dados.AssistenciasListar(idUsuario, idUsuarioResposta, Quantidade, idAssistencia, deComando, dtAssistencia);
            return dtMensagens;
        }

        public string MensagemGeralObter()
        {
            var mgGeral = Dados.MensagemGeralObter();
            return mgGeral;
        }

        public void MensagemGeralSalvar(string Mensagem)
        {
            Dados.MensagemGeralSavar(Mensagem);
        }

    }
}
