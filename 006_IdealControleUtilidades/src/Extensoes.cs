/*
 * Turns any sequence of rows into a DataTable or into a list of dictionaries. ComoObjeto decides
 * the row shape once, from the sequence's static element type or else from its first row.
 * Dictionary rows are used as they are, DbDataRecord rows are read field by field, and any other
 * object is read through its public properties. Each row first becomes a name-to-value dictionary.
 * That dictionary is then placed into the table by column name, or copied into the list with
 * DBNull changed to null. Every later row is read as if it had the first row's shape.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace Ideal.Controle.Utilidades
{
    public static class Extensoes
    {
        /// <summary>
        /// Converte a lista IEnumerable em um DataTable
        /// </summary>
        public static DataTable ComoDataTable(this IEnumerable Consulta)
        {
            // The new DataTable is there only to supply its type, which selects the table branch
            // of ComoObjeto.
            return (DataTable)ComoObjeto(Consulta, new DataTable().GetType());
        }

        /// <summary>
        /// Converte a lista IEnumerable em um List<Dictionary<string,object>>
        /// </summary>
        public static List<Dictionary<string, object>> ComoListDictionary(IEnumerable Consulta)
        {
            // It has no this modifier, so unlike ComoDataTable it is called as a plain static
            // method.
            return (List<Dictionary<string, object>>)ComoObjeto(Consulta, new List<Dictionary<string, object>>().GetType());
        }

        private static object ComoObjeto(IEnumerable Consulta, Type TipoDestino)
        {
            if (Consulta == null)
                return null;

            PropertyInfo[] PropriedadesOriginais = null;
            object retorno;
            Type OrigemLinhaTipo = null;
            if (TipoDestino == typeof(DataTable))
            {
                retorno = new DataTable("dados");
                // For a typed sequence the columns are built before any row is read, so an empty
                // List<T> or array still gives a table with one column per public property.
                OrigemLinhaTipo = LinhaTipoTentarObter(Consulta);

                if (OrigemLinhaTipo != null && OrigemLinhaTipo != typeof(DbDataRecord))
                {
                    DataTable Tabela = (DataTable)retorno;
                    PropriedadesOriginais = DataTableColunasCriar(ref Tabela, OrigemLinhaTipo);
                }
            }
            else
                retorno = new List<Dictionary<string, object>>();

            bool Primeiro = true;
            // An untyped sequence with no rows gives an empty result with no columns.
            foreach (object Linha in Consulta)
            {
                // Runs once only: OrigemLinhaTipo stays null until the first row sets it, and that
                // type then governs every later row.
                if (Primeiro && OrigemLinhaTipo == null)
                {
                    Primeiro = false;

                    OrigemLinhaTipo = Linha.GetType();
                    // Columns come from the first dictionary's keys only. If the first row is
                    // {A=1, B=null} and the second {A=2, C=3}, the table has columns A (int) and B
                    // (object), and the second row becomes [2, DBNull] with C dropped.
                    if (OrigemLinhaTipo == typeof(Dictionary<string, object>) && TipoDestino == typeof(DataTable))
                    {
                        Dictionary<string, object> Linha1 = (Dictionary<string, object>)Linha;
                        DataTable Tabela = (DataTable)retorno;
                        DataTableColunasCriar(ref Tabela, Linha1);
                    }

                    else if (OrigemLinhaTipo == typeof(Dictionary<string, object>) && TipoDestino == typeof(List<Dictionary<string, object>>))
                    {
                        // A linha já está no formato de destino
                    }

                    else if (OrigemLinhaTipo == typeof(DbDataRecord) || OrigemLinhaTipo.BaseType == typeof(DbDataRecord))
                    {
                        // Subclasses of DbDataRecord are matched through BaseType. A list target
                        // needs no column setup, so columns are made here only for a table, typed
                        // from the record's field types.
                        if (TipoDestino == typeof(DataTable))
                        {
                            DataTable Tabela = (DataTable)retorno;
                            DataTableColunasCriar(ref Tabela, (DbDataRecord)Linha);
                        }
                    }

                    else
                        if (TipoDestino == typeof(DataTable))
                    {
                        DataTable t = (DataTable)retorno;
                        // The property array is kept because every later row is read through these
                        // same PropertyInfo objects.
                        PropriedadesOriginais = DataTableColunasCriar(ref t, OrigemLinhaTipo);
                    }
                    else
                        ColunasTiposListar(OrigemLinhaTipo, false, out PropriedadesOriginais);
                }

                Dictionary<string, object> OrdenadoLinha;

                // Dictionary rows are used directly, not copied; the list branch below makes a
                // copy for each row.
                if (OrigemLinhaTipo == typeof(Dictionary<string, object>))
                    OrdenadoLinha = (Dictionary<string, object>)Linha;

                else if (OrigemLinhaTipo == typeof(DbDataRecord) || OrigemLinhaTipo.BaseType == typeof(DbDataRecord))
                {
                    OrdenadoLinha = new Dictionary<string, object>();
                    DbDataRecord DataLinha = (DbDataRecord)Linha;
                    // Fields are copied by name, so if a name repeats, the last field's value is
                    // kept.
                    for (int i = 0; i < DataLinha.FieldCount; i++)
                        OrdenadoLinha[DataLinha.GetName(i)] = DataLinha[i];
                }

                else
                {
                    OrdenadoLinha = new Dictionary<string, object>();
                    foreach (PropertyInfo p in PropriedadesOriginais)
                    {
                        // Every row must be an instance of the first row's type for GetValue to
                        // accept it.
                        object val = p.GetValue(Linha);
                        OrdenadoLinha.Add(p.Name, val);
                    }
                }

                // Table rows keep DBNull for empty cells, while list rows get a new dictionary for
                // each row with DBNull changed to null.
                if (TipoDestino == typeof(DataTable))
                {
                    DataTable LinhaTabela = (DataTable)retorno;
                    Dictionary<string, object> Integra = new Dictionary<string, object>();
                    foreach (DataColumn col in LinhaTabela.Columns)
                    {
                        // A column the row lacks and a null value both become DBNull, the
                        // empty-cell value a DataTable uses. Row keys that have no column are
                        // ignored.
                        object colval = OrdenadoLinha.ContainsKey(col.ColumnName) ? OrdenadoLinha[col.ColumnName] : DBNull.Value;
                        Integra.Add(col.ColumnName, colval ?? DBNull.Value);
                    }
                    // Integra is filled in column order to match the positional array that
                    // Rows.Add expects.
                    LinhaTabela.Rows.Add(Integra.Values.ToArray());
                }
                else if (TipoDestino == typeof(List<Dictionary<string, object>>))
                    ((List<Dictionary<string, object>>)retorno).Add(OrdenadoLinha.ToDictionary(k => k.Key, v => v.Value == DBNull.Value ? null : v.Value));
            }

            return retorno;
        }

        /// <summary>
        /// Monta as colunas baseado na reflenxão das propriedades do tipo de linha
        /// </summary>
        private static PropertyInfo[] DataTableColunasCriar(ref DataTable Tabela, Type OrigemLinhaTipo)
        {
            // Nullable property types are unwrapped because DataColumn does not accept
            // Nullable<T>, so int? becomes an int column that can still hold DBNull.
            PropertyInfo[] Propriedades;
            Dictionary<string, Type> Colunas = ColunasTiposListar(OrigemLinhaTipo, true, out Propriedades);
            foreach (KeyValuePair<string, Type> Coluna in Colunas)
                Tabela.Columns.Add(Coluna.Key, Coluna.Value);

            return Propriedades;
        }

        /// <summary>
        /// Monta as colunas baseado no primeiro registro da consulta.
        /// </summary>
        private static void DataTableColunasCriar(ref DataTable Tabela, DbDataRecord Linha)
        {
            // Column names and types follow the record's GetName and GetFieldType, with the same
            // nullable unwrapping.
            for (int i = 0; i < Linha.FieldCount; i++)
                Tabela.Columns.Add(Linha.GetName(i), TipoAnulavelPrimitivar(true, Linha.GetFieldType(i)));
        }

        /// <summary>
        /// Monta as colunas baseado no primeiro registro da consulta, setando como object caso seja nula.
        /// </summary>
        private static void DataTableColunasCriar(ref DataTable Tabela, Dictionary<string, object> Linha1Valores)
        {
            foreach (string col in Linha1Valores.Keys)
            {
                // A null or DBNull first value has no type to read, so that column falls back to
                // object. GetType on a boxed value never returns a Nullable type, so the
                // unwrapping changes nothing here.
                if (!Linha1Valores[col].ENuloOuDBNull())
                    Tabela.Columns.Add(col, TipoAnulavelPrimitivar(true, Linha1Valores[col].GetType()));
                else
                    Tabela.Columns.Add(col, typeof(object));
            }
        }

        /// <summary>
        /// Retorna o tipo da linha caso a lista seja fortemente tipada
        /// </summary>
        private static Type LinhaTipoTentarObter(IEnumerable Consulta)
        {
            Type t = Consulta.GetType();

            // Strings are skipped because they are IEnumerable<char>. Dictionary sequences are
            // skipped because their columns must come from the first row's keys. Arrays report
            // their element type directly.
            if (Consulta != null && !(Consulta is string) && !(Consulta is IEnumerable<Dictionary<string, object>>))
            {
                if (t.IsArray)
                    return t.GetElementType();

                Type[] ts = t.GetInterfaces();
                // The first generic IEnumerable<> that GetInterfaces returns decides the row type.
                foreach (Type it in ts)
                    if (it.IsGenericType && it.GetGenericTypeDefinition().Equals(typeof(IEnumerable<>)))
                        return it.GetGenericArguments()[0];
            }
            return null;
        }

        /// <summary>
        /// Retorna a lista de nome da coluna e seu tipo correpondente.
        /// </summary>
        /// <param name="TiposAnulaveisPrimitivar">Converte tipos de primitivas anuláveis para seus respectivos tipos primitivos, caso contrário deixa o Nullable.</param>
        static Dictionary<string, Type> ColunasTiposListar(Type OrigemLinhaTipo, bool TiposAnulaveisPrimitivar, out PropertyInfo[] PropriedadesOriginais)
        {
            // GetProperties with no arguments lists all public properties. The same array gives
            // the columns and reads every row.
            PropriedadesOriginais = OrigemLinhaTipo.GetProperties();
            Dictionary<string, Type> r = new Dictionary<string, Type>();
            foreach (PropertyInfo p in PropriedadesOriginais)
            {
                Type type = TipoAnulavelPrimitivar(TiposAnulaveisPrimitivar, p.PropertyType);
                r.Add(p.Name, type);
            }
            return r;
        }

        /// <summary>
        /// With Primitivar, Nullable&lt;T&gt; becomes T; otherwise the type is kept. A null type
        /// falls back to object in both cases.
        /// </summary>
        static Type TipoAnulavelPrimitivar(bool Primitivar, Type ColunaTipoOriginal)
        {
            Type n = Nullable.GetUnderlyingType(ColunaTipoOriginal);
            Type r = null;
            if (Primitivar)
                r = n ?? ColunaTipoOriginal ?? typeof(object);
            else
                r = ColunaTipoOriginal ?? typeof(object);

            return r;
        }

        /// <summary>
        /// Verifica se o objeto é nulo ou é do tipo DBNull.Value.
        /// </summary>
        public static bool ENuloOuDBNull(this object Objeto)
        {
            return Objeto == null || Objeto == DBNull.Value;
        }
    }
}
