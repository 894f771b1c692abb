using System;
using System.IO;

namespace DBLib
{
    /// <summary>
    /// 数据库位置：程序目录下 sys\&lt;键&gt;.mdb。系统库的键是 "sys"，每个已安装的学科版本一个库，
    /// 键为学科代码加版本代码（小写），如 "ywrj"；综合盘（版本代码为空）的键就是学科代码，如 "yw"。
    /// </summary>
    public class DBConfig
    {
        private const string pwd = "<db-password>";

        /// <summary>
        /// 系统库的键
        /// </summary>
        internal const string SysKey = "sys";

        /// <summary>
        /// 程序目录下的 sys 文件夹
        /// </summary>
        internal static string SysPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys"); }
        }

        /// <summary>
        /// 由目录ID取所在库的键。目录ID每级两位：学科 "yw"、板块 "yw01"~"yw04"，
        /// 板块 "01" 的下一级是版本（"yw01rj"），所以 "yw01rj0102" 得 "ywrj"；
        /// 其余板块属于综合盘，"yw020301" 得 "yw"。第3、4位不是数字的值本身就是键（如 "ywrj"、"sys"）。
        /// </summary>
        public static string GetKey(string id)
        {
            string key = id.ToLower();
            if (key.Length >= 4 && char.IsDigit(key[2]) && char.IsDigit(key[3]))
            {
                key = key.Substring(0, 2) + (key.Substring(2, 2) == "01" && key.Length >= 6 ? key.Substring(4, 2) : "");
            }
            return key;
        }

        /// <summary>
        /// 键对应的库文件
        /// </summary>
        internal static string GetDBFile(string key)
        {
            return Path.Combine(SysPath, key + ".mdb");
        }

        internal static string GetConnectString(string key)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + GetDBFile(key) + ";Jet OLEDB:Database Password=" + pwd + ";";
        }
    }
}
