// Stand-in for ConexaoRemota.Negocio.Cliente, the maker's remote-connection service, which runs
// tasks (such as SQL) on client machines and is not to be had here. It holds only the members that
// AtualizacaoRemota.AtualizacaoR and Ideal.Controle.Utilidades.Sistema.SQLRemotoExecutar call:
// SQLComandoFormatar does its real work; no remote machine answers here, so
// TarefaUnitariaSincronaExecutar reports its start once and then refuses.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ConexaoRemota.Negocio
{
    public class Cliente
    {
        public class TarefaProgresso : EventArgs
        {
        }

        public class TarefaExecutada
        {
            public DataSet Resultado { get; private set; }
        }

        public Cliente(object Configuracao)
        {
        }

        public string Chave { get; set; }
        public string Senha { get; set; }

        public event EventHandler<TarefaProgresso> TarefaProgressoAlterou;

        /// <summary>
        /// Writes each @name that Parametros holds into the script as a T-SQL literal, since the remote
        /// task carries only text.
        /// </summary>
        public static string SQLComandoFormatar(string Script, Dictionary<string, object> Parametros)
        {
            if (Script == null || Parametros == null || Parametros.Count == 0)
                return Script;
            var valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var parametro in Parametros)
                valores[parametro.Key.TrimStart('@')] = parametro.Value;
            return Regex.Replace(Script, @"(?<![@\w])@(\w+)", m =>
                valores.TryGetValue(m.Groups[1].Value, out var valor) ? literalObter(valor) : m.Value);
        }

        private static string literalObter(object Valor)
        {
            switch (Valor)
            {
                case null:
                case DBNull _:
                    return "null";
                case bool b:
                    return b ? "1" : "0";
                case DateTime d:
                    return "'" + d.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
                case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    return Convert.ToString(Valor, CultureInfo.InvariantCulture);
                default:
                    return "'" + Convert.ToString(Valor, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
            }
        }

        public TarefaExecutada TarefaUnitariaSincronaExecutar(string Tipo, string Comando, int? TempoLimite,
            object Arquivos, bool Assincrono, float ProgressoIntervalo)
        {
            TarefaProgressoAlterou?.Invoke(this, new TarefaProgresso());
            throw new InvalidOperationException("Nenhuma máquina remota responde aqui (chave " + Chave + "): a tarefa "
                + Tipo + " não foi executada." + Environment.NewLine + Comando);
        }
    }
}
