// Stand-in for the Jet OLE DB provider (System.Data.OleDb): parameters handed on to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        VarChar = 200
    }

    /// <summary>
    /// A parameter. Only its place in the collection matters to Jet; the name and type are not used.
    /// </summary>
    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
        {
            ParameterName = name;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            list.Add(value);
            return value;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return Add(new OleDbParameter(parameterName, oleDbType));
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public void AddRange(OleDbParameter[] values)
        {
            list.AddRange(values);
        }

        public void Clear()
        {
            list.Clear();
        }
    }
}
