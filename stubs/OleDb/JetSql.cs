// Stand-in for the Jet OLE DB provider (System.Data.OleDb): turns Jet SQL into SQL that SQLite runs, through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Translates the Jet SQL the code sends, outside quoted literals and [names]:
    /// every ? and @name becomes @p0, @p1… in order; now and now() the local date-time;
    /// "select top n" a "limit n" at the end of that select; left, right, len, clng, rnd and
    /// IsNull the functions below. iif and [brackets] SQLite takes as they are.
    /// </summary>
    internal static class JetSql
    {
        private static readonly Dictionary<string, string> functions = new Dictionary<string, string>
        {
            { "left", "jet_left" },
            { "right", "jet_right" },
            { "len", "length" },
            { "clng", "jet_clng" },
            { "rnd", "jet_rnd" },
            { "isnull", "jet_isnull" }
        };

        public static string Translate(string sql, out int parameterCount)
        {
            StringBuilder sb = new StringBuilder();
            // Pending "limit n" of each select top n, with the bracket depth of that select.
            Stack<KeyValuePair<int, string>> tops = new Stack<KeyValuePair<int, string>>();
            int depth = 0;
            string lastWord = "";
            parameterCount = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    // A doubled quote inside a literal is copied as two literals side by side.
                    int j = sql.IndexOf(c == '[' ? ']' : c, i + 1);
                    j = j < 0 ? sql.Length : j + 1;
                    sb.Append(sql, i, j - i);
                    i = j;
                    lastWord = "";
                }
                else if (c == '?' || c == '@')
                {
                    i++;
                    while (c == '@' && i < sql.Length && IsWordChar(sql[i]))
                    {
                        i++;
                    }
                    sb.Append("@p" + parameterCount++);
                    lastWord = "";
                }
                else if (c == ')' || (c == ';' && depth == 0))
                {
                    while (tops.Count > 0 && tops.Peek().Key == depth)
                    {
                        sb.Append(" limit " + tops.Pop().Value);
                    }
                    if (c == ')')
                    {
                        depth--;
                    }
                    sb.Append(c);
                    i++;
                    lastWord = "";
                }
                else if (IsWordChar(c))
                {
                    int j = i;
                    while (j < sql.Length && IsWordChar(sql[j]))
                    {
                        j++;
                    }
                    string word = sql.Substring(i, j - i);
                    string lower = word.ToLowerInvariant();
                    int k = SkipSpace(sql, j);
                    bool call = k < sql.Length && sql[k] == '(' && (i == 0 || sql[i - 1] != '.');
                    int m = k;
                    while (m < sql.Length && char.IsDigit(sql[m]))
                    {
                        m++;
                    }
                    string name;
                    // Jet's TOP n also returns the rows tied with the last one on the ORDER BY,
                    // and it accepts TOP n PERCENT, which this translation does not recognise;
                    // LIMIT stops at exactly n rows.
                    if (lower == "top" && (lastWord == "select" || lastWord == "distinct") && m > k)
                    {
                        tops.Push(new KeyValuePair<int, string>(depth, sql.Substring(k, m - k)));
                        i = m;
                        continue;
                    }
                    if (lower == "now" && (i == 0 || sql[i - 1] != '.'))
                    {
                        int close = SkipSpace(sql, k + 1);
                        sb.Append("datetime('now','localtime')");
                        i = call && close < sql.Length && sql[close] == ')' ? close + 1 : j;
                        lastWord = "";
                        continue;
                    }
                    sb.Append(call && functions.TryGetValue(lower, out name) ? name : word);
                    i = j;
                    lastWord = lower;
                }
                else
                {
                    if (c == '(')
                    {
                        depth++;
                    }
                    if (!char.IsWhiteSpace(c))
                    {
                        lastWord = "";
                    }
                    sb.Append(c);
                    i++;
                }
            }
            while (tops.Count > 0)
            {
                sb.Append(" limit " + tops.Pop().Value);
            }
            return sb.ToString();
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        private static int SkipSpace(string s, int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i]))
            {
                i++;
            }
            return i;
        }
    }

    /// <summary>
    /// The Jet (VBA) functions of the code's SQL, registered with SQLite.
    /// </summary>
    internal static class JetFunctions
    {
        internal static readonly Random random = new Random();

        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(JetLeft));
            SqliteFunction.RegisterFunction(typeof(JetRight));
            SqliteFunction.RegisterFunction(typeof(JetCLng));
            SqliteFunction.RegisterFunction(typeof(JetRnd));
            SqliteFunction.RegisterFunction(typeof(JetIsNull));
        }

        internal static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    [SqliteFunction(Name = "jet_left", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class JetLeft : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull)
            {
                return null;
            }
            string s = JetFunctions.Text(args[0]);
            return s.Substring(0, Math.Min(s.Length, Convert.ToInt32(args[1])));
        }
    }

    [SqliteFunction(Name = "jet_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class JetRight : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull)
            {
                return null;
            }
            string s = JetFunctions.Text(args[0]);
            return s.Substring(s.Length - Math.Min(s.Length, Convert.ToInt32(args[1])));
        }
    }

    /// <summary>CLng: rounds half to even; text must be a number.</summary>
    [SqliteFunction(Name = "jet_clng", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCLng : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull)
            {
                return null;
            }
            // A value outside the Int32 range comes back as a 64-bit long, whereas CLng in Jet
            // raises an overflow error because its Long is 32 bits.
            return (long)Math.Round(Convert.ToDouble(args[0], CultureInfo.InvariantCulture), MidpointRounding.ToEven);
        }
    }

    /// <summary>Rnd: a new random number in [0, 1) for each call.</summary>
    [SqliteFunction(Name = "jet_rnd", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class JetRnd : SqliteFunction
    {
        /// <summary>
        /// The argument is ignored, whereas in VBA a negative argument reseeds and repeats the same
        /// number and zero returns the last number again; Jet also evaluates Rnd() only once per
        /// query when its argument names no field.
        /// </summary>
        public override object Invoke(object[] args)
        {
            lock (JetFunctions.random)
            {
                return JetFunctions.random.NextDouble();
            }
        }
    }

    [SqliteFunction(Name = "jet_isnull", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetIsNull : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // Jet's IsNull gives True as -1, whereas this returns 1.
            return args[0] is DBNull ? 1 : 0;
        }
    }
}
