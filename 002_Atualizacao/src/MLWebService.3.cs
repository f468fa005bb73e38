/*
 * Wraps Mercado Libre REST calls to publish listings, list orders with their billing, shipping and
 * notes, read NFe invoice data and XML, and query or send shipment invoices, and adds Shopee
 * request signing and login. MLPedidosListar takes its orders from one of three sources (a pack, a
 * single order or a filtered search) and parses the JSON into dictionaries. It then adds the other
 * orders of each multi-order pack and completes each order through
 * pedidoFaturamentoEntregaNotasCompletar, reusing details already held by an order of the same
 * pack. The Shopee helpers share a Unix-seconds timestamp and an HMAC-SHA256 hex signature built
 * from the partner id, path, timestamp and, for shop calls, token and shop id.
 */
using System.Net;
using System.Text;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Atualizacao
{
    public partial class MLWebService
    {
        /// <summary>
        /// The URL is items, items/{id} or items/{id}/description, and the description suffix is
        /// added even without an id. Normalization runs before the whitespace test, so an id that
        /// normalizes to blank yields the bare items URL. For example, an id with Descricao and
        /// Atualizar both true sends a PUT to items/{id}/description.
        /// </summary>
        public static string MLAnuncioPublicar(string AccessToken, string anuncioJSON, string anuncioId = null, bool Descricao = false, bool Atualizar = false, bool CURLSomente = false)
        {
            anuncioId = MLAnuncioIdNormalizar(anuncioId);
            var url = "https://api.mercadolibre.com/items" + (!string.IsNullOrWhiteSpace(anuncioId) ? "/" + anuncioId : "") + (Descricao ? "/description" : "");
            // Atualizar selects PUT, otherwise POST, and CURLSomente is passed through unchanged
            // to uriObterPublicar.
            var retorno = uriObterPublicar(AccessToken, url, CURLSomente, (Atualizar ? "PUT" : "POST"), anuncioJSON);
            return retorno;
        }
        
        /// <summary>
        /// Returns JSON shaped as query, results and paging. The optional callback receives
        /// progress as (orders done, orders known, total), and every count is shifted by the search
        /// offset.
        /// </summary>
        public static string MLPedidosListar(string AccessToken, string SellerId, string Tipo, string DataTipo, System.DateTime? Inicio, System.DateTime? Fim, string Situacao, string SaleId, string BuyerId, bool OrdenacaoDecrescente = true, string EnvioSituacao = null, int PartirDe = 0, string Busca = null, bool MShops = false, bool DadosFaturamentoCompletar = false, bool EntregaCompletar = false, bool NotasCompletar = false, bool PedidosNaoCompletar = false, PedidosListagemAtualizacao Atualizacao = null, string PackId = null)
        {
            // Reports zero progress before any request is made.
            if (Atualizacao != null) Atualizacao(new System.Tuple<int, int, int>(0, 0, 0));
            string retorno = null;
            
            // PackId takes precedence over SaleId, and SaleId over the filtered search. Only the
            // search path uses the date, status and paging filters.
            if (!string.IsNullOrWhiteSpace(PackId)) {
                retorno = pedidosPackListar(AccessToken, PackId);
            } else if (!string.IsNullOrWhiteSpace(SaleId))
            {
                retorno = pedidoObter(AccessToken,SaleId);
                // Wraps the single order in a search-shaped envelope with total 1, so the parsing
                // below handles all three sources the same way.
                retorno = "{\"query\":\"\",\"results\":[" + retorno + "],\"paging\":{\"total\":1}}";
            } else {
                // Tipo is used as the base of the request URL as given, and seller is always its
                // first query parameter.
                string url = Tipo + "?seller=" + SellerId;
                // The seconds are followed by a fixed ".000-00:00" suffix, which is only correct
                // for UTC values. That is why each date is converted with ToUniversalTime before
                // formatting.
                string dateFormat = "yyyy-MM-ddTHH:mm:ss.000-00:00";
                DateTime d;
                if (Inicio != null)
                {
                    d = (DateTime)Inicio;
                    // A DateTime of Unspecified kind is treated as local time by ToUniversalTime.
                    d = d.ToUniversalTime();
                    string dateFrom = d.ToString(dateFormat);
                    url += "&order.date_" + DataTipo + ".from=" + dateFrom;
                }
                if (Fim != null)
                {
                    d = (DateTime)Fim;
                    // One day is added before conversion, so a Fim at midnight yields a bound at
                    // midnight of the following day and the whole end day is included.
                    d = d.AddDays(1);
                    d = d.ToUniversalTime();
                    string dateTo = d.ToString(dateFormat);
                    url += "&order.date_" + DataTipo + ".to=" + dateTo;
                }
                if (!string.IsNullOrWhiteSpace(Situacao)) url += "&order.status=" + Situacao;
                if (OrdenacaoDecrescente) url += "&sort=date_desc";
                if (!string.IsNullOrWhiteSpace(EnvioSituacao)) url += "&shipping.status=" + EnvioSituacao;
                if (!string.IsNullOrWhiteSpace(BuyerId)) url += "&buyer=" + BuyerId;
                // Only the free-text search is URL-encoded. Status, buyer and the other values are
                // appended as given.
                if (!string.IsNullOrWhiteSpace(Busca)) url += "&q=" + HttpUtility.UrlEncode(Busca);
                if (MShops) url += "&tags=mshops";
                // The offset is sent only when positive, so PartirDe of zero requests the first
                // page.
                if (PartirDe > 0) url += "&offset=" + PartirDe.ToString();

                // The client is disposed as soon as the single download finishes.
                using (var cliente = MLClienteObter(AccessToken))
                {
                    retorno = cliente.DownloadString(url);
                }
            }
            
            // The response must contain results and paging. A missing key throws
            // KeyNotFoundException.
            System.Collections.Generic.Dictionary<string, object> retornoDic = ObjDicStrObj(JSONParaObjeto(retorno));
            System.Collections.Generic.Dictionary<string, object>[] pedidosArr = ObjArrDicStrObj(retornoDic["results"]);
            List<System.Collections.Generic.Dictionary<string, object>> pedidos = pedidosArr.ToList();
            System.Collections.Generic.Dictionary<string, object> paging = ObjDicStrObj(retornoDic["paging"]);
            // The direct cast requires the JSON parser to return the total as a boxed int.
            int pedidosTotal = (int)paging["total"];
            // Only searches start counting at the offset. For example, PartirDe 50 with 50 results
            // and total 200 first reports (50, 100, 200). Pack and single-order modes start at
            // zero.
            int obtidos = string.IsNullOrWhiteSpace(SaleId) && string.IsNullOrWhiteSpace(PackId) ? PartirDe : 0;
            if (Atualizacao != null) Atualizacao(new System.Tuple<int, int, int>(obtidos, pedidos.Count + obtidos, pedidosTotal));
            if (pedidos.Count > 0) {
                // True only for searches not suppressed by PedidosNaoCompletar. In that mode each
                // order is fetched again in full, and pack siblings are first added as stubs
                // holding only id and pack_id.
                var pedidosCompletar = !PedidosNaoCompletar && string.IsNullOrWhiteSpace(SaleId) && string.IsNullOrEmpty(PackId);
                // pedidos.Count is read on each pass, so siblings appended inside the loop are
                // processed by later iterations. i is 1-based so that it can serve directly as the
                // progress count.
                for (var i = 1; i <= pedidos.Count; i++) {
                    System.Collections.Generic.Dictionary<string, object> pedido = pedidos[i-1];
                    string pedidoId = pedido["id"].ToString();
                    if (!PedidosNaoCompletar) {
                        // The indexer throws if pack_id is absent, while a JSON null value counts
                        // as no pack.
                        string packId = pedido["pack_id"] != null ? pedido["pack_id"].ToString() : null;
                        if (packId != null) {
                            // The pack is fetched raw with CompletarNao, so its orders arrive as
                            // short entries and are not expanded into full orders.
                            System.Collections.Generic.Dictionary<string, object> pedidoPacote = ObjDicStrObj(JSONParaObjeto(pedidosPackListar(AccessToken, packId, true)));
                            var pedidosPacote = (object[])pedidoPacote["orders"];
                            // A pack with a single order is the current order itself, so siblings
                            // are only considered for packs with more than one order.
                            if (pedidosPacote.Length > 1)
                            {
                                foreach (System.Collections.Generic.Dictionary<string, object> pedidoPacote2 in pedidosPacote)
                                {
                                    string pedido2Id = pedidoPacote2["id"].ToString();
                                    bool adiciona = false;
                                    // adiciona becomes true when any listed order already has the
                                    // sibling's id. The sibling is appended only while it stays
                                    // false, so each order appears once.
                                    foreach (System.Collections.Generic.Dictionary<string, object> pedidoTmp in pedidos) adiciona |= pedidoTmp["id"].ToString() == pedido2Id;
                                    // In pack or single-order mode the sibling is fetched in full
                                    // right away. In search mode only a stub is appended, and it
                                    // is fetched in full when the loop reaches it.
                                    if (!adiciona) if (!pedidosCompletar) pedidos.Add(ObjDicStrObj(JSONParaObjeto(pedidoObter(AccessToken, pedido2Id))));else pedidos.Add( new System.Collections.Generic.Dictionary<string, object>(){{"id", pedido2Id}, { "pack_id",packId }});
                                }

                            }
                        }
                    }
                    System.Collections.Generic.Dictionary<string, object> pedidoDic;
                    // In search mode the full order replaces the listed summary. Otherwise the
                    // listed dictionary is used as is.
                    if (pedidosCompletar && !PedidosNaoCompletar) { string pedidoCompleto = pedidoObter(AccessToken, pedidoId); pedidoDic = ObjDicStrObj(JSONParaObjeto(pedidoCompleto)); } else pedidoDic = ObjDicStrObj(pedido);
                    bool ignoraDetalhes = false;
                    if (!PedidosNaoCompletar)
                    {
                        // The scan also meets the current order's own raw entry and orders not yet
                        // processed. The first entry that matches is used.
                        for (var j = 0; j < pedidos.Count; j++){
                            // This looks for an order of the same pack that already carries
                            // billing, notes, or a shipping object with more than three keys. Its
                            // data is reused for this order instead of calling the API again. A
                            // pack stub, with neither, is passed over.
                            if (pedidos[j]["pack_id"] != null && pedidos[j]["pack_id"].Equals(pedidoDic["pack_id"]) && (!(!pedidos[j].ContainsKey("billing_info") && (!pedidos[j].ContainsKey("shipping") || ObjDicStrObj(pedidos[j]["shipping"]).Count <= 3)) || pedidos[j].ContainsKey("notes")))
                            {
                                System.Collections.Generic.Dictionary<string, object> Faturamento = null;
                                System.Collections.Generic.Dictionary<string, object>[] Notas = null;
                                if (pedidos[j].ContainsKey("billing_info"))Faturamento = ObjDicStrObj(pedidos[j]["billing_info"]);
                                if (pedidos[j].ContainsKey("notes")) Notas = ObjArrDicStrObj(pedidos[j]["notes"]);
                                // A null token is passed because billing, shipping and notes are
                                // taken from the matching order. The shipping key must exist on
                                // that order.
                                pedidoFaturamentoEntregaNotasCompletar(null, DadosFaturamentoCompletar, EntregaCompletar, NotasCompletar, ref pedidoDic, Faturamento, ObjDicStrObj(pedidos[j]["shipping"]), Notas );
                                ignoraDetalhes = true;
                                break;
                            }
                        }
                    }
                    // Without a reusable pack entry, each enabled detail is fetched from the API.
                    if (!ignoraDetalhes)
                        pedidoFaturamentoEntregaNotasCompletar(AccessToken, DadosFaturamentoCompletar, EntregaCompletar, NotasCompletar, ref pedidoDic);
                    // Storing the completed dictionary back lets later orders of the same pack
                    // reuse its billing, shipping and notes.
                    pedidos[i - 1] = pedidoDic;
                    // The second count can grow during the loop as pack siblings are appended.
                    if(Atualizacao != null)Atualizacao(new System.Tuple<int, int, int>(i + obtidos, pedidos.Count + obtidos, pedidosTotal));
                }
            }
            retornoDic["results"] = pedidos;
            // The API total is overwritten with the number of orders returned, added siblings
            // included. A page of 2 out of 10 that gains one sibling reports a total of 3.
            ObjDicStrObj(retornoDic["paging"])["total"] = pedidos.Count;
            retorno = ObjetoParaJSON(retornoDic);

            return retorno;
        }

        /// <summary>
        /// Fetches one order by id and returns its raw JSON.
        /// </summary>
        private static string pedidoObter(string AccessToken, string SaleId)
        {
            using (var cliente = MLClienteObter(AccessToken))
            {
                var url = "https://api.mercadolibre.com/orders/" + SaleId;
                string retorno = cliente.DownloadString(url);
                return retorno;
            }
        }
        /// <summary>
        /// With CompletarNao the raw pack JSON is returned at once. Otherwise, if the pack has
        /// orders, each one is fetched in full and wrapped in a search-shaped envelope. A pack
        /// without an orders key is returned raw.
        /// </summary>
        private static string pedidosPackListar(string AccessToken, string PackId, bool CompletarNao = false)
        {
            string retorno;
            var url = "https://api.mercadolibre.com/packs/" + PackId;
            using (var cliente = MLClienteObter(AccessToken))
            {
                retorno = cliente.DownloadString(url);
                if (CompletarNao)
                {
                     return retorno;
                }
            }
            
            var retornoDic = (Dictionary<string, object>)JSONParaObjeto(retorno);
            if (retornoDic.ContainsKey("orders"))
            {
                Dictionary<string, object>[] pedidosArr = ObjArrDicStrObj(retornoDic["orders"]);
                Dictionary<string, object> retornoArrDic = new System.Collections.Generic.Dictionary<string, object>();
                retornoArrDic["query"] = "";
                List<Dictionary<string, object>> resultados = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
                retornoArrDic["results"] = resultados;
                foreach (var Pedido in pedidosArr){
                    var PedidoId = Pedido["id"].ToString();
                    string pedidoCompleto = pedidoObter(AccessToken, PedidoId);
                    System.Collections.Generic.Dictionary<string, object> pedidoDic = ObjDicStrObj(JSONParaObjeto(pedidoCompleto));
                    resultados.Add(pedidoDic);
                }
                // paging is an anonymous object whose total property ObjetoParaJSON serializes.
                // Its value is the pack's order count.
                retornoArrDic["paging"] = new { total= (int)(pedidosArr.Length)};
                retorno = ObjetoParaJSON(retornoArrDic);
            }
                
            return retorno;
        }

        /// <summary>
        /// The three flags act independently. For each one, supplied data is used when given;
        /// otherwise the detail is requested from the API with AccessToken. The order dictionary is
        /// modified in place.
        /// </summary>
        private static void pedidoFaturamentoEntregaNotasCompletar(string AccessToken, bool DadosFaturamentoCompletar, bool EntregaCompletar, bool NotasCompletar, ref Dictionary<string, object> pedidoDic, Dictionary<string, object> Faturamento = null, Dictionary<string, object> Entrega = null, Dictionary<string, object>[] Notas = null){
            string PedidoId = pedidoDic["id"].ToString();
            if (DadosFaturamentoCompletar)
            {
                // Supplied billing is serialized and parsed again, so the stored value is a fresh
                // object built by the parser rather than the caller's dictionary.
                string faturamento = Faturamento != null ? ObjetoParaJSON(Faturamento) : MLWebService.MLPedidoFaturamentoObter(AccessToken,PedidoId);
                var faturamentoDic = (Dictionary<string, object>)JSONParaObjeto(faturamento);
                // The whole billing response is stored on the order, and its nested billing_info,
                // when present, also feeds the buyer below.
                pedidoDic["billing_info"] = faturamentoDic;
                if (faturamentoDic.ContainsKey("billing_info")){
                    Dictionary<string, object> paraPF = (Dictionary<string, object>)faturamentoDic["billing_info"];
                    Dictionary<string, object> billing = (Dictionary<string, object>)pedidoDic["buyer"];
                    Dictionary<string, object> docs = new System.Collections.Generic.Dictionary<string, object>();
                    if (paraPF.ContainsKey("doc_type")) docs["doc_type"] = paraPF["doc_type"];
                    if (paraPF.ContainsKey("doc_number")) docs["doc_number"] = paraPF["doc_number"];
                    // The buyer's billing_info holds only doc_type and doc_number, each copied
                    // when present.
                    billing["billing_info"] = docs;
                    if (paraPF.ContainsKey("additional_info")){
                        object[] adicionais = (object[])paraPF["additional_info"];
                        foreach (Dictionary<string, object> adicional in adicionais){
                            // Each additional_info entry becomes a buyer key named by its
                            // lowercased type. A type of CITY is stored under city, and repeated
                            // types overwrite earlier ones.
                            var chave = adicional["type"].ToString().ToLower();
                            var valor = adicional["value"];
                            billing[chave] = valor;
                        }
                    }
                }

            }
            if (EntregaCompletar)
            {
                // The order must have a shipping object. A null shipping id becomes empty, and the
                // shipment lookup is then skipped.
                string shippingId = ((Dictionary<string, object>)pedidoDic["shipping"])["id"] != null ? ((Dictionary<string, object>)pedidoDic["shipping"])["id"].ToString() : "";
                if(!string.IsNullOrWhiteSpace(shippingId)){
                    string entrega = Entrega != null ? ObjetoParaJSON(Entrega) : MLWebService.MLEntregaProcessar(AccessToken, shippingId, MLEntregaAcao.EntregaConsultar);
                    var entregaDic = (Dictionary<string, object>)JSONParaObjeto(entrega);
                    pedidoDic["shipping"] = entregaDic;
                }
            }
            if (NotasCompletar)
            {
                // Notes are replaced by whatever the parser returns, supplied as an array or
                // fetched from the API.
                string notas = Notas != null ? ObjetoParaJSON(Notas) : MLWebService.MLNotasObter(AccessToken, PedidoId);
                object notasDic = JSONParaObjeto(notas);
                pedidoDic["notes"] = notasDic;
            }
        }

        /// <summary>
        /// Obt&#233;m os dados da NFe de um pedido ou de uma entrega do Mercado Livre
        /// </summary>
        /// <param name="AccessToken">Chave de Login do Usu&#225;rio</param>
        /// <param name="PedidoId">Chave do Pedido no ML</param>
        /// <param name="EntregaId">Chave da Entrega no ML, usada quando o pedido n&#227;o &#233; informado</param>
        /// <param name="CURLSomente">Indica se deve conectar na API ou se deve retornar apenas a linha de comando CURL</param>
        /// <returns>Dados da NFe ou Linha de comando curl para a consulta</returns>
        public static string MLNFeInfoObter(string AccessToken, string PedidoId, string EntregaId = null, bool CURLSomente = false)
        {
            // The user id is looked up first because both invoice URLs are nested under the user.
            // PedidoId is preferred, and EntregaId is used only when PedidoId is null or empty.
            var usuario = usuarioObter(AccessToken);
            var usuarioId = usuario["id"];
            string url;
            if (!string.IsNullOrEmpty(PedidoId))
            {
                url = string.Format("https://api.mercadolibre.com/users/{0}/invoices/orders/{1}", usuarioId, PedidoId);
            }
            else
            {
                url = string.Format("https://api.mercadolibre.com/users/{0}/invoices/shipments/{1}", usuarioId, EntregaId);
            }   
            var retorno = uriObterPublicar(AccessToken, url, CURLSomente, "GET");
            return retorno;
        }
        /// <summary>
        /// Makes two requests with one client. The first reads the invoice metadata, and the second
        /// downloads the XML from its attributes.xml_location path appended to the API host.
        /// Codificacao affects only the second download.
        /// </summary>
        public static string MLNFeXMLObter(string AccessToken, string PedidoId, string EntregaId = null, Encoding Codificacao = null)
        {
            var usuario = usuarioObter(AccessToken);
            var usuarioId = usuario["id"];
            string url;
            if (!string.IsNullOrEmpty(PedidoId))
            {
                url = string.Format("https://api.mercadolibre.com/users/{0}/invoices/orders/{1}", usuarioId, PedidoId);
            }
            else
            {
                url = string.Format("https://api.mercadolibre.com/users/{0}/invoices/shipments/{1}", usuarioId, EntregaId);
            }
            string invoice;

            using (var cliente = MLClienteObter(AccessToken))
            {
                var tmp = cliente.DownloadString(url);
                dynamic tmp2 = JSONParaObjeto(tmp);
                var url_nfe = "https://api.mercadolibre.com" + tmp2["attributes"]["xml_location"];
                if (Codificacao != null) cliente.Encoding = Codificacao;
                invoice = cliente.DownloadString(url_nfe);
            }

            return invoice;
        }

        /// <summary>
        /// Consulting a shipment, consulting an invoice and inserting an invoice are keyed by
        /// shipment id, while an invoice update is keyed by invoice id. Any other action consults,
        /// then updates or inserts.
        /// </summary>
        public static string MLEntregaProcessar(string AccessToken, string ShipmentId, MLEntregaAcao Acao = MLEntregaAcao.NFeConsultar, string NFeConteudo = null, String InvoiceId = null)
        {
            string shipmentId = ShipmentId;
            string invoiceId = InvoiceId;
            string url = null;
            if (Acao == MLEntregaAcao.EntregaConsultar)
            {
                url = "https://api.mercadolibre.com/shipments/" + shipmentId;
            }
            else if (Acao == MLEntregaAcao.NFeConsultar || Acao == MLEntregaAcao.NFeInserir)
            {
                // Consulting and inserting use the same URL and differ only in GET versus POST.
                url = "https://api.mercadolibre.com/shipments/" + shipmentId + "/invoice_data?siteId=MLB";
            }
            else if (Acao == MLEntregaAcao.NFeAtualizar)
            {
                // Updating addresses the invoice itself, so InvoiceId must be set.
                url = "https://api.mercadolibre.com/shipment_invoice/" + invoiceId + "?siteId=MLB";
            }else
            {
                // For any other action, the existing invoice is consulted and then updated by its
                // id. An exception while consulting leads to an insert; one raised by the update
                // is passed on.
                try
                {
                    var retorno = MLEntregaProcessar(AccessToken, ShipmentId, MLEntregaAcao.NFeConsultar);
                    dynamic retornoDyn = MLWebService.JSONParaObjeto(retorno);
                    invoiceId = retornoDyn["id"].ToString();
                }catch(System.Exception){
                    return MLEntregaProcessar(AccessToken, ShipmentId, MLEntregaAcao.NFeInserir, NFeConteudo);
                }
                return MLEntregaProcessar(AccessToken, ShipmentId, MLEntregaAcao.NFeAtualizar, NFeConteudo, invoiceId);
            }
            string retornos = null;
            using (var cliente = MLClienteObter(AccessToken))
            {
                // Consult actions use GET. Insert uses POST and update uses PUT, each sending
                // NFeConteudo as an XML body.
                if (Acao == MLEntregaAcao.NFeConsultar || Acao == MLEntregaAcao.EntregaConsultar){
                    retornos = cliente.DownloadString(url);
                }else{
                    cliente.Headers.Add(HttpRequestHeader.ContentType, "application/xml");
                    try
                    {
                        retornos = cliente.UploadString(url, Acao == MLEntregaAcao.NFeAtualizar ? "PUT" : "POST", NFeConteudo);
                    }
                    catch (System.Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            
            return retornos;
        }

        /// <summary>
        /// Exchanges the refresh token using the stored app id and secret. The callback receives
        /// the resulting parameters with a null sender.
        /// </summary>
        public static void MLLoginRapido(string RefreshToken, EventHandler<Dictionary<string, string>> ParametrosRetornou)
        {
            var parametros = new Dictionary<string, string>();
            MLLoginEfetivar(_appId, _appSecret, "refresh_token", RefreshToken, ref parametros);
            if (ParametrosRetornou != null) ParametrosRetornou(null, parametros);
        }

        private static long shopeeTimeStampObter(DateTime? momento = null)
        {
            // Without a moment, local now is used. DateTimeOffset applies the local offset, so the
            // Unix seconds match the current instant.
            return new DateTimeOffset(momento != null ? (DateTime)momento : DateTime.Now).ToUnixTimeSeconds();
        }
        private static Tuple<string, long> shoppeAssinaturaTimeSpanObter(string path)
        {
            long timestamp = shopeeTimeStampObter();
            long partnerId = shopeePartnerId;
            // The base string joins partner id, path and timestamp with no separators. The
            // timestamp is returned with the signature so the URL can carry the same value.
            var tmp = string.Format("{0}{1}{2}", partnerId, path, timestamp);
            string sign = shopeeAssinaturaObter(tmp);
            return new Tuple<string, long>(sign, timestamp);
        }

        private static string shopeeAssinaturaObter(string tmp_base_string)
        {
            // The key is the partner key in UTF-8, and the result is the HMAC-SHA256 digest as 64
            // lowercase hex characters.
            byte[] tmp_bytes = Encoding.UTF8.GetBytes(tmp_base_string);
            byte[] txt2 = Encoding.UTF8.GetBytes(shopeePartnerKey);
            string encrypted = null;
            using (var hmacsha = new HMACSHA256(txt2))
            {
                var hash = hmacsha.ComputeHash(tmp_bytes);
                encrypted = String.Join("", Array.ConvertAll(hash, x => x.ToString("x2")));
            }
            return encrypted;
        }
        /// <summary>
        /// Shop-level calls also sign the access token and shop id after the timestamp. The
        /// timestamp is taken here and is not returned.
        /// </summary>
        private static string shopeeAssinaturaPadraoObter(long shopeePartnerId, string path, string access_token, string shop_id)
        {
            long timestamp = shopeeTimeStampObter();
            string sign = shopeeAssinaturaObter(string.Format("{0}{1}{2}{3}{4}", shopeePartnerId, path, timestamp, access_token, shop_id));
            return sign;
        }
        private static string shopeeUrlPadraoObter(string shopeeHost, string path, long shopeePartnerId, string access_token, string shop_id, string sign)
        {
            long timestamp = shopeeTimeStampObter();
            // The URL takes its own timestamp, and the signature is passed in as given.
            var url = string.Format("{0}{1}?partner_id={2}&timestamp={3}&access_token={4}&shop_id={5}&sign={6}", shopeeHost, path, shopeePartnerId, timestamp, access_token, shop_id, sign);
            return url;
        }
        /// <summary>
        /// Returns the authorization URL and its signature, with the signature and timestamp taken
        /// from one helper call so they match.
        /// </summary>
        private static Tuple<string, string> shopeeLoginURLObter()
        {
            string path = "/api/v2/shop/auth_partner";
            (string sign, long timestamp) = shoppeAssinaturaTimeSpanObter(path);
            var host = shopeeHost;
            var partnerId = shopeePartnerId;
            var redirect = shopeeRedirectUrl;
            var url = string.Format("{0}{1}?partner_id={2}&timestamp={3}&sign={4}&redirect={5}", host, path, partnerId, timestamp, sign, redirect);
            return new Tuple<string, string>(url, sign);

        }
        /// <summary>
        /// Shows the Shopee authorization page. After the redirect, the code is exchanged for a
        /// token, and the callback receives the token response merged with the redirect parameters.
        /// </summary>
        public static void ShopeeLoginExibir(EventHandler<Dictionary<string, string>> ParametrosRetornou)
        {
            (string url, string sign) = shopeeLoginURLObter();
            loginExibir(url, (object e, Dictionary<string, string> parametros) =>
            {
                // The login page's redirect must carry code and shop_id. If either is missing, as
                // when the user denies access, the parameters are passed on without a token request.
                if (!parametros.ContainsKey("code") || !parametros.ContainsKey("shop_id")) { if (ParametrosRetornou != null) ParametrosRetornou(e, parametros); return; }
                var code = parametros["code"];
                var shopId = parametros["shop_id"];
                // The token request is signed over its own path with a fresh timestamp.
                string path2 = "/api/v2/auth/token/get";
                (string sign2, long timestamp2) = shoppeAssinaturaTimeSpanObter(path2);
                var partnerId = shopeePartnerId;
                var urlTokenConfirmacao = string.Format("{0}{1}?partner_id={2}&timestamp={3}&sign={4}", shopeeHost, path2, partnerId, timestamp2, sign2);
                // The body is built by concatenation: shop_id and partner_id go in as bare
                // numbers, and the code goes in as a quoted string.
                var parameters = "{\"shop_id\":" + shopId + ",\"code\":\"" + code + "\",\"partner_id\": " + shopeePartnerId + "}";
                using (var cliente = new WebClient() { Encoding = Encoding.UTF8 })
                {
                    parameters = cliente.UploadString(urlTokenConfirmacao, "POST", parameters);
                }
                // Every response value is turned into a string with ToString, so nested objects
                // lose their structure.
                var resultado = ObjDicStrObj(JSONParaObjeto(parameters)).ToDictionary(a => a.Key, a => a.Value.ToString());
                // Redirect parameters are copied last, so they overwrite response keys of the same
                // name.
                parametros.ToList().ForEach(ite => resultado[ite.Key] = ite.Value);
                if (ParametrosRetornou != null) ParametrosRetornou(e, resultado);
            });

        }

    }
}
