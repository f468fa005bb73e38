using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace Atualizacao
{
    public partial class MLWebService
    {
        //***************************************
        //****************IDERIS*****************
        //***************************************

        #region IderisProdutoCadastar
        /// <summary>
        /// Cadastra produto na Ideris
        /// </summary>
        /// <param name="Token"></param>
        /// <param name="DadosProduto"></param>
        /// <returns></returns>
        public static string IderisProdutoCadastar(string Token, Dictionary<string, object> DadosProduto)
        {
            string URLBase = "https://api.ideris.com.br/Produto";

            // The whole dictionary is serialized as the POST body, so every key in DadosProduto
            // becomes a JSON field sent to the service.
            string dumpJSON = ObjetoParaJSON(DadosProduto);

            //Como mandar JSON no post
            //https://www.codeproject.com/Tips/5266537/Csharp-WebClient-UploadString-POST-With-JSON

            // Enviando o produto pelo método POST

            try
            {
                // Any failure (network, HTTP error status, unexpected response shape) falls into
                // the catch and comes back as null, the same as an empty reply.
                using (WebClient wc = IderisClienteObter(Token))
                {
                    // Em caso de sucesso obtemos o retorno
                    string sRetorno = wc.UploadString(URLBase, dumpJSON);

                    if (!string.IsNullOrEmpty(sRetorno))
                    {
                        // Abrindo e pegando o resultado
                        dynamic ret = JSONParaObjeto(sRetorno);
                        // Only the first entry of "result" is read; an empty array throws and ends
                        // up as null.
                        dynamic Retorno = ret["result"][0];

                        // Retorna o Codigo do médoto
                        return Retorno["codigo"];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region IderisProdutoConsultar
        /// <summary>
        /// Consulta produto na Ideris
        /// </summary>
        /// <param name="Token"></param>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public static bool IderisProdutoConsultar(string Token, string codigo)
        {
            // Monta a URL de request
            String URLBase = String.Format("https://api.ideris.com.br/Produto/?sku={0}", codigo);
          
            // An error from the GET, including a not-found status, is reported as false, so
            // "absent" and "could not check" look the same.
            try
            {
                // Em caso de sucesso obtemos o retorno
                string sRetorno = IderisClienteGetObter(Token, URLBase, false, false);

                // Any non-empty body counts as found; the content is not inspected.
                if (!string.IsNullOrEmpty(sRetorno))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region IderisProtocoloConsultar
        /// <summary>
        /// Consulta protocolo na Ideris
        /// </summary>
        /// <param name="Token"></param>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public static KeyValuePair<bool,string> IderisProtocoloConsultar(string Token, string codigo)
        {
            // Monta a URL de request
            String URLBase = String.Format("https://api.ideris.com.br/Protocolo?codigo={0}", codigo);

            // Unlike the other two methods, there is no catch here, so network or parsing errors
            // reach the caller.
            using (WebClient wc = IderisClienteObter(Token))
            {
                // Faz o request via GET
                string srequest = wc.DownloadString(URLBase);

                // Em caso de sucesso obtemos o retorno
                if (!string.IsNullOrEmpty(srequest))
                {
                    // Abrindo e pegando o resultado
                    dynamic Retorno = JSONParaObjeto(srequest);
                    dynamic ret = Retorno["result"];

                    // An empty or missing message in the first result is taken as success.
                    if (string.IsNullOrEmpty(ret[0]["mensagem"]))
                    {
                        return new KeyValuePair<bool, string>(true, "Produto cadastrado com êxito" );
                    }
                    else
                    {
                        return new KeyValuePair<bool, string>(false, ret[0]["mensagem"]);
                    }
                  
                }
            }

            // Reached only when the service returns an empty body: failure with no message.
            return new KeyValuePair<bool, string>(false, null);
        }

        #endregion
        

    }
}
