/*
 * Keeps one open OleDbConnection per database key in a static dictionary, opening it on first use
 * and closing it only in RemoveConnect. Every query or command resolves its key through
 * DBConfig.GetKey and then locks that connection while it runs. Calls on one database therefore
 * run one at a time, while different databases proceed independently. GetMaxIDString builds a
 * per-name counter in the system database from ExeSQL and GetDataView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace DBLib
{
    /// <summary>
    /// 数据库访问。每个库只开一个连接，打开后一直保留，直到 RemoveConnect。
    /// 不带键的方法用系统库 sys\sys.mdb；带键的方法接受库键或目录ID（见 DBConfig.GetKey）。
    /// </summary>
    public class DataBaseUtil
    {
        private static Dictionary<string, OleDbConnection> conns = new Dictionary<string, OleDbConnection>();
        private static readonly object idlocker = new object();

        #region --- 连接 ---

        /// <summary>
        /// 系统库的连接（已打开，调用者不要关闭）
        /// </summary>
        public static OleDbConnection GetConnectSys()
        {
            return GetConnect(DBConfig.SysKey);
        }

        private static OleDbConnection GetConnect(string key)
        {
            // The dictionary lock covers both creation and Open, so two threads asking for a new
            // key get the same connection. If Open throws, nothing is stored and the next call
            // tries again.
            lock (conns)
            {
                OleDbConnection conn;
                if (!conns.TryGetValue(key, out conn))
                {
                    conn = new OleDbConnection(DBConfig.GetConnectString(key));
                    conn.Open();
                    conns.Add(key, conn);
                }
                return conn;
            }
        }

        /// <summary>
        /// 关闭并丢弃一个库的连接，之后才能删除或替换该库文件
        /// </summary>
        public static void RemoveConnect(string key)
        {
            lock (conns)
            {
                // Accepts a directory ID as well as a key, matching how the query methods resolve
                // keys. For example, "yw01rj0102" closes the ywrj connection.
                string dbkey = DBConfig.GetKey(key);
                OleDbConnection conn;
                if (conns.TryGetValue(dbkey, out conn))
                {
                    conn.Close();
                    conns.Remove(dbkey);
                }
            }
        }

        #endregion

        #region --- 查询 ---

        /// <summary>
        /// 查询系统库
        /// </summary>
        public static DataView GetDataView(string sql)
        {
            return GetDataView(DBConfig.SysKey, sql, null);
        }

        /// <summary>
        /// 查询键或目录ID所在的库
        /// </summary>
        public static DataView GetDataView(string key, string sql)
        {
            return GetDataView(key, sql, null);
        }

        internal static DataView GetDataView(string key, string sql, OleDbParameter[] parameters)
        {
            OleDbConnection conn = GetConnect(DBConfig.GetKey(key));
            DataTable dt = new DataTable();
            lock (conn)
            {
                // Filling inside the connection lock stops another thread from running a command
                // on the shared connection mid-read. The returned view wraps a new DataTable, so
                // it stays usable after the lock is released.
                new OleDbDataAdapter(CreateCommand(conn, sql, parameters)).Fill(dt);
            }
            return dt.DefaultView;
        }

        #endregion

        #region --- 执行 ---

        /// <summary>
        /// 在系统库执行，返回影响的行数
        /// </summary>
        public static int ExeSQL(string sql)
        {
            return ExeSQL(DBConfig.SysKey, sql, null);
        }

        /// <summary>
        /// 在键或目录ID所在的库执行，返回影响的行数
        /// </summary>
        public static int ExeSQL(string key, string sql)
        {
            return ExeSQL(key, sql, null);
        }

        /// <summary>
        /// 带参数执行（参数按顺序对应 SQL 中的 ? 或 @名称），返回影响的行数
        /// </summary>
        public static int ExeSQL(string key, string sql, OleDbParameter[] parameters)
        {
            OleDbConnection conn = GetConnect(DBConfig.GetKey(key));
            lock (conn)
            {
                return CreateCommand(conn, sql, parameters).ExecuteNonQuery();
            }
        }

        private static OleDbCommand CreateCommand(OleDbConnection conn, string sql, OleDbParameter[] parameters)
        {
            OleDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        #endregion

        /// <summary>
        /// 取一个新ID：按名称在系统库 MaxID 表中计数，只含数字、不超过 Int32，同一名称永不重复
        /// </summary>
        public static string GetMaxIDString(string name)
        {
            lock (idlocker)
            {
                // The first request for a name updates 0 rows and inserts the counter at 1; later
                // requests increment it. idlocker stops two callers in this process from both
                // seeing 0 rows and inserting twice.
                if (ExeSQL(DBConfig.SysKey, "update MaxID set MaxValue=MaxValue+1 where IDName=?", new OleDbParameter[] { new OleDbParameter("@IDName", name) }) == 0)
                {
                    ExeSQL(DBConfig.SysKey, "insert into MaxID(IDName,MaxValue) values(?,1)", new OleDbParameter[] { new OleDbParameter("@IDName", name) });
                }
                DataView dv = GetDataView(DBConfig.SysKey, "select MaxValue from MaxID where IDName=?", new OleDbParameter[] { new OleDbParameter("@IDName", name) });
                // The value read back is the one just written, so the third call for a name
                // returns "3".
                return dv[0]["MaxValue"].ToString();
            }
        }
    }
}
