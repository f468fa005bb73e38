/*
 * Collects full order records from a paged order listing, advancing the offset by 50 for each
 * page. For each listed entry it makes a second call by that entry's id, parses the response and
 * adds it to the collected orders. An optional callback reports progress throughout as (done,
 * expected, total) tuples.
 */
using CommonMark;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Microsoft.SqlServer.Server;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using static System.Collections.Specialized.BitVector32;
using System.Drawing.Imaging;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ToolTip;
using System.Windows;
using System.Windows.Threading;

namespace Atualizacao
{
    public partial class MLWebService
    {
        #region Marketplaces Integrados 
        /// <summary>
        /// Returns the parsed orders wrapped as JSON under "objetos", or an empty string when
        /// nothing was collected.
        /// </summary>
        public static string IderisPedidosCompletosListarV3(string Token, DateTime? DataInicial = null, DateTime? DataFinal = null, string Status = null, string Marketplace = null, string Carrinho = null, string Offset = null, string Limit = null, bool CURLSomente = false, PedidosListagemAtualizacao Atualizacao = null)
        {
            // The progress tuple is (orders done, orders expected, total reported by the listing);
            // it starts at zero before anything is requested.
            if (Atualizacao != null)
                Atualizacao(new Tuple<int, int, int>(0, 0, 0));
            List<Dictionary<string, dynamic>> Pedidos = new List<Dictionary<string, dynamic>>();
            // Missing paging values fall back to a first page of 50 from offset 0.
            if (String.IsNullOrWhiteSpace(Limit))
                Limit = "50";
            if (String.IsNullOrWhiteSpace(Offset))
                Offset = "0";
            string Temp;
            int PedidoInicial = Convert.ToInt32(Offset), PedidoFinal = Convert.ToInt32(Limit);
            // The page count uses integer division, so a remainder is dropped: Limit 120 gives 2
            // pages (at most 100 orders), while Limit 30 gives 1 page.
            int QuantasConsultas = PedidoFinal / 50;
            if (QuantasConsultas == 0)
                QuantasConsultas = 1;
            int PedidosNaConsulta = 0;
            int Offset2 = PedidoInicial;
            // Progress counts start from the offset only when no Carrinho filter is given;
            // otherwise they start at 0.
            int PedidoInicialOriginal = String.IsNullOrWhiteSpace(Carrinho) ? PedidoInicial : 0;
            for (int C = 0; C < QuantasConsultas; C += 1)
            {
                if (C > 0)
                    Offset2 = String.IsNullOrWhiteSpace(Offset) ? 50 : Offset2 + 50;
                if (Atualizacao != null)
                    Atualizacao(new Tuple<int, int, int>(0, 1, 1));
                // A limit under 50 is sent as the page size itself; otherwise pages are 50.
                Temp = IderisPedidosResumosListarV3(Token, DataInicial, DataFinal, Status, Marketplace, Carrinho, Offset2.ToString(), PedidoFinal < 50 ? Limit : "50", null, null, null);
                if (Atualizacao != null)
                    Atualizacao(new Tuple<int, int, int>(1, 1, 1));
                if (!String.IsNullOrEmpty(Temp))
                {
                    dynamic PedidosObj = JSONParaObjeto(Temp);
                    // Expected orders are the listing total minus the offset, floored at 0 and
                    // capped at the limit: total 130, offset 0, limit 100 gives 100.
                    PedidosNaConsulta = PedidosObj["total"] - PedidoInicial > 0 ? PedidosObj["total"] - PedidoInicial : 0;
                    if (PedidosNaConsulta > PedidoFinal)
                        PedidosNaConsulta = PedidoFinal;
                    if (Atualizacao != null)
                        Atualizacao(new Tuple<int, int, int>(PedidoInicialOriginal + Pedidos.Count, PedidoInicialOriginal + PedidosNaConsulta, PedidosObj["total"]));
                    if (PedidosObj.ContainsKey("obj"))
                    {
                        var PedidosLista = PedidosObj["obj"];
                        if (PedidosLista != null && PedidosLista.Length > 0)
                        {
                            for (int p = 0; p < PedidosLista.Length; p += 1)
                            {
                                var Pedido = PedidosLista[p];
                                // The "id" of each listing entry is used for a separate request
                                // for that order.
                                var pedidoSaida = JSONParaObjeto(IderisPedidoObterV3(Token, Pedido["id"].ToString()));
                                Pedidos.Add(pedidoSaida);
                                if (Atualizacao != null)
                                    Atualizacao(new Tuple<int, int, int>(PedidoInicialOriginal + Pedidos.Count, PedidoInicialOriginal + PedidosNaConsulta, PedidosObj["total"]));
                            }
                        }
                    }
                }
                else
                {
                    // An empty listing response ends paging, but orders already collected are
                    // still returned.
                    break;
                }
            }
            if (Pedidos.Count > 0)
            {
                var SaidaTotal = ObjetoParaJSON(new { objetos = Pedidos });
                return SaidaTotal;
            }
            return "";
        }
        #endregion
    }
}
