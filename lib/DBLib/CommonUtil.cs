/*
 * Maps two-letter subject codes to Chinese subject names and tells which subjects are split by
 * textbook version. Both lookups lower-case their input first, so "YW" and "yw" match alike.
 */
using System;
using System.Collections.Generic;

namespace DBLib
{
    /// <summary>
    /// 学科代码
    /// </summary>
    public class CommonUtil
    {
        /// <summary>
        /// Codes "kx" and "js" have names here but are absent from tbsbjs, so IsTBSbj returns false
        /// for them.
        /// </summary>
        private static Dictionary<string, string> sbjnames = new Dictionary<string, string>
        {
            { "yw", "语文" }, { "sx", "数学" }, { "yy", "英语" }, { "wl", "物理" }, { "hx", "化学" }, { "ls", "历史" },
            { "dl", "地理" }, { "sw", "生物" }, { "kx", "科学" }, { "zz", "政治" }, { "js", "技术" }
        };

        /// <summary>
        /// 有教材版本（同步，板块 "01" 下按版本分）的学科
        /// </summary>
        private static List<string> tbsbjs = new List<string> { "yw", "sx", "yy", "wl", "hx", "ls", "dl", "sw", "zz" };

        /// <summary>
        /// 学科名称，未知代码为空串
        /// </summary>
        public static string GetSbjNameByCode(string code)
        {
            string name;
            return sbjnames.TryGetValue(code.ToLower(), out name) ? name : "";
        }

        /// <summary>
        /// 是否同步学科
        /// </summary>
        public static bool IsTBSbj(string sbj)
        {
            // A null sbj throws at ToLower instead of returning false.
            return tbsbjs.Contains(sbj.ToLower());
        }
    }
}
