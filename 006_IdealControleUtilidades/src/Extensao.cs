/*
 * String extensions that change the line-break style only when the text uses a single style, plus
 * a lenient converter that parses with pt-BR rules and returns default(T) instead of throwing.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Ideal.Controle.Utilidades
{
    public static class Extensao
    {
        public static string TextoWindowsQuebraDefinir(this string Texto)
        {
            // Text is changed only if it has '\n' and no '\r' at all, so text with mixed breaks
            // stays as it is.
            if (Texto.Contains('\n') && !Texto.Contains('\r'))
                Texto = Texto.Replace('\n'.ToString(), Environment.NewLine);

            return Texto;
        }

        public static string TextoUnixQuebraDefinir(this string Texto)
        {
            if (Texto.Contains('\n') && Texto.Contains('\r'))
                Texto = Texto.Replace(Environment.NewLine, '\n'.ToString());

            return Texto;
        }

        /// <summary>
        /// Retorna o valor do objeto convertido no tipo informado, caso esteja nulo ou perante um erro de conversão, retorna o valor default.
        /// </summary>
        public static T ValorObter<T>(this object Objeto)
        {
            Type tipo = typeof(T);
            if (Nullable.GetUnderlyingType(tipo) != null)
                tipo = Nullable.GetUnderlyingType(tipo);

            object retorno;
            try
            {
                // pt-BR reads "1,5" as 1.5. A nullable T is converted to its underlying type, so
                // "12" as int? gives 12, while "abc" gives null through the catch.
                retorno = Convert.ChangeType(Objeto, tipo, CultureInfo.GetCultureInfo("pt-br"));
            }
            catch
            {
                retorno = default(T);
            }

            // ChangeType can return DBNull unchanged, for example when T is object, and callers
            // get null instead.
            if (retorno == DBNull.Value)
                retorno = null;

            return (T)retorno;
        }
    }
}
