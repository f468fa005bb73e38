/*
 * Main calls library members one after another, printing each result. It first creates a throwaway
 * user and reads it back to get its id. The environment, item, assistance record and final
 * deletion all depend on that id, so the user is deleted only after every call that needs it. It
 * then exports a one-row report to a temporary PDF, formats Markdown and round-trips JSON. Last,
 * it runs a remote script whose exception is caught and printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Atualizacao;
using AtualizacaoRemota;
using Ideal.Controle.Negocio;
using Ideal.NET.Relatorio;

/// <summary>
/// Calls once each library member that no screen reaches, on input it makes, and prints what comes back.
/// </summary>
static class Exemplo
{
    static void Main()
    {
        // Fourteen digits with second precision make the login, room name and file name new on
        // each run, unless two runs start within the same second.
        var sufixo = DateTime.Now.ToString("yyyyMMddHHmmss");

        // 005: user administration
        new Usuarios().Salvar(null, "exemplo" + sufixo, "exemplo@exemplo.example", false, false, false, false, null, 1, "Suporte", "senha", false, "1155550100", null, null);
        // Reads the user back with the same name and password strings just passed to Salvar;
        // idUsuario comes only from this row.
        var usuario = new Usuarios().Obter("exemplo" + sufixo, "senha", "exemplo");
        int idUsuario = (int)usuario["idUsuario"];
        Console.WriteLine("Usuário salvo: " + idUsuario + " " + usuario["nmUsuario"] + " <" + usuario["deEMail"] + ">");
        Console.WriteLine("Usuários listados: " + new Usuarios().Listar().Rows.Count);

        // 005: environment and its items
        int idAmbiente;
        // The using block disposes the bitmap once Salvar returns; the returned id feeds the item
        // save and the item listing.
        using (var planta = new Bitmap(80, 60))
            idAmbiente = new Ambientes().Salvar(idUsuario, "Sala " + sufixo, planta);
        using (var mesa = new Bitmap(8, 8))
            new AmbienteItens().Salvar(null, idAmbiente, idUsuario, mesa, 10, 20);
        // Looked up by the user's id rather than by idAmbiente; the printed planta size comes from
        // the stored image.
        var ambiente = new Ambientes().Obter(idUsuario);
        Console.WriteLine("Ambiente: " + ambiente["idAmbiente"] + " " + ambiente["nmAmbiente"] + ", planta " + ((Image)ambiente["imgAmbiente"]).Size);
        foreach (var item in new AmbienteItens().Listar(idAmbiente))
            Console.WriteLine("  item " + item["idItem"] + " em (" + item["nuXPosicao"] + ", " + item["nuYPosicao"] + ")");

        // 005: hierarchy, requests, assistance records, general message, agenda
        foreach (var no in new UsuarioHierarquias().Listar(1, true, true, true, true, 1))
            Console.WriteLine("Hierarquia: " + no["codigo"] + " <- " + (no["codigoPai"] ?? "(raiz)") + " " + no["descricao"]);
        Console.WriteLine("Requisições do usuário: " + new Requisicoes().Listar(idUsuario).Count);
        new Mensagens().AssistenciaSalvar(idUsuario, 1, null, null, "tela");
        var assistencia = new Mensagens().AssistenciaListar(idUsuario, Quantidade: 1).Rows[0];
        Console.WriteLine("Assistência: " + assistencia["idAssistencia"] + " " + assistencia["deComando"] + " em " + assistencia["dhAssistencia"]);
        Console.WriteLine("Mensagem geral: " + new Mensagens().MensagemGeralObter());
        new Mensagens().MensagemGeralSalvar("Exemplo de " + sufixo);
        Console.WriteLine("Mensagem geral salva: " + new Mensagens().MensagemGeralObter());
        Console.WriteLine("Agenda de hoje: " + new Usuarios().AgendaListar(DateTime.Today).Rows.Count + " atividade(s)");
        new Usuarios().Excluir(idUsuario);
        // Prints True when Obter finds no row for the deleted id.
        Console.WriteLine("Usuário excluído: " + (new Usuarios().Obter(idUsuario) == null));

        // 007: a report exported to a file
        var dados = new DataTable();
        dados.Columns.Add("Produto", typeof(string));
        dados.Columns.Add("Valor", typeof(decimal));
        dados.Rows.Add("Licença", 100m);
        var arquivo = Path.Combine(Path.GetTempPath(), "exemplo-" + sufixo + ".pdf");
        // A single pair with a null name carries the data table, as in Sistema.ImpressaoAbrir; the
        // titulo value goes in through Parametros.
        new Relatorio().ArquivoExportar(arquivo, new[] { new KeyValuePair<string, IEnumerable>(null, new[] { dados }) }, Parametros: new Dictionary<string, object> { { "titulo", "Exemplo" } });
        Console.WriteLine("Relatório gravado: " + arquivo + " (" + new FileInfo(arquivo).Length + " bytes)");

        // 002: Gemini's answer formatting and the JSON helpers
        var html = Gemini.RespostaHTMLFormatar("**Resposta** em *Markdown*");
        // Cuts from the first <p> through the end of the first </p>; for "<p>x</p>", the start is
        // 0 and the length is 4 - 0 + 4 = 8, the whole tag.
        Console.WriteLine("Gemini: " + html.Substring(html.IndexOf("<p>"), html.IndexOf("</p>") - html.IndexOf("<p>") + 4));
        var json = MLWebService.ObjetoParaJSON(new Dictionary<string, object> { { "id", 7 }, { "itens", new[] { "a", "b" } } });
        var objeto = MLWebService.ObjDicStrObj(MLWebService.JSONParaObjeto(json));
        Console.WriteLine("JSON: " + json + " -> id " + objeto["id"] + ", " + ((object[])objeto["itens"]).Length + " itens");

        // 001: the remote updater's connection text and a script run through the remote connection
        Console.WriteLine("Conexão: " + AtualizacaoR.ScriptConexaoTextoObter("win", "servidor", "banco"));
        // The remote call may throw, so its message is printed and Main still ends normally.
        try
        {
            // Passed by ref, so the callee may replace this list as well as fill it.
            var resultados = new List<DataTable>();
            AtualizacaoR.ScriptExecutar("rem", "chave", "banco", ref resultados, "select @x", new Dictionary<string, object> { { "x", "it's" } });
        }
        catch (Exception ex)
        {
            Console.WriteLine("Script remoto: " + ex.Message);
        }
    }
}
