/*
 * Builds HTTP requests for a remote order, login and category API and for a municipal
 * service-invoice SOAP endpoint, then returns the responses as strings or dictionaries. The
 * order-listing methods add only the filters that are filled in to a query string and hand the GET
 * to IderisClienteGetObter. The invoice method reads the operation code from the incoming XML and
 * wraps the escaped payload in a SOAP envelope. It either posts that envelope or, when simulating,
 * uses a canned reply, and then flattens the reply's inner XML into key/value pairs. Every method
 * is static, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Atualizacao
{
    /// <summary>
    /// Classe que contém os serviços da Ideris para integração com aplicativos de terceiros
    /// </summary>
    public partial class MLWebService
    {
        #region PEDIDOS
        /// <summary>
        /// Busca os pedidos relacionados com os filtros informados. 
        /// Filtros nulos ou vazios são desconsiderados.
        /// </summary>
        /// <returns>Retorna a resposta da API</returns>
        public static string IderisPedidosResumosListar(string Token, DateTime? DataInicial = null, DateTime? DataFinal = null, String Status = null, String Marketplace = null, String Carrinho = null, String Offset = null, String Limit = null)
        {
            // The fixed arg1 parameter means each filter below can be added with "&" without
            // checking whether a "?" is already present.
            String url_ = "https://api.ideris.com.br/ListaPedido?arg1=vazio";

            // Only the date part is kept, so a start at 15:40 on some day is sent as that day at
            // T00:00:00.
            if (DataInicial.HasValue)
                url_ += "&dataInicial=" + DataInicial.Value.Date.ToString("yyyy-MM-ddTHH:mm:ss");
            // The end is set to T23:59:59 of its day so that the whole final day falls inside the
            // range.
            if (DataFinal.HasValue)
                url_ += "&dataFinal=" + DataFinal.Value.Date.ToString("yyyy-MM-dd") + "T23:59:59";
            // Filter values are added as given, without URL encoding, so they must already be safe
            // to use in a query.
            if (!String.IsNullOrEmpty(Status))
                url_ += "&status=" + Status;
            if (!String.IsNullOrEmpty(Marketplace))
                url_ += "&marketplace=" + Marketplace;
            if (!String.IsNullOrEmpty(Carrinho))
                url_ += "&codigoCarrinhoCompras=" + Carrinho;
            if (!String.IsNullOrEmpty(Offset))
                url_ += "&offset=" + Offset;
            if (!String.IsNullOrEmpty(Limit))
                url_ += "&limit=" + Limit;

            // Both flags are passed as false, and the string that comes back is returned
            // unchanged.
            var retorno = IderisClienteGetObter(Token, url_, false, false);

            return retorno;
        }

        /// <summary>
        /// Busca os pedidos relacionados com os filtros informados, na versão 3 das APIs. 
        /// Filtros nulos ou em branco são desconsiderados.
        /// </summary>
        /// <returns>Retorna a resposta da API</returns>
        public static string IderisPedidosResumosListarV3(string Token, DateTime? DataInicial = null, DateTime? DataFinal = null, String StatusId = null, String Marketplace = null, String Carrinho = null, String Offset = null, String Limit = null, string pedidoOrigem = null, string packId = null, string pedidoCodigo = null)
        {
            // Unlike the older listing, which skips only null or empty filters, this version also
            // drops filters made of spaces because it tests with IsNullOrWhiteSpace.
            String URL = "https://apiv3.ideris.com.br/order/search?arg1=vazio";

            if (DataInicial.HasValue)
                URL += "&startdate=" + DataInicial.Value.Date.ToString("yyyy-MM-ddTHH:mm:ss");
            if (DataFinal.HasValue)
                URL += "&enddate=" + DataFinal.Value.Date.ToString("yyyy-MM-dd") + "T23:59:59";
            if (!String.IsNullOrWhiteSpace(StatusId))
                URL += "&statusid=" + StatusId;
            if (!String.IsNullOrWhiteSpace(Marketplace))
                URL += "&marketplace=" + Marketplace;
            // Carrinho and packId both add an order-pack key that differs only in letter case, so
            // when both are set, both appear in the URL.
            if (!String.IsNullOrWhiteSpace(Carrinho))
                URL += "&orderPackId=" + Carrinho;
            if (!String.IsNullOrWhiteSpace(Offset))
                URL += "&offset=" + Offset;
            if (!String.IsNullOrWhiteSpace(Limit))
                URL += "&limit=" + Limit;
            if (!String.IsNullOrWhiteSpace(pedidoOrigem))
                URL += "&origin=" + pedidoOrigem;
            if (!String.IsNullOrWhiteSpace(packId))
                URL += "&orderpackid=" + packId;
            if (!String.IsNullOrWhiteSpace(pedidoCodigo))
                URL += "&ordercode=" + pedidoCodigo;

            var retorno = IderisClienteGetObter(Token, URL, false, false);

            return retorno;
        }

        #endregion

        #region NFE

        #region SALTO

        /// <summary>
        /// Expects XML that holds an EmissaoNota or CancelaNota element, and returns the raw and
        /// parsed reply as a dictionary.
        /// </summary>
        public static System.Collections.Generic.Dictionary<String, String> NFSeSaltoSPTransmitir(String Token, String XML, Boolean Simulacao = false)
        {
            XML = XML.Trim();

            XmlDocument xmlPedido = new XmlDocument();
            xmlPedido.LoadXml(XML);
            // EmissaoNota is looked for first and CancelaNota second; if neither exists, nfse
            // stays null and reading its attribute throws before anything is sent.
            XmlElement nfse = xmlPedido.GetElementsByTagName("EmissaoNota").OfType<XmlNode>().FirstOrDefault() as XmlElement;
            if (nfse == null)
                nfse = xmlPedido.GetElementsByTagName("CancelaNota").OfType<XmlNode>().FirstOrDefault() as XmlElement;

            // This value is sent as the operacao element and also decides which canned reply a
            // simulation uses.
            String Operacao = nfse.GetAttribute("Operacao");
            // Apostrophes of the payload are escaped too, so TratarTexto below leaves its text as it is.
            String XMLEscaped = new XText(XML).ToString().Replace("'", "&apos;");
            // The templates below use single-quoted attributes, and this turns them into double
            // quotes and trims the surrounding whitespace.
            Func<String, String> TratarTexto = (texto) => texto.Replace("'", "\"").Trim();
            
            String body = @"
<run xmlns='http://nfe.obaratec.com.br/' xsi:schemaLocation='http://nfe.obaratec.com.br/schema.xsd' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>
    <token xmlns=''>" + Token + @"</token>
    <xml xmlns=''>" + XMLEscaped + @"</xml>
    <operacao xmlns=''>" + Operacao + @"</operacao>
</run>
";

            // The inner run element is converted before it is embedded, and the whole envelope is
            // converted again afterwards so that the envelope's own quotes change too.
            body = @"
<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>
    <soap:Body>
        " + TratarTexto(body) + @"
    </soap:Body>
</soap:Envelope>
";
            body = TratarTexto(body);

            String url = "http://wssalto.meumunicipio.digital/WSNFESalto/WsIntegration";
            String retorno;
            // The client is created and disposed even when a simulated reply is used, and the
            // SOAPAction value carries its own quote marks.
            using (var webClient = NFSeSaltoSPClienteObter("\"http://nfe.obaratec.com.br/WsIntegration/runRequest\""))
            if (Simulacao && Operacao == "5")
            {
                // Trimming removes the leading newline so that the XML declaration comes first,
                // which LoadXml requires when it parses this text below.
                retorno = TratarTexto(@"
<?xml version='1.0' encoding='UTF-8'?><S:Envelope xmlns:S='http://schemas.xmlsoap.org/soap/envelope/'><S:Body><ns2:runResponse xmlns:ns2='http://nfe.obaratec.com.br/'><return>&lt;nfse IdBloco='3'&gt; &lt;Header Answer='RPS 3 processado com sucesso! Nota 35 gerada.'/&gt; &lt;NumeroNfse&gt;35&lt;/NumeroNfse&gt; &lt;NumeroVerificacao&gt;386DC0D17BE8E97590A3E9173977A4A7&lt;/NumeroVerificacao&gt; &lt;CodigoNfse&gt;1579695&lt;/CodigoNfse&gt;&lt;/nfse&gt;</return></ns2:runResponse></S:Body></S:Envelope>
                ");
            }
            else if (Simulacao && Operacao == "4")
            {
                retorno = TratarTexto(@"
<?xml version='1.0' encoding='UTF-8'?><S:Envelope xmlns:S='http://schemas.xmlsoap.org/soap/envelope/'><S:Body><ns2:runResponse xmlns:ns2='http://nfe.obaratec.com.br/'><return>&lt;nfse&gt; &lt;Header Answer='Nota(s) 33 Cancelada(s) com Sucesso!'/&gt;&lt;/nfse&gt;</return></ns2:runResponse></S:Body></S:Envelope>
                ");
            }
            else
                retorno = webClient.UploadString(url, "POST", body);

            Dictionary<String, String> DadosRetorno = new Dictionary<string, string>();
            // The raw SOAP text is stored before parsing so that the caller still gets it if
            // parsing fails.
            DadosRetorno["XmlSOAP"] = retorno;

            // Any failure while parsing is stored under "Erro", and the keys added before the
            // failure stay in the dictionary.
            try
            {
                // The request document is reused, and its content is replaced by the reply.
                xmlPedido.LoadXml(retorno);

                var pedido = xmlPedido.GetElementsByTagName("return").OfType<XmlNode>().FirstOrDefault() as XmlElement;
                if (pedido != null)
                {
                    // InnerText turns the escaped &lt; and &gt; back into markup, so this string
                    // holds the inner XML as text.
                    var msgReturn = pedido.InnerText;
                    // When text comes before the markup, it is cut from the first "<" to the last
                    // ">"; for "Erro: <nfse/>" the start index is 6 and the result is "<nfse/>".
                    if (!String.IsNullOrWhiteSpace(msgReturn) && !msgReturn.StartsWith("<") && msgReturn.Contains("<") && msgReturn.Contains(">"))
                    {
                        int xmlStartIndex = msgReturn.IndexOf("<");
                        int xmlEndIndex = msgReturn.LastIndexOf(">");
                        msgReturn = msgReturn.Substring(xmlStartIndex, xmlEndIndex - xmlStartIndex + 1);
                    }

                    // The inner XML is stored before LoadXml so that it is kept even if it turns
                    // out not to be valid XML.
                    DadosRetorno["Xml"] = msgReturn;
                    xmlPedido.LoadXml(msgReturn);

                    var xmlPedidoFirstChild = xmlPedido.FirstChild;
                    if (xmlPedidoFirstChild != null)
                    {
                        foreach (XmlElement no in xmlPedidoFirstChild.ChildNodes.OfType<XmlElement>())
                        {
                            // For the simulated emission reply this gives the keys Header,
                            // Header[Answer], NumeroNfse, NumeroVerificacao and CodigoNfse, with
                            // Header holding an empty string; a repeated element name overwrites
                            // the earlier value.
                            DadosRetorno[no.Name] = no.InnerText;
                            if (no.Attributes.Count > 0)
                            {
                                foreach (XmlAttribute attr in no.Attributes)
                                    DadosRetorno[no.Name + "[" + attr.Name + "]"] = attr.Value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DadosRetorno["Erro"] = ex.Message;
            }

            return DadosRetorno;
        }

        private static WebClient NFSeSaltoSPClienteObter(String SOAPAcao)
        {
            // The caller owns the returned client and must dispose it, as the using blocks above
            // do.
            WebClient cliente = new WebClient();
            cliente.Encoding = Encoding.UTF8;
            cliente.Headers.Add(HttpRequestHeader.ContentType, "text/xml; charset=utf-8");
            cliente.Headers.Add("SOAPAction", SOAPAcao);
            return cliente;
        }

        #endregion

        #endregion

        #region LOGIN

        public static String IderisLoginV3(string Token)
        {
            string url = "https://apiv3.ideris.com.br/login";
            // Wrapping the token in quotes makes the body a JSON string literal.
            string token = "\"" + Token + "\"";
            string retorno = null;

            using (var wc = IderisClienteObter(null))
            {
                try
                {
                    // UploadString without a method argument sends a POST.
                    retorno = wc.UploadString(url, token);
                }
                // A failed login gives null, not a bearer without a token.
                catch (Exception) { return null; }
            }

            // The response body is used unchanged after the "bearer " prefix.
            return "bearer " + retorno;
        }

        public static string IderisLogin(String Token)
        {
            // A null token returns null without sending a request; unlike the V3 login, errors
            // from the request are not caught here.
            if (Token == null)
                return null;

            String url = "https://api.ideris.com.br/Login";
            var loginArgs = new
            {
                arg1 = Token
            };

            // The anonymous object is serialized so that the body carries the token in an arg1
            // field.
            String body = ObjetoParaJSON(loginArgs);

            String retorno = "";
            using (WebClient client = IderisClienteObter(null))
            {
                retorno = client.UploadString(url, body);

                // An empty response is returned as "", and any other response is parsed and turned
                // back into a string.
                if (!String.IsNullOrEmpty(retorno))
                    retorno = JSONParaObjeto(retorno).ToString();
            
            }

            return retorno;
        }
        #endregion

        #region CATEGORIAS

        /// <summary>
        /// An empty response gives an empty dictionary, and ret.Add throws on a repeated id, which
        /// ends the whole listing.
        /// </summary>
        public static Dictionary<String, String> IderisCategoriaListar(String Token)
        {
            Dictionary<String, String> ret = new Dictionary<String, String>();

            String url = "https://api.ideris.com.br/Categoria";
            String result = IderisClienteGetObter(Token, url, false, false);

            if (!String.IsNullOrEmpty(result))
            {
                dynamic obj = JSONParaObjeto(result);

                foreach (dynamic categoria in obj["result"])
                {
                    dynamic id = categoria["id"];
                    dynamic desc = categoria["descricao"];

                    // The id is turned into a string for the key, while the description is stored
                    // as it comes from the parsed object.
                    ret.Add(id.ToString(), desc);
                }
            }

            return ret;
        }

        #endregion



        #region SUBCATEGORIAS

        /// <summary>
        /// Works like IderisCategoriaListar against the SubCategoria endpoint, including the
        /// exception on a repeated id.
        /// </summary>
        public static Dictionary<String, String> IderisSubCategoriaListar(String Token)
        {
            Dictionary<String, String> ret = new Dictionary<String, String>();

            String url = "https://api.ideris.com.br/SubCategoria";
            String result = IderisClienteGetObter(Token, url, false, false);

            if (!String.IsNullOrEmpty(result))
            {
                dynamic obj = JSONParaObjeto(result);

                foreach (dynamic subcategoria in obj["result"])
                {
                    dynamic id = subcategoria["id"];
                    dynamic desc = subcategoria["descricao"];

                    ret.Add(id.ToString(), desc);
                }
            }

            return ret;
        }

        #endregion
    }
}
