/*
 * Static helpers flatten JSON into key/value tables, supply fixed label-to-value lookup lists, and
 * load marketplace lists from a remote API. JSON text is deserialized by JavaScriptSerializer into
 * nested dictionaries and arrays. ObjetoParaDicionario then walks that structure recursively,
 * building path keys such as "root.items[0].id". DicionarioParaTabelaChaveValor copies the flat
 * result into a two-column DataTable. The lookup methods build a new dictionary on every call, so
 * callers may modify the result freely. The API methods send the URL to IderisClienteGetObter and
 * read the returned JSON through JSONParaObjeto.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Web.Script.Serialization;

namespace Atualizacao
{
        public partial class MLWebService
        {
            #region JSON e Dicionario
            /// <summary>
            /// Calls ObjetoParaDicionario without a key, so its default "root" prefixes every path.
            /// For example, {"a":[1,2]} yields the rows root.a[0]=1 and root.a[1]=2.
            /// </summary>
            public static DataTable JSONParaTabelaChaveValor(string JSON)
            {
                object Json = JSONParaObjeto(JSON);
                Dictionary<string, object> dicionario = ObjetoParaDicionario(Json);
                DataTable dados = DicionarioParaTabelaChaveValor(dicionario);
                return dados;
            }
            public static DataTable DicionarioParaTabelaChaveValor(Dictionary<string, object> dicionario)
            {
                // "Valor" is typed object so each leaf keeps its type (number, bool, DateTime,
                // string or null) instead of being converted to text.
                DataTable dados = new DataTable();
                dados.Columns.Add("Chave", typeof(string));
                dados.Columns.Add("Valor", typeof(object));
                foreach (KeyValuePair<string, object> item in dicionario)
                    dados.Rows.Add(item.Key, item.Value);
                return dados;
            }
            public static DataTable ObjetoParaTabelaChaveValor(object Objeto, string Chave = null)
            {
                // With the default null Chave, string concatenation treats the prefix as empty. A
                // top-level field "a" therefore becomes ".a" here, not "root.a".
                Dictionary<string, object> dicionario = ObjetoParaDicionario(Objeto, Chave);
                DataTable dados = DicionarioParaTabelaChaveValor(dicionario);
                return dados;
            }
            public static object JSONParaObjeto(string JSON)
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // DeserializeObject yields Dictionary<string, object> for JSON objects, object[]
                // for arrays and primitives for scalars, which are the shapes ObjetoParaDicionario
                // branches on.
                object obj = serializer.DeserializeObject(JSON);
                return obj;
            }
            public static string ObjetoParaJSON(object Objeto)
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string Json = serializer.Serialize(Objeto);
                return Json;
            }
            /// <summary>
            /// Dados is the single accumulator shared by every recursive call, and each leaf is
            /// stored under its full path. Dictionary.Add throws if a path is already present,
            /// which can happen when a prefilled Dados is passed in.
            /// </summary>
            public static Dictionary<string, object> ObjetoParaDicionario(object Objeto, string Chave = "root", Dictionary<string, object> Dados = null)
            {
                if (Dados == null)
                    Dados = new Dictionary<string, object>();

                if (Objeto is Dictionary<string, object>)
                {
                    // Each entry is passed on as a KeyValuePair so the KeyValuePair branch appends
                    // "." plus its key to the path.
                    foreach (var item in ((Dictionary<string, object>)Objeto))
                        ObjetoParaDicionario(item, Chave, Dados);
                }
                else if (Objeto is object[] || Objeto is List<object> || Objeto is List<Dictionary<string, object>>)
                {
                    // The zero-based position becomes the "[n]" suffix of the path. An empty array
                    // adds no entries at all.
                    int count = 0;
                    // The cast to dynamic lets a single loop enumerate all three accepted
                    // collection types.
                    foreach (var item in (dynamic)Objeto)
                    {
                        ObjetoParaDicionario(item, Chave + "[" + count + "]", Dados);
                        count++;
                    }
                }
                else if (Objeto is KeyValuePair<string, object>)
                {
                    KeyValuePair<string, object> Item = (KeyValuePair<string, object>)Objeto;
                    ObjetoParaDicionario(Item.Value, Chave + "." + Item.Key, Dados);
                }
                else
                {
                    // Leaves (numbers, booleans, null and strings) are stored as they are, except
                    // for strings that look like dates.
                    object val = Objeto;
                    if (Objeto is string)
                    {
                        // The pattern is not anchored, so any string containing four digits, a
                        // dash, two digits, a dash and two digits anywhere is tried as a date.
                        if (Regex.IsMatch((string)Objeto, @"\d{4}\-\d{2}\-\d{2}"))
                        {
                            DateTime dataEY;
                            // TryParse uses the current culture. If parsing fails, the original
                            // string is kept, so non-date text that matches the pattern is stored
                            // unchanged.
                            if (DateTime.TryParse((Objeto ?? "").ToString(), out dataEY))
                                val = dataEY;
                        }
                    }
                    Dados.Add(Chave, val);
                }

                return Dados;
            }
            #endregion

            #region Parametros
            /// <summary>
            /// Keys are short codes and values are display names.
            /// </summary>
            public static Dictionary<string, string> Marketplaces()
            {
                Dictionary<string, string> Marketplaces = new Dictionary<string, string>();
                Marketplaces["Shopee"] = "Shopee";
                Marketplaces["ML"] = "Mercado Livre";
                return Marketplaces;
            }
            /// <summary>
            /// Maps each display label to the order search endpoint URL for that listing type.
            /// </summary>
            public static Dictionary<string, string> MLTiposListar()
            {
                Dictionary<string, string> MLTipos = new Dictionary<string, string>();
                MLTipos["Geral"] = "https://api.mercadolibre.com/orders/search";
                MLTipos["Recente"] = "https://api.mercadolibre.com/orders/search/recent";
                MLTipos["Arquivado"] = "https://api.mercadolibre.com/orders/search/archived";
                MLTipos["Pendente"] = "https://api.mercadolibre.com/orders/search/pending";
                return MLTipos;
            }
            /// <summary>
            /// Values are API operation names rather than full URLs.
            /// </summary>
            public static Dictionary<string, string> ShopeeTiposListar()
            {
                Dictionary<string, string> MLTipos = new Dictionary<string, string>();
                MLTipos["Geral"] = "get_order_list";
                MLTipos["Envio"] = "get_shipment_list";
                MLTipos["Pendente nota"] = "get_pending_buyer_invoice_order_list";
                return MLTipos;
            }
            /// <summary>
            /// "Geral" maps to an empty string rather than a status code. The other labels map to
            /// lowercase status values.
            /// </summary>
            public static Dictionary<string, string> MLSituacoesListar()
            {
                Dictionary<string, string> MLSituacoes = new Dictionary<string, string>();
                MLSituacoes["Pago"] = "paid";
                MLSituacoes["Geral"] = "";
                MLSituacoes["Confirmado"] = "confirmed";
                MLSituacoes["Pagamento pendente"] = "payment_required";
                MLSituacoes["Pagamento em proc."] = "payment_in_process";
                MLSituacoes["Pagamento parcial"] = "partially_paid";
                MLSituacoes["Cancelado"] = "cancelled";
                MLSituacoes["Inválido"] = "invalid";
                return MLSituacoes;
            }
            /// <summary>
            /// Labels map to uppercase order status codes, with "Geral" mapped to an empty string.
            /// </summary>
            public static Dictionary<string, string> ShopeeSituacoesListar()
            {
                Dictionary<string, string> MLSituacoes = new Dictionary<string, string>();
                MLSituacoes["Geral"] = "";
                MLSituacoes["Pagamento pendente"] = "UNPAID";
                MLSituacoes["Nota pendente"] = "INVOICE_PENDING";
                MLSituacoes["Prontos para enviar"] = "READY_TO_SHIP";
                MLSituacoes["Processados"] = "PROCESSED";
                MLSituacoes["Prontos para REenviar"] = "RETRY_SHIP";
                MLSituacoes["Enviados"] = "SHIPPED";
                MLSituacoes["Recebidos pelo comprador"] = "TO_CONFIRM_RECEIVE";
                MLSituacoes["Em cancelamento"] = "IN_CANCEL";
                MLSituacoes["Cancelados"] = "CANCELLED";
                MLSituacoes["Para retornar"] = "TO_RETURN";
                MLSituacoes["Concluídos"] = "COMPLETED";
                return MLSituacoes;
            }
            /// <summary>
            /// Labels map to shipment status codes, including the "stale_" variants for late items.
            /// </summary>
            public static Dictionary<string, string> MLEnvioSituacoesListar()
            {
                Dictionary<string, string> MLEnvioSituacoes = new Dictionary<string, string>();
                MLEnvioSituacoes["Geral"] = "";
                MLEnvioSituacoes["A combinar"] = "to_be_agreed";
                MLEnvioSituacoes["Pendentes"] = "pending";
                MLEnvioSituacoes["Separando"] = "handling";
                MLEnvioSituacoes["Prontos para enviar/Etiquetas para imprimir"] = "ready_to_ship";
                MLEnvioSituacoes["Enviados/A caminho"] = "shipped";
                MLEnvioSituacoes["Entregues"] = "delivered";
                MLEnvioSituacoes["Não entregues"] = "not_delivered";
                MLEnvioSituacoes["Não verificado"] = "not_verified";
                MLEnvioSituacoes["Cancelados"] = "cancelled";
                MLEnvioSituacoes["Fechados"] = "closed";
                MLEnvioSituacoes["Com erro"] = "error";
                MLEnvioSituacoes["Ativos"] = "active";
                MLEnvioSituacoes["Não especificado"] = "not_specified";
                MLEnvioSituacoes["Prontos para enviar atrasados"] = "stale_ready_to_ship";
                MLEnvioSituacoes["Enviados com atraso"] = "stale_shipped";
                return MLEnvioSituacoes;
            }
            /// <summary>
            /// With the defaults 0, 1000 and 50, there are 21 entries: "", "50", "100", …, "1000".
            /// Only 0 becomes the empty string, and key equals value in every entry. intervalo must
            /// be positive for the loop to advance.
            /// </summary>
            public static Dictionary<string, string> QuantidadesListar(int Inicio = 0, int Fim = 1000, int intervalo = 50)
            {
                Dictionary<string, string> Quantidades = new Dictionary<string, string>();
                for (int i = Inicio; i <= Fim; i = i + intervalo)
                {
                    string valor = i == 0 ? "" : i.ToString();
                    Quantidades.Add(valor, valor);
                }
                return Quantidades;
            }
            #endregion

            #region Ideris
            public static Dictionary<string, string> IderisMarketPlacesListar(string Token)
            {
                // The list is seeded with an empty entry so the result always begins with a blank
                // option. It is returned on its own if the request yields nothing.
                Dictionary<string, string> marketPlaces = new Dictionary<string, string>() { { "", "" } };
                string urlMarketPlace = "https://api.ideris.com.br/Marketplace";
                // If the response is null or empty, the method skips parsing and returns only the
                // blank option.
                string responseMarketplace = IderisClienteGetObter(Token, urlMarketPlace, false, false);
                if (!string.IsNullOrEmpty(responseMarketplace))
                {
                    dynamic jsonMkt = JSONParaObjeto(responseMarketplace);
                    // Each element of the "result" array must have an "id" and a "descricao". Add
                    // throws if the same id appears twice, unlike the V3 variant.
                    foreach (dynamic Item in jsonMkt["result"])
                        marketPlaces.Add(Item["id"].ToString(), Item["descricao"]);
                }
                return marketPlaces;
            }
            public static Dictionary<string, string> IderisMarketPlacesListarV3(string Token, string Descricao)
            {
                Dictionary<string, string> marketPlaces = new Dictionary<string, string>() { { "", "" }};
                // Descricao is appended to the query string URL-encoded.
                string urlMarketPlace = "https://apiv3.ideris.com.br/marketplace?description=" + Uri.EscapeDataString(Descricao ?? "");
                // This call uses a different host from IderisMarketPlacesListar, and results are
                // read from "obj" instead of "result".
                string responseMarketplace = IderisClienteGetObter(Token, urlMarketPlace, false, false);
                if (!string.IsNullOrEmpty(responseMarketplace))
                {
                    dynamic jsonMkt = JSONParaObjeto(responseMarketplace);
                    foreach (dynamic Item in jsonMkt["obj"])
                    {
                        // Repeated ids are skipped, so the first description returned for an id is
                        // kept.
                        if (!marketPlaces.ContainsKey(Item["id"].ToString()))
                            marketPlaces.Add(Item["id"].ToString(), Item["descricao"]);
                    }
                }
                return marketPlaces;
            }
            #endregion

        }
}
