/*
 * Reads the Marca, Departamento, Ncm and ProdutoOrigem endpoints of the Ideris API and turns each
 * into a dictionary from id to descricao. Each method passes the token and URL to
 * IderisClienteGetObter, parses the returned text with JSONParaObjeto and walks its "result"
 * array. A null or empty response gives an empty dictionary rather than an error. Only the Ncm
 * listing pages through results; the others make one request.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace Atualizacao
{
public partial class MLWebService
{
	public static global::System.Collections.Generic.Dictionary<string, string> IderisMarcaListar(string Token)
	{
		global::System.Collections.Generic.Dictionary<string, string> dictionary = new global::System.Collections.Generic.Dictionary<string, string>();
		string text = "https://api.ideris.com.br/Marca";
		string text2 = MLWebService.IderisClienteGetObter(Token, text, false, false);
		// The "result" array is only read when text came back, so a failed call returns the empty
		// dictionary.
		bool flag = !string.IsNullOrEmpty(text2);
		if (flag)
		{
			dynamic dynamic = MLWebService.JSONParaObjeto(text2);
			dynamic dynamic2 = dynamic["result"];
			foreach (dynamic dynamic3 in dynamic2)
			{
				dynamic dynamic4 = dynamic3["id"];
				dynamic dynamic5 = dynamic3["descricao"];
				// The id is stored in its string form, and Add throws if the same id appears
				// twice.
				dictionary.Add(dynamic4.ToString(), dynamic5);
			}
		}
		return dictionary;
	}

	public static global::System.Collections.Generic.Dictionary<string, string> IderisDepartamentoListar(string Token)
	{
		global::System.Collections.Generic.Dictionary<string, string> dictionary = new global::System.Collections.Generic.Dictionary<string, string>();
		string text = "https://api.ideris.com.br/Departamento";
		string text2 = MLWebService.IderisClienteGetObter(Token, text, false, false);
		bool flag = !string.IsNullOrEmpty(text2);
		if (flag)
		{
			dynamic dynamic = MLWebService.JSONParaObjeto(text2);
			dynamic dynamic2 = dynamic["result"];
			foreach (dynamic dynamic3 in dynamic2)
			{
				dynamic dynamic4 = dynamic3["id"];
				dynamic dynamic5 = dynamic3["descricao"];
				dictionary.Add(dynamic4.ToString(), dynamic5);
			}
		}
		return dictionary;
	}

	public static global::System.Collections.Generic.Dictionary<int, string> IderisNCMListar(string Token)
	{
		global::System.Collections.Generic.Dictionary<int, string> dictionary = new global::System.Collections.Generic.Dictionary<int, string>();
		// string.Format fills {0} with num, so the offsets requested are 0, 50 and 100.
		string text = "https://api.ideris.com.br/Ncm?Offset={0}";
		int num = 0;
		for (;;)
		{
			string text2 = string.Format(text, num);
			string text3 = MLWebService.IderisClienteGetObter(Token, text2, false, false);
			bool flag = !string.IsNullOrEmpty(text3);
			if (flag)
			{
				dynamic dynamic = MLWebService.JSONParaObjeto(text3);
				dynamic dynamic2 = dynamic["result"];
				foreach (dynamic dynamic3 in dynamic2)
				{
					dynamic dynamic4 = dynamic3["id"];
					dynamic dynamic5 = dynamic3["descricao"];
					// Unlike the other listings, the id is not turned into a string, so it must
					// convert to int at runtime.
					dictionary.Add(dynamic4, dynamic5);
				}
			}
			num += 50;
			bool flag2 = string.IsNullOrEmpty(text3);
			// Example: after the offset 100 page, num becomes 150, which is over 100, so at most
			// three pages are read even if more exist.
			bool flag3 = flag2 || num > 100;
			bool flag4 = flag3;
			if (flag4)
			{
				break;
			}
		}
		return dictionary;
	}

	public static global::System.Collections.Generic.Dictionary<string, string> IderisProdutoOrigemListar(string Token)
	{
		global::System.Collections.Generic.Dictionary<string, string> dictionary = new global::System.Collections.Generic.Dictionary<string, string>();
		string text = "https://api.ideris.com.br/ProdutoOrigem";
		string text2 = MLWebService.IderisClienteGetObter(Token, text, false, false);
		bool flag = !string.IsNullOrEmpty(text2);
		if (flag)
		{
			dynamic dynamic = MLWebService.JSONParaObjeto(text2);
			dynamic dynamic2 = dynamic["result"];
			foreach (dynamic dynamic3 in dynamic2)
			{
				dynamic dynamic4 = dynamic3["id"];
				dynamic dynamic5 = dynamic3["descricao"];
				// Same id-to-string keying as Marca and Departamento, with the same duplicate
				// rule.
				dictionary.Add(dynamic4.ToString(), dynamic5);
			}
		}
		return dictionary;
	}
}
}
