using System;
using System.Text;

namespace DBLib
{
    /// <summary>
    /// 学科盘公用值
    /// </summary>
    public class SbjUtil
    {
        /// <summary>
        /// 提示框标题
        /// </summary>
        public static string Message_Caption = "系统提示";

        /// <summary>
        /// 学科盘中文本文件的编码（GBK）
        /// </summary>
        public static Encoding EncodeLocal = Encoding.GetEncoding(936);
    }
}
