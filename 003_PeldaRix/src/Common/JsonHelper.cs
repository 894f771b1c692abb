/*
 * Exposes one shared JavaScriptSerializer as extension methods that convert objects to and from
 * JSON. Also declares the shapes exchanged with the registration service. RegUtil serializes
 * RegInfo, encrypts it and writes it to disk, then reads it back the same way. JsonResult and
 * SbjFA receive service replies, so their property names must match the reply's JSON keys.
 */
using System.Web.Script.Serialization;

namespace PeldaRix.Common
{
    public static class JsonHelper
    {
        /// <summary>
        /// One instance is reused for every conversion.
        /// </summary>
        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();

        /// <summary>
        /// 序例化JSON字符串
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="t">数据对象</param>
        /// <returns>JSON格式的字符串</returns>
        public static string ToJson<T>(this T t)
        {
            return Serializer.Serialize(t);
        }

        /// <summary>
        /// 反序列化JSON字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T ToObject<T>(this string json)
        {
            // Malformed JSON throws from Deserialize. RegUtil calls this outside its try blocks,
            // so such failures reach RegUtil's callers.
            return Serializer.Deserialize<T>(json);
        }
    }


    /// <summary>
    /// Round-tripped through JSON and encryption by RegUtil. The serializer works on the public
    /// properties, so those names, not the private fields, appear in the stored JSON.
    /// GetLocalRegInfo accepts a stored instance only if MechineInfo, lowercased, is one of this
    /// machine's device IDs.
    /// </summary>
    internal class RegInfo
    {
        private string regcode;
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegCode
        {
            get { return regcode; }
            set { regcode = value; }
        }

        private int? ctype;

        /// <summary>
        /// Nullable, so a value absent from the JSON stays null instead of becoming 0.
        /// </summary>
        public int? Ctype
        {
            get { return ctype; }
            set { ctype = value; }
        }
        private System.Collections.Generic.List<string> sbjcodes;

       public System.Collections.Generic.List<string> SbjCodes
        {
            get { return sbjcodes; }
            set { sbjcodes = value; }
        }

        private int regnum;
        /// <summary>
        /// 注册数量
        /// </summary>
        public int RegNum
        {
            get { return regnum; }
            set { regnum = value; }
        }

        private string mechineinfo;

        public string MechineInfo
        {
            get { return mechineinfo; }
            set { mechineinfo = value; }
        }


        private bool isreged;

        /// <summary>
        /// 网络状态是否是注册
        /// </summary>
        public bool IsReged
        {
            get { return isreged; }
            set { isreged = value; }
        }

    }

    /// <summary>
    /// RegUtil fills code "0" and a message itself when a request fails. Otherwise every field
    /// comes from the server reply.
    /// </summary>
    public class JsonResult
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 注册类型
        /// </summary>
        public int? ctype { get; set; }
        /// <summary>
        /// 消息说明
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 综合是已经绑定的学科 有效时间 / 单科是 绑定学科有效时间 （绑定情况下的返回）
        /// </summary>
        public string BindSubject { get; set; }
        /// <summary>
        /// 注册数量 / 剩余可绑定学科数量（绑定情况下的返回）
        /// </summary>
        public int LeftSubjectCount { get; set; }
    }



    /// <summary>
    /// GetSbjSet treats code "1" as success and reads data as comma-separated KEY:VALUE pairs.
    /// </summary>
    public class SbjFA
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 消息说明
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 结果数据
        /// </summary>
        public string data { get; set; }
    }
}
