/*
 * Wraps HTTP calls to a marketplace REST API and to a status service, returning raw JSON strings,
 * parsed dictionaries, lookup tables or a temp PDF path. Most public methods build a URL from an
 * id and then reach the network through MLClienteObter, which sets a bearer header, either
 * directly or through uriObterPublicar. uriObterPublicar picks download or upload from the method
 * string, and when CURLSomente is set it returns a curl command line from CURLObter without
 * sending anything. Parsed replies are shaped by ObjDicStrObj and ObjArrDicStrObj, and
 * usuarioObter supplies the seller id to the listing and question searches. No static state is
 * shared, and each marketplace call builds and disposes its own WebClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Atualizacao
{
    public partial class MLWebService
    {
        /// <summary>
        /// Lista as etiquetas de cor do ideris
        /// </summary>
        /// <param name="Token">Token de alteração</param>
        /// <returns>Retorna um dicionario com as etiquetas ID e Descrição</returns>
        public static Dictionary<string, string> IderisStatusListarV3(string Token)
        {
            // The result always starts with an empty key mapped to an empty value, so callers get
            // at least one entry even when the reply is empty. A reply id that repeats, or that
            // equals the empty string, makes Add throw ArgumentException.
            var query = new Dictionary<string, string> { { "", "" } };

            string url = "https://apiv3.ideris.com.br/status/search";
            string json = IderisClienteGetObter(Token, url);
            // A null or empty reply skips parsing and returns only the seeded entry.
            if (!string.IsNullOrEmpty(json))
            {
                dynamic d = JSONParaObjeto(json);
                // Each element of the obj array gives its id, converted to string, as the key and
                // its description as the value.
                foreach (var x in d["obj"])
                {
                    dynamic id = x["id"];
                    dynamic descricao = x["description"];
                    query.Add(id.ToString(), descricao);
                }
            }

            return query;
        }
        /// <summary>
        /// Obtem os Status de pedido do Ideris
        /// </summary>
        /// <param name="Token"></param>
        /// <param name="Modulo"></param>
        /// <returns>Retorna um dicionario com o ID e o nome do Status</returns>
        public static Dictionary<string, string> IderisStatusListar(string Token, string Modulo = "Pedido")
        {
            // Same seeded empty entry as IderisStatusListarV3, with the same throw on a duplicate
            // or empty id.
            var query = new Dictionary<string, string> { { "", "" } };
            string url = "https://api.ideris.com.br/Status";
            string json = IderisClienteGetObter(Token, url);
            if (!string.IsNullOrEmpty(json))
            {
                dynamic d = JSONParaObjeto(json);
                foreach (var x in d["result"])
                {
                    dynamic id = x["id"];
                    dynamic modulo = x["modulo"];
                    dynamic descricao = x["descricao"];
                    // A null or empty Modulo keeps every status. Otherwise only entries whose
                    // modulo equals Modulo exactly are kept, so the default Pedido drops statuses
                    // of any other module.
                    if ( (string.IsNullOrEmpty(Modulo)) || (Modulo)==modulo)
                    {
                        query.Add(id.ToString(), descricao);
                    }
                }
            }
            return query;
        }

        /// <summary>
        /// Maps display labels to the date tokens closed, updated and created. A new dictionary is
        /// built on each call, so a caller that modifies it affects no other caller.
        /// </summary>
        public static Dictionary<string, string> MLDataTiposListar()
        {
            var query = new Dictionary<string, string>();
            query["Fechamento"] = "closed";
            query["Atualização"] = "updated";
            query["Criação"] = "created";
            return query;
        }

        /// <summary>
        /// Same shape as MLDataTiposListar, but with two entries that map the labels to the
        /// update_time and create_time field names.
        /// </summary>
        public static Dictionary<string, string> ShopeeDataTiposListar()
        {
            var query = new Dictionary<string, string>();
            query["Atualização"] = "update_time";
            query["Criação"] = "create_time";

            return query;
        }

        /// <summary>
        /// Prepara a chamada com o headers
        /// </summary>
        /// <param name="AccessToken"></param>
        /// <returns></returns>
        private static System.Net.WebClient MLClienteObter(string AccessToken)
        {
            System.Net.WebClient w = new System.Net.WebClient();
            // UTF-8 here makes DownloadString decode replies and UploadString encode bodies as
            // UTF-8.
            w.Encoding = System.Text.Encoding.UTF8;
            // With a null or empty token no Authorization header is added, so the request goes out
            // without credentials.
            if (!string.IsNullOrEmpty(AccessToken))
            {
                w.Headers.Add("Authorization", "Bearer " + AccessToken);
            }
            return w;
        }
        /// <summary>
        /// preparar a chamda com o Token
        /// </summary>
        /// <param name="Token"></param>
        /// <returns></returns>
        private static System.Net.WebClient IderisClienteObter(string Token)
        {
            // The caller owns the returned client and must dispose it.
            System.Net.WebClient w = new System.Net.WebClient();
            w.Encoding = System.Text.Encoding.UTF8;
            w.Headers.Add(System.Net.HttpRequestHeader.ContentType, "application/json");
            // Unlike MLClienteObter, the token goes into Authorization exactly as given, with no
            // Bearer prefix, and the content type is fixed to JSON.
            if (!string.IsNullOrEmpty(Token)) w.Headers.Add("Authorization", Token);
            return w;
        }
        /// <summary>
        /// Obter o Faturamento do pedido
        /// </summary>
        /// <param name="AccessToken"></param>
        /// <param name="SaleId"></param>
        /// <returns></returns>
        public static string MLPedidoFaturamentoObter(string AccessToken, string SaleId)
        {
            // SaleId is concatenated into the path as is, so it must already be URL safe. A
            // failing HTTP status surfaces as a WebException from DownloadString.
            string web = "https://api.mercadolibre.com/orders/" + SaleId + "/billing_info";
            using (System.Net.WebClient w = MLClienteObter(AccessToken))
            {
                string json = w.DownloadString(web);
                return json;
            }
        }

        public static string MLNotasObter(string AccessToken, string SaleId)
        {
            string web = "https://api.mercadolibre.com/orders/" + SaleId + "/notes";
            using (System.Net.WebClient w = MLClienteObter(AccessToken))
            {
                try
                {
                    string json = w.DownloadString(web);
                    return json;
                }
                catch (Exception erro)
                {
                    // Any failure is turned into text by Util.WebExceptionTextoObter. When that
                    // text starts with [ it is returned as though it were the notes reply, so
                    // callers get JSON-array text in both cases; any other failure is rethrown.
                    string msg = Util.WebExceptionTextoObter(erro);
                    if (msg.StartsWith("["))
                    {
                        string errorJSON = msg;
                        return errorJSON;
                    }
                    throw erro;
                }
            }
        }

        public static string MLAnuncioObter(string AccessToken, string anuncioId, bool Descricao = false, bool CURLSomente = false)
        {
            // The id passes through MLAnuncioIdNormalizar before it goes into the path. Descricao
            // appends /description to that path.
            anuncioId = MLAnuncioIdNormalizar(anuncioId, false);
            string web = "https://api.mercadolibre.com/items/" + anuncioId + (Descricao ? "/description" : "");
            string json = uriObterPublicar(AccessToken, web, CURLSomente);
            return json;
        }

        /// <summary>
        /// Ao informar um ou mais IDs de envios do Mercado Livre, obterá um link em PDF para imprimí-los.
        /// Este link será compatível à impressora.
        /// </summary>
        /// <param name="AccessToken"></param>
        /// <param name="shippingIds">"787622419" ou "787622419,788039049"</param>
        /// <returns>Retorn o PDF da etiqueta</returns>
        public static string MLEtiquetasPDFObter(string AccessToken, string shippingIds, bool CURLSomente = false)
        {
            //Obtemos o binário do PDF
            // https://api.mercadolibre.com/shipment_labels?shipment_ids=42240987795&savePdf=Y"
            string web = "https://api.mercadolibre.com/shipment_labels?shipment_ids=" + shippingIds + "&savePdf=Y";
            byte[] ret = null;
            using (System.Net.WebClient w = MLClienteObter(AccessToken))
            {
                // DownloadData keeps the reply as raw bytes, which the PDF needs, since
                // DownloadString would decode it as text.
                ret = w.DownloadData(web);
            };
            //Salva no temporario
            string tempTmp = System.IO.Path.GetTempFileName();
            // GetTempFileName creates an empty .tmp file, and its name is reused with a .pdf
            // extension. Deleting the .tmp leaves only the PDF. Replace changes every .tmp in the
            // path, not only the extension.
            string tempArq = tempTmp.Replace(".tmp", ".pdf");
            System.IO.File.Delete(tempTmp);
            System.IO.File.WriteAllBytes(tempArq, ret);
            // The caller receives only the path and is left to delete the file.
            return tempArq;
        }
        /// <summary>
        /// Publica API
        /// </summary>
        /// <param name="AccessToken">Token Cadastrado</param>
        /// <param name="Uri">Url da requição</param>
        /// <param name="CURLSomente">Utilizar sempre FALSE</param>
        /// <param name="Metodo">POST, GET, PUT</param>
        /// <param name="JSONPublicar">JSON de Envio</param>
        /// <returns></returns>
        private static string uriObterPublicar(string AccessToken, string Uri, bool CURLSomente = false, string Metodo = "GET", string JSONPublicar = null)
        {
            // With CURLSomente nothing is sent and the result is the curl command text. A GET
            // passes an empty body, and any other method passes JSONPublicar.
            if (CURLSomente)
            {
                if (Metodo == "GET")
                {
                    string txt = CURLObter(AccessToken, Uri, "GET", "", false);
                    return txt;
                }
                else
                {
                    string txt = CURLObter(AccessToken, Uri, Metodo, JSONPublicar, false);
                    return txt;
                }
            }
            using (System.Net.WebClient w = MLClienteObter(AccessToken))
            {
                // The comparison is exact and case-sensitive, so any Metodo other than GET, even
                // lower-case get, goes through UploadString. A null JSONPublicar in that branch
                // makes UploadString throw ArgumentNullException.
                if (Metodo == "GET")
                {
                    string txt = w.DownloadString(Uri);
                    return txt;
                }
                else
                {
                    string txt = w.UploadString(Uri, Metodo, JSONPublicar);
                    return txt;
                }
            }
        }

        /// <summary>
        /// Obtem o envio do anuncio ou atualiza pelo JSON do envio
        /// </summary>
        /// <param name="AccessToken"></param>
        /// <param name="anuncioId"></param>
        /// <param name="Atualizar"></param>
        /// <param name="JSONPublicar"></param>
        /// <param name="ModoCusto"></param>
        /// <param name="CURLSomente"></param>
        /// <returns></returns>
        public static string MLAnuncioEnvioObterPublicar(string AccessToken, string anuncioId, bool Atualizar = false, string JSONPublicar = null, bool ModoCusto = false, bool CURLSomente = false)
        {
            anuncioId = MLAnuncioIdNormalizar(anuncioId, false);
            string web = "https://api.mercadolibre.com/items/" + anuncioId + "/shipping";

            // The verb follows from the body: no JSON gives GET, JSON with Atualizar gives PUT,
            // and JSON without Atualizar gives POST.
            string resposta = uriObterPublicar(AccessToken,
                                               web,
                                              CURLSomente,
                                              string.IsNullOrEmpty(JSONPublicar) ? "GET" : (Atualizar ? "PUT" : "POST"),
                                              JSONPublicar);
            return resposta;
        }

        public static string MLPerguntaResponder(string AccessToken, string PerguntaId, string Resposta)
        {
            string web = "https://api.mercadolibre.com/answers";
            // PerguntaId is inserted without quotes, so it must be a numeric literal for the body
            // to be valid JSON. Only the answer text is passed through ObjetoParaJSON.
            string postIn = "{ \"question_id\": " + PerguntaId + ", \"text\": " + ObjetoParaJSON(Resposta) + " }";

            string post = uriObterPublicar(AccessToken,
                                               web,
                                              false,
                                              "POST",
                                              postIn);
            return post;
        }
        /// <summary>
        /// Lista as perguntas não respondidas somente.
        /// </summary>
        /// <param name="AccessToken"></param>
        /// <param name="Respondidas"></param>
        /// <returns></returns>
        public static List<Dictionary<string, object>> MLPerguntasListar(string AccessToken, bool Respondidas = false)
        {
            // The seller id comes from the users/me lookup, which adds one extra request to every
            // call.
            var eu = usuarioObter(AccessToken);
            dynamic id = eu["id"];

            // Respondidas false gives status=unanswered and true gives status=answered. Results
            // are sorted descending on item_id, then date_created.
            string uri = string.Format("https://api.mercadolibre.com/questions/search?seller_id={0}&status={1}answered&sort_fields=item_id,date_created&sort_type=desc&api_version=4", id, Respondidas ? "" : "un");
            var respq = ObjDicStrObj(JSONParaObjeto(uriObterPublicar(AccessToken, uri)));
            var ret = new List<Dictionary<string, object>>();
            // A reply without a questions key yields an empty list.
            if (respq.ContainsKey("questions"))
            {
                var perguntas = ObjArrDicStrObj(respq["questions"]);
                foreach (var p in perguntas)
                {
                    // Questions whose deleted_from_listing is true are dropped, and those without
                    // the flag are kept. The bool cast throws if the flag holds anything other
                    // than a boolean.
                    if (p.ContainsKey("deleted_from_listing"))
                    {
                        var del = (bool)p["deleted_from_listing"];
                        if (!del) ret.Add(p);
                    }
                    else
                    {
                        ret.Add(p);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Ao informar a categoria retorna todos os custos do ML
        /// </summary>
        /// <param name="Categoria"></param>
        /// <returns></returns>
        public static object[] MLCategoriaTiposTaxasObter(string AcessToken, string Categoria)
        {
            // Both requests share one client, so the same bearer header goes with each.
            using (System.Net.WebClient w = MLClienteObter(AcessToken))
            {
                string json = w.DownloadString("https://api.mercadolibre.com/categories/" + Categoria);
                // Pegar o nome da categoria.
                var jsoncat = ObjDicStrObj(JSONParaObjeto(json));
                object categoriaNome = jsoncat["name"];
                //Preços
                json = w.DownloadString("https://api.mercadolibre.com/sites/MLB/listing_prices?price=100&category_id=" + Categoria);
                // Fees are quoted for a fixed price of 100 on site MLB. Every returned row gets
                // category_name copied from the first request.
                var ll = ObjArrDicStrObj(JSONParaObjeto(json)).ToList();
                ll.ForEach(ite => ite["category_name"] = categoriaNome);
                return ll.ToArray();
            }
        }

        public static List<string> MLAnunciosListar(string AccessToken)
        {
            var eu = usuarioObter(AccessToken);
            dynamic id = eu["id"];


            string uri = string.Format("https://api.mercadolibre.com/users/{0}/items/search", id);


            var list = new List<string>();

            // Scan paging: the first request has no scroll_id, and each reply's scroll_id is sent
            // with the next request. The loop stops at the first page with no results, and that
            // empty page adds nothing.
            string[] items = null;
            string scroll_id = null;
            do
            {
                string uriScroll = uri + "?search_type=scan" + (scroll_id == null ? "" : "&scroll_id=" + scroll_id);
                string respS = uriObterPublicar(AccessToken, uriScroll);
                Dictionary<string, object> objrs = ObjDicStrObj(JSONParaObjeto(respS));
                // OfType drops any result entry that is not a string, and the cast to object[]
                // throws if results is not an array.
                items = ((object[])objrs["results"]).OfType<string>().ToArray();
                scroll_id = (string)objrs["scroll_id"];
                list.AddRange(items);
            }
            while (items.Length > 0);
            return list;
        }

        private static Dictionary<string, object> usuarioObter(string AccessToken)
        {

            //Obtendo o usuario
            string uri = "https://api.mercadolibre.com/users/me";
            string resp = uriObterPublicar(AccessToken, uri);
            var eu = ObjDicStrObj(JSONParaObjeto(resp));
            return eu;
        }

        public static Dictionary<string, object> ObjDicStrObj(object Objeto)
        {
            // A plain cast: a parsed value that is not a Dictionary<string, object> throws
            // InvalidCastException, while null passes through as null.
            return (Dictionary<string, object>)Objeto;
        }

        public static Dictionary<string, object>[] ObjArrDicStrObj(object Objeto)
        {
            // A non-array input throws on the cast. Elements that are not dictionaries are
            // dropped, so the result can be shorter than the source array.
            return ((object[])Objeto).OfType<Dictionary<string, object>>().ToArray();
        }

        public static string MLAnuncioApagar(string AccessToken, string anuncioId)
        {
            anuncioId = MLAnuncioIdNormalizar(anuncioId, false);
            string web = "https://api.mercadolibre.com/items/" + anuncioId;
            using (System.Net.WebClient w = MLClienteObter(AccessToken))
            {
                // Two PUTs run in order on the same client, first setting status closed and then
                // deleted. Only the second reply is returned, and if the first call throws, the
                // second is never sent.
                string post = w.UploadString(web, "PUT", "{ 'status': 'closed' }");
                post = w.UploadString(web, "PUT", "{ 'deleted': 'true' }");
                return post;
            }
        }

        public static string MShopsAnuncioObterPublicar(string AccessToken, string anuncioId, string anuncioJSONPublicar = null, bool CURLSomente = false)
        {
            anuncioId = MLAnuncioIdNormalizar(anuncioId, false);
            string web = "https://api.mercadolibre.com/items/" + anuncioId + "/prices/types/standard/channels/mshops";
            using (System.Net.WebClient w = MLClienteObter(AccessToken))
            {
                // No body means GET and a body means POST. CURLSomente returns the curl text
                // instead of sending, as in uriObterPublicar, but the path here is fixed to the
                // mshops price channel.
                if (string.IsNullOrEmpty(anuncioJSONPublicar))
                {
                    if (CURLSomente)
                    {
                        string txt = CURLObter(AccessToken, web, "GET", "", false);
                        return txt;
                    }
                    string json = w.DownloadString(web);
                    return json;
                }
                else
                {
                    if (CURLSomente)
                    {
                        string txt = CURLObter(AccessToken, web, "POST", anuncioJSONPublicar, false);
                        return txt;
                    }
                    string post = w.UploadString(web, "POST", anuncioJSONPublicar);
                    return post;
                }
            }
        }

        /// <summary>
        /// Cria o comando CURL equivalente à chamada
        /// </summary>
        /// <param name="Token"></param>
        /// <param name="Uri"></param>
        /// <param name="Metodo"></param>
        /// <param name="JSON"></param>
        /// <param name="BearerSuprimir"></param>
        /// <returns></returns>
        private static string CURLObter(string Token, string Uri, string Metodo = "GET", string JSON = "", bool BearerSuprimir = false)
        {
            //Em alguns casos o result é muito grande. Passar em um param se não ele trava.
            string ARQ_JSON = null;
            // Bodies longer than 500 characters are written to a temp file and referenced as
            // @path, which curl reads as the data file. The temp file is left in place after the
            // text is built.
            if (!string.IsNullOrEmpty(JSON) && JSON.Length > 500)
            {
                string tempArq = System.IO.Path.GetTempFileName();
                System.IO.File.WriteAllText(tempArq, JSON, System.Text.Encoding.UTF8);
                ARQ_JSON = "@" + tempArq;
            }
            else if (!string.IsNullOrEmpty(JSON))
            {
                //se tiver aspas duplas "dentro do json tem que corrigir.
                JSON = JSON.Replace("\"", "\\\"");
                ARQ_JSON = JSON;
            }
            // The token appears in the command text itself. Bearer is left out only when
            // BearerSuprimir is true, and every call in this file passes false. With an empty
            // JSON, --data is omitted, leaving the method, the location and two headers.
            string curl =
             "curl --request " + Metodo +
             " --location \"" + Uri + "\"" +
             " --header \"" +
             "Authorization: " + (BearerSuprimir ? "" : "Bearer ") + Token + "\" " +
             "--header \"Content-Type: application/json\"" +
             (string.IsNullOrEmpty(JSON) ? "" : " --data \"" + ARQ_JSON + "\"")
             ;
            return curl;
        }
    }
}
