/*
 * String-to-int conversion that never throws: null, non-numeric or out-of-range text all yield 0.
 */
namespace Lib.Utils
{
    /// <summary>
    /// 类型转换扩展
    /// </summary>
    public static class ExtensionHelper
    {
        /// <summary>
        /// 字符串转整数，转换失败返回0
        /// </summary>
        public static int ToInt(this string s)
        {
            int i;
            int.TryParse(s, out i);
            return i;
        }
    }
}
