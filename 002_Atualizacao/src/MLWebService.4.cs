/*
 * Wraps three HTTP APIs: one for listing orders, order details, escrow details and invoice upload
 * and download; one for signing in through the browser and exchanging the result for tokens; and
 * one for reading and posting orders and invoices. On the first API, every call builds a signed
 * URL from an endpoint path through shopeeAssinaturaPadraoObter and shopeeUrlPadraoObter, adds
 * query parameters, and reads the parsed "response" object. ShopeePedidosCompletosListar pages
 * through order numbers with ShopeePedidosListar, then fetches details in batches through
 * ShopeePedidosObter. Progress goes to an optional callback as three-integer tuples of position,
 * end and count. Browser sign-in opens a URL, polls window titles on a WinForms timer and parses
 * the matched title, and GET calls on the third API share IderisClienteGetObter.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Atualizacao
{
    public partial class MLWebService
    {
        /// <summary>
        /// Returns the order list entries for one shop, each a dictionary holding at least
        /// order_sn. When order_sn is given, no request is made and a single entry with that
        /// order_sn and an empty order_status is returned. tipo picks the endpoint under
        /// /api/v2/order/ and defaults to get_order_list.
        /// </summary>
        public static List<Dictionary<string, object>> ShopeePedidosListar(string access_token, string shop_id, string tipo, string dataTipo, DateTime? inicio, DateTime? fim, string status = null, string order_sn = null, int? partirDe = null, PedidosListagemAtualizacao atualizacao = null)
        {
            if (!string.IsNullOrWhiteSpace(order_sn)) return new Dictionary<string, object>[] { new Dictionary<string, object> { { "order_sn", order_sn }, { "order_status", "" } } }.ToList();
            if (string.IsNullOrWhiteSpace(tipo)) tipo = "get_order_list";
            var dtaInicio = inicio ?? DateTime.Now.Date;
            // One day is added to the end so the last day is fully covered: inicio and fim both
            // today give a range from today's midnight to tomorrow's midnight.
            var dtaFim = (fim ?? DateTime.Now.Date).AddDays(1);

            var path = "/api/v2/order/" + tipo;
            var sign = shopeeAssinaturaPadraoObter(shopeePartnerId, path, access_token, shop_id);
            var url = shopeeUrlPadraoObter(shopeeHost, path, shopeePartnerId, access_token, shop_id, sign);
            // The cursor starts at partirDe, or 0 without it, and later grows by 100 per page to
            // match page_size=100.
            var desde = 0; if (partirDe.HasValue) desde = partirDe.Value;
            if (tipo == "get_order_list")
            {
                var t1 = shopeeTimeStampObter(dtaInicio);
                var t2 = shopeeTimeStampObter(dtaFim);
                if (!string.IsNullOrWhiteSpace(status)) url += "&order_status=" + status;
                // cursor must remain the last parameter, because paging rewrites everything after
                // "cursor=".
                url += $"&time_range_field={dataTipo}&time_from={t1}&time_to={t2}&response_optional_fields=order_status&page_size=100&cursor=" + desde;
            }
            else url += "&page_size=100&cursor=" + desde;
            var mais = false; var resultado = new List<Dictionary<string, object>>();
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The body runs at least once and repeats only while "more" is true and partirDe
                // was not supplied, so a caller passing partirDe gets exactly one page and pages
                // on its own.
                do
                {
                    // The (0,1,1) and (1,1,1) tuples bracket each page request, so this progress
                    // restarts on every page rather than accumulating.
                    if (atualizacao != null) atualizacao(new Tuple<int, int, int>(0, 1, 1));
                    var retorno = wc.DownloadString(url);
                    if (atualizacao != null) atualizacao(new Tuple<int, int, int>(1, 1, 1));
                    if (retorno != null)
                    {
                        var objeto = ObjDicStrObj(JSONParaObjeto(retorno));
                        // A body without "response" stops paging and keeps what was already
                        // collected: a failure on the third page still returns the first two
                        // pages.
                        if (objeto.ContainsKey("response"))
                        {
                            var response = ObjDicStrObj(objeto["response"]);
                            var listagem = ObjArrDicStrObj(response["order_list"]);
                            resultado.AddRange(listagem);
                            mais = (bool)response["more"];
                            if (mais)
                            {
                                desde += 100;
                                // Keeps the URL up to and including "cursor=" and appends the new
                                // offset, turning "...cursor=0" into "...cursor=100".
                                url = url.Substring(0, url.IndexOf("cursor=") + "cursor=".Length) + desde;
                            }
                        }
                        else break;
                    }
                } while (mais && !partirDe.HasValue);
            }
            return resultado;
        }
        /// <summary>
        /// Lists order numbers through ShopeePedidosListar, then fetches full details in batches of
        /// 50 through ShopeePedidosObter, optionally adding escrow details, and reports progress
        /// before the listing and after each batch.
        /// </summary>
        public static List<Dictionary<string, object>> ShopeePedidosCompletosListar(string access_token, string shop_id, string tipo, string dataTipo, DateTime? inicio, DateTime? fim, string status = null, string order_sn = null, int? partirDe = null, bool pagamentoInfoAdicionar = false, PedidosListagemAtualizacao atualizacao = null)
        {
            if (atualizacao != null) atualizacao(new Tuple<int, int, int>(0, 0, 0));
            if (atualizacao != null) atualizacao(new Tuple<int, int, int>(0, 1, 1));
            var lista1 = ShopeePedidosListar(access_token, shop_id, tipo, dataTipo, inicio, fim, status, order_sn, partirDe, atualizacao);
            if (atualizacao != null) atualizacao(new Tuple<int, int, int>(1, 1, 1));
            var lista2_ = new List<List<string>>();
            List<string> lista2 = null;
            for (int i = 0; i < lista1.Count; i++)
            {
                // A new batch starts at every multiple of 50: 120 orders give batches of 50, 50
                // and 20, and an empty listing gives no batches and no detail requests.
                if (i % 50 == 0)
                {
                    lista2 = new List<string>();
                    lista2_.Add(lista2);
                }
                lista2.Add((string)(lista1[i]["order_sn"]));
            }
            // Convert.ToInt32 of a null int? gives 0, so without partirDe the progress offset is
            // 0.
            int de = Convert.ToInt32(partirDe);
            // When a single order_sn is requested, the offset is ignored because the list holds
            // just that order.
            var dePedidos = string.IsNullOrWhiteSpace(order_sn) ? de : 0;
            // Announces the detail stage with position at the offset, end at offset plus order
            // count, and the count itself.
            if (atualizacao != null) atualizacao(new Tuple<int, int, int>(dePedidos, dePedidos + lista1.Count, lista1.Count));
            var resultado = new List<Dictionary<string, object>>();
            for (int i = 0; i < lista2_.Count; i++)
            {
                var lista2Sub = lista2_[i];
                // The batch's order numbers are joined with commas into the single order_sn_list
                // value.
                var deste = string.Join(",", lista2Sub);
                var pedidos = ShopeePedidosObter(access_token, shop_id, deste, pagamentoInfoAdicionar);
                resultado.AddRange(pedidos);
                // Progress advances by whole batches and is capped at the total: with 120 orders,
                // the third batch gives 150, which is capped to 120.
                if (atualizacao != null) { var cont = (i + 1) * 50; cont = cont < lista1.Count ? cont : lista1.Count; atualizacao(new Tuple<int, int, int>(dePedidos + cont, dePedidos + lista1.Count, lista1.Count)); }
            }
            return resultado;
        }
        /// <summary>
        /// Downloads the invoice document for one order and returns the raw response body decoded
        /// as UTF-8, without parsing it.
        /// </summary>
        public static string ShopeeNFeObter(string access_token, string shop_id, string order_sn)
        {
            var path = "/api/v2/order/download_invoice_doc";
            var sign = shopeeAssinaturaPadraoObter(shopeePartnerId, path, access_token, shop_id);
            var url = shopeeUrlPadraoObter(shopeeHost, path, shopeePartnerId, access_token, shop_id, sign);
            url += "&order_sn=" + order_sn;
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                var retorno = wc.DownloadString(url);
                return retorno;
            }
        }
        /// <summary>
        /// Uploads invoice text as multipart form data: the UTF-8 bytes as a file part named
        /// invoice.xml, plus file_type and order_sn fields. It blocks on each task's Result. It
        /// returns the response body only for a success status and null otherwise, so error bodies
        /// are not returned.
        /// </summary>
        public static string ShopeeNFeEnviar(string access_token, string shop_id, string order_sn, string conteudo)
        {
            var path = "/api/v2/order/upload_invoice_doc";
            var sign = shopeeAssinaturaPadraoObter(shopeePartnerId, path, access_token, shop_id);
            var url = shopeeUrlPadraoObter(shopeeHost, path, shopeePartnerId, access_token, shop_id, sign);
            using (var httpClient = new HttpClient())
            {
                using (var formData = new MultipartFormDataContent())
                {
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(conteudo)))
                    {
                        formData.Add(new StreamContent(stream), "file", "invoice.xml");
                        formData.Add(new StringContent("4"), "file_type");
                        formData.Add(new StringContent(order_sn), "order_sn");
                        var retorno = httpClient.PostAsync(url, formData).Result;
                        if (retorno.IsSuccessStatusCode)
                        {
                            var conteudoResposta = retorno.Content.ReadAsStringAsync().Result;
                            return conteudoResposta;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fetches the escrow detail of one order, returning its "response" object, or null when
        /// the body lacks one.
        /// </summary>
        public static Dictionary<string, object> ShopeePagamentoObter(string access_token, string shop_id, string order_sn)
        {
            var path = "/api/v2/payment/get_escrow_detail";
            var sign = shopeeAssinaturaPadraoObter(shopeePartnerId, path, access_token, shop_id);
            var url = shopeeUrlPadraoObter(shopeeHost, path, shopeePartnerId, access_token, shop_id, sign);
            url += "&order_sn=" + order_sn;
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                var retorno = wc.DownloadString(url);
                var objeto = ObjDicStrObj(JSONParaObjeto(retorno));
                if (objeto.ContainsKey("response"))
                {
                    var response = ObjDicStrObj(objeto["response"]);
                    return response;
                }
                return null;
            }
        }
        /// <summary>
        /// Fetches details for a comma-separated list of order numbers in one request.
        /// ShopeePedidosCompletosListar keeps each list to at most 50.
        /// </summary>
        public static List<Dictionary<string, object>> ShopeePedidosObter(string access_token, string shop_id, string order_sn_list, bool pagamentoInfoAdicionar = false)
        {
            var path = "/api/v2/order/get_order_detail";
            var sign = shopeeAssinaturaPadraoObter(shopeePartnerId, path, access_token, shop_id);
            var url = shopeeUrlPadraoObter(shopeeHost, path, shopeePartnerId, access_token, shop_id, sign);
            url += "&order_sn_list=" + order_sn_list;
            var retornar = new List<string>
            {
                "buyer_user_id",
                "buyer_username",
                "estimated_shipping_fee",
                "actual_shipping_fee",
                "total_amount",
                "shipping_carrier",
                "payment_method",
                "buyer_cpf_id",
                "fulfillment_flag",
                "recipient_address",
                "recipient_address.name",
                "item_list",
                "item_list.item_sku",
                "package_list",
                "package_list.package_number",
                "invoice_data",
                "invoice_data.number",
            };
            var deste = string.Join(",", retornar);
            // The requested optional fields are joined with commas and wrapped in square brackets
            // as one parameter value.
            url += "&response_optional_fields=[" + deste + "]";
            Dictionary<string, object>[] lista = null;
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                var retorno = wc.DownloadString(url);
                if (retorno != null)
                {
                    var objeto = ObjDicStrObj(JSONParaObjeto(retorno));
                    if (objeto.ContainsKey("response"))
                    {
                        var response = ObjDicStrObj(objeto["response"]);
                        lista = ObjArrDicStrObj(response["order_list"]);
                    }
                    else lista = new Dictionary<string, object>[0];
                }
                else lista = new Dictionary<string, object>[0];
                // Each order then gets an "escrow_detail" entry from one extra request per order,
                // so a 50-order batch costs 51 requests. The entry is null when that response
                // lacks "response", and the dictionaries are changed in place.
                if (pagamentoInfoAdicionar)
                {
                    foreach (var item in lista)
                    {
                        var ss = (string)item["order_sn"];
                        var escrow = ShopeePagamentoObter(access_token, shop_id, ss);
                        item["escrow_detail"] = escrow;
                    }
                }
                return lista.ToList();
            }
        }
        /// <summary>
        /// Opens URL and waits, through ProcessoTituloAguardar, for a window whose title holds the
        /// marker text. It parses parameters from that title, closes the window and passes the
        /// parameters on. If no window appears in time, ParametrosRetornou is never called.
        /// </summary>
        static void loginExibir(string URL, EventHandler<Dictionary<string, string>> ParametrosRetornou)
        {
            ProcessoTituloAguardar(URL, "iNove ML", (processo1) =>
            {
                var titulo1 = processo1.MainWindowTitle;
                string linha3 = null;
                string busca = null;
                if (titulo1.Contains("iNove ML:"))
                {
                    busca = "iNove ML:";
                }
                else if (titulo1.Contains("iNove ML 2:"))
                {
                    busca = "iNove ML 2:";
                }
                // The text after the marker in the window title carries the sign-in result. It is
                // split on "#" and "&" into key=value pairs. Pieces without "=" are ignored, and a
                // repeated key keeps its last value. A title without either marker gives none.
                linha3 = busca == null ? "" : titulo1.Split(new string[] { busca }, StringSplitOptions.None)[1];
                var parametros1 = linha3.Split(new string[] { "#", "&" }, StringSplitOptions.None);
                Dictionary<string, string> parametros = new Dictionary<string, string>();
                foreach (var item in parametros1)
                {
                    if (item.Contains("="))
                    {
                        var par = item.Split('=');
                        parametros[par[0]] = par[1];
                    }
                }
                // The window is closed only after its title has been read, and the callback then
                // receives a null sender.
                processo1.CloseMainWindow();
                if (ParametrosRetornou != null) ParametrosRetornou(null, parametros);
            });
        }
        public static void MLLoginExibir(EventHandler<Dictionary<string, string>> ParametrosRetornou)
        {
            // Only response_type and the app id go into the authorization URL, and the resulting
            // parameters are read back from the window title by loginExibir.
            var url1 = "https://auth.mercadolivre.com.br/authorization?response_type=code&client_id=" + _appId;
            loginExibir(url1, new EventHandler<Dictionary<string, string>>((sender, parametros) =>
            {
                // The authorization code taken from the title is exchanged for tokens. The access
                // token, user id and refresh token are added to the same dictionary passed on to
                // the caller. Without a code, as when the user denies access, none is added.
                if (parametros.ContainsKey("code")) MLLoginEfetivar(_appId, _appSecret, "code", parametros["code"], ref parametros);
                // The caller is notified whenever a window was matched, whether or not tokens were
                // obtained.
                if (ParametrosRetornou != null) ParametrosRetornou(sender, parametros);
            }));
        }
        /// <summary>
        /// Posts a form-encoded token request and writes access_token, user_id and refresh_token
        /// into Parametros. Chave is both the grant type, after mapping, and the name of the field
        /// carrying Valor.
        /// </summary>
        private static void MLLoginEfetivar(string AppId, string AppSecret, string Chave, string Valor, ref Dictionary<string, string> Parametros)
        {
            using (var wc = MLClienteObter(null))
            {
                wc.Headers.Add("accept", "application/json");
                wc.Headers.Add("content-type", "application/x-www-form-urlencoded");
                var nvc = new NameValueCollection();
                // "code" maps to grant_type=authorization_code with code=Valor, while any other
                // key is used as is, so "refresh_token" sends grant_type=refresh_token and
                // refresh_token=Valor.
                nvc.Add("grant_type", Chave == "code" ? "authorization_code" : Chave);
                nvc.Add("client_id", AppId);
                nvc.Add("client_secret", AppSecret);
                nvc.Add(Chave, Valor);
                nvc.Add("redirect_uri", "https://www.garvetra.com.br");
                var result = wc.UploadValues("https://api.mercadolibre.com/oauth/token", nvc);
                var txt = Encoding.UTF8.GetString(result);
                var objeto = ObjDicStrObj(JSONParaObjeto(txt));
                Parametros["access_token"] = (string)objeto["access_token"];
                // user_id goes through ToString so any parsed type fits, whereas both tokens must
                // already be strings for the casts.
                Parametros["user_id"] = objeto["user_id"].ToString();
                Parametros["refresh_token"] = (string)objeto["refresh_token"];
            }
        }
        /// <summary>
        /// Starts URL, then polls once a second on a WinForms timer, checking the main window title
        /// of every running process. The first match goes to Encontrou and polling stops. After
        /// TempoLimite seconds, 60 by default, polling stops without calling Encontrou. The method
        /// returns at once, and ticks need a message loop on the calling thread.
        /// </summary>
        public static void ProcessoTituloAguardar(string URL, string TituloParte, Action<Process> Encontrou, int TempoLimite = 60)
        {
            var proc = Process.Start(URL);
            System.Windows.Forms.Timer verificador = new System.Windows.Forms.Timer() { Interval = 1000 };
            var tempoInicial = DateTime.Now;

            verificador.Tick += (sender, e) => {
                // Drops a tick that is already being handled after the timer was disabled, so
                // Encontrou runs at most once.
                if (!verificador.Enabled) return;
                System.Diagnostics.Process[] processes = Process.GetProcesses();
                // Both sides are lowercased, so the title match ignores case.
                processes = processes.Where(processo => processo.MainWindowTitle.ToLower().Contains(TituloParte.ToLower())).ToArray();
                // The match is checked together with the timeout, so a window found on the last
                // tick is still delivered.
                if (processes.Length > 0 || DateTime.Now >= tempoInicial.AddSeconds(TempoLimite))
                {
                    verificador.Enabled = false;
                    if (processes.Length > 0)
                    {
                        var processo1 = processes[0];
                        Encontrou(processo1);
                    }
                }
            };
            verificador.Enabled = true;
        }
        /// <summary>
        /// Splits Caminho at spaces: the first token is the program, and the rest is rejoined with
        /// single spaces as arguments. "tool a b" runs "tool" with "a b", and a single token leaves
        /// Arguments null.
        /// </summary>
        public static void ProcessoSaidaAguardar(string Caminho, Action<Process> Encontrou)
        {
            var l = Caminho.Split(' ').ToList();
            var exec = l[0];
            string args = null;
            if (l.Count > 1)
            {
                l.RemoveAt(0);
                args = String.Join(" ", l);
            }
            Process listFiles = new Process();
            listFiles.StartInfo.FileName = exec;
            listFiles.StartInfo.Arguments = args;
            // Shell execution has to be off for standard output to be redirected.
            listFiles.StartInfo.UseShellExecute = false;
            listFiles.StartInfo.RedirectStandardOutput = true;
            listFiles.Start();
            // Output is redirected but not read here, so the callback receives the running
            // process with its output still unread and can read it all; only then does this
            // block until the process exits, so a full output pipe cannot hang both.
            Encontrou(listFiles);
            listFiles.WaitForExit();
        }
        /// <summary>
        /// Opens the logout page and closes the first window whose title contains the site name, if
        /// it appears within the default 60 seconds.
        /// </summary>
        public static void MLLogoff()
        {
            var url1 = "https://www.mercadolivre.com/jms/mlb/lgz/logout";
            ProcessoTituloAguardar(url1, "Mercado Livre Brasil", (processo1) => { processo1.CloseMainWindow(); });
        }
        /// <summary>
        /// Adds the prefix when it is missing, or strips it when Desnormalizar is true: "123"
        /// becomes "MLB123", and "MLB123" becomes "123". Null or blank ids are returned unchanged.
        /// </summary>
        public static string MLAnuncioIdNormalizar(string anuncioId, bool Desnormalizar = false)
        {
            if (!Desnormalizar)
            {
                if (!string.IsNullOrWhiteSpace(anuncioId) && !anuncioId.StartsWith("MLB"))
                {
                    anuncioId = "MLB" + anuncioId;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(anuncioId) && anuncioId.StartsWith("MLB"))
                {
                    anuncioId = anuncioId.Replace("MLB", "");
                }
            }
            return anuncioId;
        }
        public static string IderisPedidos20CompletosListar(string Token, string[] Ids = null, string Codigo = null, bool CURLSomente = false)
        {
            // The fixed first parameter lets every optional filter be appended with "&" no matter
            // which filters are present.
            var url = "https://api.ideris.com.br/Pedido?arg1=vazio";
            if (Ids != null && Ids.Length > 0) url += "&ids=" + String.Join(",", Ids);
            if (!string.IsNullOrEmpty(Codigo)) url += "&codigo=" + Codigo;
            // With CURLSomente, only the prepared curl text is returned and no request is sent.
            var txt = IderisClienteGetObter(Token, url, CURLSomente);
            return txt;
        }
        /// <summary>
        /// Each filter is added only when non-empty, and its value is appended as given.
        /// </summary>
        public static string IderisNFListar(string Token, string Pedido = null, string Nota = null, string Serie = null, string Chave = null, string Offset = null, string Limit = null)
        {
            var url = "https://api.ideris.com.br/NotaFiscal?arg1=vazio";
            if (!string.IsNullOrEmpty(Pedido)) url += "&idPedido=" + Pedido;
            if (!string.IsNullOrEmpty(Nota)) url += "&numeroNota=" + Nota;
            if (!string.IsNullOrEmpty(Serie)) url += "&serieNota=" + Serie;
            if (!string.IsNullOrEmpty(Chave)) url += "&chaveNota=" + Chave;
            if (!string.IsNullOrEmpty(Offset)) url += "&offset=" + Offset;
            if (!string.IsNullOrEmpty(Limit)) url += "&limit=" + Limit;
            var txt = IderisClienteGetObter(Token, url);
            return txt;
        }
        public static string IderisNFListarV3(string Token, string Pedido = null)
        {
            var url = $"https://apiv3.ideris.com.br/order/{Pedido}/invoice";
            var txt = IderisClienteGetObter(Token, url);
            return txt;
        }
        /// <summary>
        /// Posts the invoice fields as JSON; UploadString without a method sends a POST for HTTP
        /// URLs. The emission date is formatted as yyyy-MM-dd, or sent as an empty string when
        /// Emissao is null.
        /// </summary>
        public static string IderisNFEnviar(string Token, string Pedido, string Processo1ou2 = "1", string Chave = null, string Numero = null, string Serie = null, DateTime? Emissao = null, string XML = null)
        {
            var url = "https://api.ideris.com.br/NotaFiscal";
            using (var wc = IderisClienteObter(Token))
            {
                var item = new { idPedido = Pedido, fiscalNotaProcessor = Processo1ou2, chaveNota = Chave, numeroNota = Numero, serieNota = Serie, dataEmissaoNota = Emissao.HasValue ? Emissao.Value.ToString("yyyy-MM-dd") : "", statusId = "", xml = XML };
                var txt = wc.UploadString(url, ObjetoParaJSON(item));
                return txt;
            }
        }
        public static string IderisNFEnviarV3(string Token, string Pedido, string Processo1ou2 = "1", string Chave = null, string Numero = null, string Serie = null, DateTime? Emissao = null, string XML = null, int? NFeIdAtualizacao = null, bool cancelada = false, string cfop = null)
        {
            var url = $"https://apiv3.ideris.com.br/order/{Pedido}/invoice";
            using (var wc = IderisClienteObter(Token))
            {
                // statusId is one of two fixed codes, chosen by cancelada, and id carries
                // NFeIdAtualizacao, which may be null.
                var item = new { id = NFeIdAtualizacao, orderId = Pedido, invoiceNumber = Numero, invoiceKey = Chave, invoiceSeries = Serie, invoiceLink = (string)null, invoiceData = XML, invoiceEmissionDate = Emissao.HasValue ? Emissao.Value.ToString("yyyy-MM-dd") : "", invoiceEmissionTime = (string)null, statusId = (!cancelada ? "1021" : "1065"), cfop = cfop, devolucao = false };
                var txt = wc.UploadString(url, "POST", ObjetoParaJSON(item));
                return txt;
            }
        }
        public static string IderisPedidoObter(string Token, string Id)
        {
            var url = "https://api.ideris.com.br/Pedido/" + Id;
            var txt = IderisClienteGetObter(Token, url);
            return txt;
        }
        /// <summary>
        /// Wraps one order request in the same start and finish progress tuples that the listing
        /// methods report.
        /// </summary>
        public static string IderisPedidoObterV3(string Token, string Id, PedidosListagemAtualizacao Atualizacao = null)
        {
            if (Atualizacao != null) Atualizacao(new Tuple<int, int, int>(0, 0, 0));
            if (Atualizacao != null) Atualizacao(new Tuple<int, int, int>(0, 1, 1));
            var url = $"https://apiv3.ideris.com.br/order/{Id}";
            var txt = IderisClienteGetObter(Token, url);
            if (Atualizacao != null) Atualizacao(new Tuple<int, int, int>(1, 1, 1));
            return txt;
        }
        private static string IderisClienteGetObter(string Token, string Url,bool CURLSomente=false,bool BearerSuprimir=false)
        {
            // The curl text is built before any request, so it can be returned on its own or
            // included in the error message.
            var cur = CURLObter(Token, Url, "GET","",BearerSuprimir);
            if (CURLSomente) return cur;
            using (var wc = IderisClienteObter(Token))
            {
                string txt = null;
                try
                {
                    txt = wc.DownloadString(Url);
                }
                catch (Exception ex)
                {
                    // Any download failure is rethrown with the curl text in the message and the
                    // original exception kept as the inner exception.
                    throw new Exception("Erro ao consultar: " + cur, ex);
                }
                return txt;
            }
        }
    }
}
