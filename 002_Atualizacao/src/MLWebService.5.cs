/*
 * Fetches complete order records from the Ideris service in two stages. It pages through order
 * summaries with IderisPedidosResumosListar, collects their ids, and asks
 * IderisPedidos20CompletosListar for full details twenty ids at a time. Every detail object is
 * merged into one list and serialized by ObjetoParaJSON as {result: [...]}. It returns an empty
 * string when nothing was gathered. When CURLSomente is set, each batch's raw reply string is
 * wrapped instead of parsed.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Atualizacao
{
    public partial class MLWebService
    {
        public static string IderisPedidosCompletosListar(string Token, DateTime? DataInicial = null, DateTime? DataFinal = null, string Status = null, string Marketplace = null, string Carrinho = null, string Offset = null, string Limit = null, bool CURLSomente = false)
        {
            var RetornaLista = new List<Dictionary<string, object>>();
            if (string.IsNullOrWhiteSpace(Limit)) Limit = "50";

            var PedidosListaStr = "";
            var LimitNro = Convert.ToInt32(Limit);

            // Pages hold at most 50 summaries, and integer division sets the page count: Limit
            // "120" gives 2 pages of 50, and anything under 50 still makes one page.
            var LimitCount = LimitNro / 50;
            if (LimitCount == 0)
                LimitCount = 1;

            for (var i = 0; i < LimitCount; i++)
            {
                // From the second page on, Offset moves forward by 50; a blank Offset counts as 0,
                // so it becomes "50".
                if (i > 0)
                    Offset = (string.IsNullOrWhiteSpace(Offset) ? 50 : (Convert.ToInt32(Offset) + 50)).ToString();

                // Below 50 the caller's Limit is the page size, so "30" asks for 30 summaries in
                // the single page.
                PedidosListaStr = IderisPedidosResumosListar(Token, DataInicial, DataFinal, Status, Marketplace, Carrinho, Offset, ((LimitNro < 50) ? Limit : "50"));
                if (!string.IsNullOrEmpty(PedidosListaStr))
                {
                    dynamic PedidosListaStrObj = JSONParaObjeto(PedidosListaStr);
                    // A page whose reply is empty or lacks a "result" entry adds nothing, but the
                    // loop still goes on to the next page.
                    if (PedidosListaStrObj.ContainsKey("result"))
                    {
                        dynamic resultado = PedidosListaStrObj["result"];
                        if ((resultado != null) && (resultado.Length > 0))
                        {
                            List<string> s = new List<string>();
                            List<List<String>> list = new List<List<String>>();
                            for (int y = 0; y < resultado.Length; y++)
                            {

                                // Every twentieth id starts a new batch, so 45 ids become batches
                                // of 20, 20 and 5 for the detail call.
                                if (((y % 20) == 0))
                                {
                                    s = new List<string>();
                                    list.Add(s);

                                }
                                dynamic Pedido = resultado[y];
                                s.Add(Pedido["id"].ToString());

                            }

                            foreach (List<string> L in list)
                            {

                                string[] strL = L.ToArray();
                                string PedidosCompletosStr = IderisPedidos20CompletosListar(Token, strL, null, CURLSomente);
                                if (CURLSomente)
                                {
                                    var RetObj = new Dictionary<string, object>();
                                    // Keys run pedidos1, pedidos2 and so on, because the list
                                    // grows by one entry per batch.
                                    RetObj["pedidos" + (RetornaLista.Count + 1).ToString()] = new { result = PedidosCompletosStr };
                                    RetornaLista.Add(RetObj);
                                }
                                else
                                    if (!string.IsNullOrEmpty(PedidosCompletosStr))
                                {
                                    dynamic PedidosCompletosStrObj = JSONParaObjeto(PedidosCompletosStr);
                                    if (PedidosCompletosStrObj.ContainsKey("result"))
                                    {
                                        dynamic resultadopedidos20 = PedidosCompletosStrObj["result"];
                                        foreach (var Obj in resultadopedidos20)
                                        {
                                            // Each detail element must be a Dictionary<string,
                                            // object>, or the cast throws.
                                            RetornaLista.Add((Dictionary<string, object>)(Obj));
                                        }
                                    }

                                }
                            }


                        };
                    };

                };

            }

            if (RetornaLista.Count > 0)
            {
                var Objeto = new { result = RetornaLista };
                var RetornaStr = ObjetoParaJSON(Objeto);

                return RetornaStr;
            }
            else
                return "";


        }

    }
}
