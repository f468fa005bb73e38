/*
 * Sends a question to the Gemini generateContent REST endpoint and turns answers into a styled
 * HTML page. The private perguntar builds the JSON request from the question, the system
 * instruction and the response MIME type, posts it with a UTF-8 WebClient and returns the raw
 * JSON. The public Perguntar parses that JSON through MLWebService and walks candidates, content
 * and parts down to one text. RespostaHTMLFormatar is independent of these calls: it converts
 * Markdown to HTML and wraps it in a dark page whose colours come from Estilo.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;

namespace Atualizacao
{
    public class Gemini
    {
        public static string RespostaHTMLFormatar(string Resposta)
        {
            // CommonMark turns the Markdown answer into HTML for the page body. Braces in the
            // template are doubled because it is an interpolated string, and the Estilo colours
            // are read on each call.
            var respostaFormatada = CommonMark.CommonMarkConverter.Convert(Resposta);
            string content = $@"
<!DOCTYPE html>
<html lang='pt-BR'>
<head>
    <meta charset=""UTF-8"">
    <title>Garvetra Genius</title>
    <style>
        body {{
            font-size: 11pt;
            font-family: Tahoma;
            background-color: {ColorTranslator.ToHtml(Estilo.CaixaEscuraFundoCor)};
            color: #fff;
        }}

        h1, h2, h3 {{
            color: {ColorTranslator.ToHtml(Estilo.TextoCor)};
        }}

        a {{
            color: {ColorTranslator.ToHtml(Estilo.LinkCor)};
        }}

        #rodape {{
            color: {ColorTranslator.ToHtml(Estilo.TextoCorNitido)};
        }}
    </style>
    <link rel=""stylesheet""
      href=""https://cdnjs.cloudflare.com/ajax/libs/highlight.js/11.7.0/styles/atom-one-dark.min.css"">
    <script src=""https://cdnjs.cloudflare.com/ajax/libs/highlight.js/11.7.0/highlight.min.js""></script>
</head>
<body>
    {respostaFormatada}
    <hr />
    <p id='rodape'>
        <img src='https://www.garvetra.example/images/garvetra_icone2.svg' alt='Logo da Garvetra' width='24' height='24' style='vertical-align: middle; margin-right: 4px;'>
        Powered by Garvetra IA Technology
    </p>
    
     <script>hljs.highlightAll();</script>
</body>
</html>
";
            return content;
        }

        /// <summary>
        /// Returns the text of the first part of the first candidate. Returns null when either list
        /// is empty or missing, as in an answer the service blocked.
        /// </summary>
        public static string Perguntar(string Pergunta, string Instrucoes = "", string RespostaMimeType = "text/plain")
        {
            var content = perguntar(Pergunta, Instrucoes, RespostaMimeType, "YOUR_GEMINI_API_KEY");

            // Each level is checked for its key, so a missing level returns null instead of
            // throwing.
            var pk = MLWebService.ObjDicStrObj(MLWebService.JSONParaObjeto(content));
            if (!pk.ContainsKey("candidates")) return null;
            var candidates = MLWebService.ObjArrDicStrObj(pk["candidates"]);

            if (candidates.Length > 0)
            {
                var candidato = MLWebService.ObjDicStrObj(candidates[0]);
                if (!candidato.ContainsKey("content")) return null;

                var contentJSON = MLWebService.ObjDicStrObj(candidato["content"]);
                if (!contentJSON.ContainsKey("parts")) return null;

                var parts = MLWebService.ObjArrDicStrObj(contentJSON["parts"]);

                if (parts.Length > 0)
                {
                    var part = MLWebService.ObjDicStrObj(parts[0]);

                    // Unlike the levels above, the "text" key is not checked: a part without it
                    // throws KeyNotFoundException, and a value that is not a string throws
                    // InvalidCastException.
                    var resposta = (string)part["text"];

                    return resposta;
                }
            }

            return null;
        }

        /// <summary>
        /// Faz uma pergunta para a IA do Gemini/Bard (Google) usando a versão gemini-1.5-flash
        /// </summary>
        /// <returns>Resposta em JSON</returns>
        static string perguntar(string Pergunta = "Explique como a IA funciona", string Instrucoes = "", string RespostaMimeType = "text/plain", string GEMINI_API_KEY = "YOUR_GEMINI_API_KEY")
        {
            // The model name is fixed, and the key goes in the query string of the URL rather than
            // in a header.
            var model = "gemini-1.5-flash";

            var GEMINI_API_URL = $"https://generativelanguage.googleapis.com/v1beta/models/{model}:generateContent?key={GEMINI_API_KEY}";

            using (var cliente = clienteObter())
            {
                // Each value comes from MLWebService.ObjetoParaJSON and is placed without
                // surrounding quotes, so that call must return a complete JSON value. The
                // generation settings are fixed for every request.
                var content = $@"
{{
  ""contents"": [
    {{
      ""role"": ""user"",
      ""parts"": [
        {{ 
          ""text"": {MLWebService.ObjetoParaJSON(Pergunta)} 
        }}
      ]
    }}
  ],
  ""systemInstruction"": {{
    ""role"": ""user"",
    ""parts"": [
      {{
        ""text"": {MLWebService.ObjetoParaJSON(Instrucoes)}
      }}
    ]
  }},
  ""generationConfig"": {{
    ""temperature"": 1,
    ""topK"": 40,
    ""topP"": 0.95,
    ""maxOutputTokens"": 8192,
    ""responseMimeType"": {MLWebService.ObjetoParaJSON(RespostaMimeType)}
  }}
}}
";

                // UploadString sends a POST and returns the response body. An HTTP error status
                // throws WebException instead of returning the error JSON.
                var response = cliente.UploadString(GEMINI_API_URL, content);
                return response;
            }
        }

        /// <summary>
        /// UTF-8 is set so that accented text in the request and the response is encoded and
        /// decoded correctly.
        /// </summary>
        static WebClient clienteObter()
        {
            var cliente = new WebClient();
            cliente.Encoding = Encoding.UTF8;
            cliente.Headers.Add("Content-Type", "application/json");
            return cliente;
        }
    }
}
