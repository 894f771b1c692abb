/*
 * Client for a registration service: activation, deactivation, status checks, subject binding,
 * subject settings and recharge, plus a local encrypted cache of registration info. Each request
 * builds a form string and passes it through FormatParams. FormatParams lowercases and sorts the
 * pairs, adds a timestamp, and appends an HMAC-SHA1 signature keyed with the product code plus the
 * serial. The request is then POSTed with a U_ID header carrying that same key string. The base
 * URL is read from the RegURL node of UpdateList.xml beside the executable. The cache lives in
 * sys/UINFO.DATA as ECUtil-encrypted JSON and is accepted only on the machine whose ID it holds.
 */
using DBLib;
using LogLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PeldaRix.Common
{
    class RegUtil
    {

        internal const string PICode = "sxtgz";

        /// <summary>
        /// 本地缓存
        /// </summary>
        private static RegInfo localreginfo = null;

        public const string UpdateListXmlFile = "UpdateList.xml";
        /// <summary>
        /// 读取本地注册信息
        /// </summary>
        /// <returns></returns>
        internal static RegInfo GetLocalRegInfo()
        {
            if (localreginfo != null)
            {
                return localreginfo;
            }
            RegInfo reginfo = new RegInfo() ;
            string infopath = System.IO.Path.Combine(Application.StartupPath, "sys", "UINFO.DATA");
            if (System.IO.File.Exists(infopath))
            {
                using (System.IO.StreamReader strreader = new System.IO.StreamReader(infopath, Encoding.UTF8))
                {
                    RegInfo temp = ECUtil.GetDEncrypt(strreader.ReadToEnd()).ToObject<RegInfo>();
                    //判断是否与当前设备一致 
                    if (temp != null
                        && !string.IsNullOrEmpty(temp.MechineInfo) 
                        && ECUtil.GetDeviceIDS().Contains(temp.MechineInfo.ToLower()))
                    {
                        localreginfo = temp;
                        reginfo = temp;
                    }
                }
            }
            else
            {
                return null;
            }
            return reginfo;
        }

        /// <summary>
        /// The cache is cleared only when the file existed. If there is no file, a cached object
        /// survives.
        /// </summary>
        internal static void DelLocalRegInfo()
        {
            string infopath = System.IO.Path.Combine(Application.StartupPath, "sys", "UINFO.DATA");
            if (System.IO.File.Exists(infopath))
            {
                System.IO.File.Delete(infopath);
                localreginfo = null;
            }
        }

        /// <summary>
        /// A null model returns false without touching disk. Otherwise the file is overwritten. Any
        /// failure, including a missing sys directory, is logged and returns false.
        /// </summary>
        internal static bool SaveRegInfo(RegInfo model)
        {
            bool flag = false;
            if (model != null)
            {
                flag = true;
                try
                {
                    string configfilepath = System.IO.Path.Combine(Application.StartupPath, "sys", "UINFO.DATA");
                    using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(configfilepath, false, Encoding.UTF8))
                    {
                        string s = ECUtil.GetEncryptStr(JsonHelper.ToJson<RegInfo>(model));
                        streamWriter.Write(s);
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.WriteLog("注册信息写入本地缓存时出现错误：" + ex.ToString());
                    flag = false;
                }
            }
            return flag;
        }


        /// <summary>
        /// 注册码激活
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="cpuinfo"></param>
        /// <returns></returns>
        internal static JsonResult RegSN(string sn, string cpuinfo)
        {
            JsonResult result = new JsonResult();
            result.code = "0";
            result.msg = "未知";
            string baseurl = GetRegURL(new XmlFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, UpdateListXmlFile)));
            baseurl+= "/service_v2/activate.ashx";
            // Values are joined unencoded. FormatParams splits on '&' and '=', so a value
            // containing either character changes how the pairs split.
            string paraE = @"product=sxtgz&sn=" + sn + "&device=" + cpuinfo + "&clienttype=pc&sv=" + CommonInfo.SV;

            // The sn passed here, in its original case, forms the HMAC key. The signed parameters
            // themselves are lowercased.
            paraE = FormatParams(paraE, sn);

            string resutlStr = "";
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(paraE);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseurl);
                httpWebRequest.Method = "POST";
                // The header repeats the exact string used as the signing key, product code + "@@"
                // + sn.
                httpWebRequest.Headers.Add("U_ID", CommonInfo.PICode + "@@" + sn);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                resutlStr = new System.IO.StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(); //激活返回数据
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                resutlStr = "";
                result.msg = e.Message;
                LogUtil.WriteLog("激活过程【激活确定】 出现错误：" + e.ToString());
            }
            if (!string.IsNullOrEmpty(resutlStr))
            {
                // A non-JSON body throws here, outside the try, so the error reaches the caller.
                result = resutlStr.ToObject<JsonResult>();
            }
            return result;
        }



        #region 参数签名

        /// <summary>
        /// Example: "product=sxtgz&amp;sn=AB1&amp;device=XY" gives the sorted pairs device=xy,
        /// product=sxtgz, sn=ab1, time=T. It is signed as
        /// "device=xy&amp;product=sxtgz&amp;sn=ab1&amp;time=T" and returned with "&amp;sign=..."
        /// appended. Keys and values are lowercased. A piece without exactly one '=' is dropped. A
        /// repeated key makes SortedDictionary.Add throw. Empty input returns "" and is never
        /// signed.
        /// </summary>
        private static string FormatParams(string paramsstr,string sn="" )
        {
            if (string.IsNullOrEmpty(paramsstr))
            {
                return "";
            }
            System.Collections.Generic.SortedDictionary<string, object> ParamsP = new SortedDictionary<string, object>();

            string strp;

            if (!string.IsNullOrEmpty(paramsstr))
            {
                {
                    string[] temps = paramsstr.Split('&');
                    foreach (string temp in temps)
                    {
                        string[] ppd = temp.Split('=');
                        if (ppd.Length == 2)
                        {
                            ParamsP.Add(ppd[0].ToLower(), ppd[1].ToLower());
                        }
                    }
                }
            }

            
            // A caller-supplied time is kept and only added when absent. The same applies to sign
            // below.
            if (!ParamsP.ContainsKey("time"))
            {


                DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                // Both operands are local time, so their difference approximates seconds since the
                // Unix epoch.
                long t = (long)(DateTime.Now - startTime).TotalSeconds;
                ParamsP.Add("time", t);
            }
            
            strp = BuildParamStr(ParamsP);
            if (!ParamsP.ContainsKey("sign"))
            {

                // Substring(1) strips the leading "?" from BuildParamStr, so the signature covers
                // exactly the text that is sent before "&sign=".
                string inter = Sign(strp.Substring(1), CommonInfo.PICode+"@@" + sn);
                // Base64 can contain '+', which form decoding reads as a space, so it is
                // percent-encoded. '/' and '=' are left unchanged.
                inter = inter.Replace("+","%2B");
                strp = strp + "&sign=" + inter;

            }
            return strp.Substring(1);
        }



        /// <summary>
        /// HMAC-SHA1 over UTF-8 bytes. The 20-byte hash becomes a 28-character Base64 string.
        /// </summary>
        static string Sign(string signStr, string secret)
        {
            string retStr = "";
            using (HMACSHA1 mac = new HMACSHA1(Encoding.UTF8.GetBytes(secret)))
            {
                byte[] bytes = mac.ComputeHash(Encoding.UTF8.GetBytes(signStr));
                retStr = System.Convert.ToBase64String(bytes);
            }
            return retStr;
        }
        /// <summary>
        /// 拼接参数字符串
        /// </summary>
        /// <param name="requestParams"></param>
        /// <returns></returns>
        static string BuildParamStr(SortedDictionary<string, object> requestParams)
        {
            string requestParamStr = "";
            foreach (string key in requestParams.Keys)
            {
                if (key != "sign")
                {
                    requestParamStr += string.Format("{0}={1}&", key.Replace("_", "."), requestParams[key]);
                }
            }
            return "?" + requestParamStr.TrimEnd('&');
        }
        #endregion



        /// <summary>
        /// 获取注册用户信息
        /// </summary>
        /// <returns></returns>
        internal static string IsRegedUser(string sn,string sectioncode)
        {
            string url = "http://match.example/register/getdoginfo.ashx";
            string paraE = @"dogid=" + sn + "&ptype=GN";
            paraE = FormatParams(paraE, sn);
            string result = "0";
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(paraE);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.Headers.Add("U_ID", CommonInfo.PICode + "@@" + sn);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                result = new System.IO.StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                result = "-1";
                LogUtil.WriteLog("获取当前账号的注册用户信息时 出现错误：" + e.ToString());
            }
            return result;
        }


        /// <summary>
        /// A failed request gives code "0" with the message. An empty body leaves the result null,
        /// so callers must check for null.
        /// </summary>
        internal static JsonResult BindSbjs(string sn, string sbjcodes)
        {

            JsonResult result = null;
            string baseurl = GetRegURL(new XmlFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, UpdateListXmlFile)));
            baseurl+= "/service_v2/Bind.ashx";
            // After lowercasing, the keys become "sn" and "subcode", and the subject codes are
            // sent lowercased.
            string paraE = @"product=sxtgz&SN=" + sn + "&SubCode=" + sbjcodes;
            paraE = FormatParams(paraE, sn);
            string resutlStr = "";
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(paraE);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseurl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Headers.Add("U_ID", CommonInfo.PICode + "@@" + sn);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                resutlStr = new System.IO.StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                resutlStr = "";
                result = new JsonResult();
                result.code = "0";
                result.msg = e.Message;
                LogUtil.WriteLog("绑定学科时出现错误：" + e.ToString());
            }
            if (!string.IsNullOrEmpty(resutlStr))
            {
                result = resutlStr.ToObject<JsonResult>();
            }
            return result;
        }

       
        /// <summary>
        /// Returns null on any network failure or empty body; there is no message to report.
        /// </summary>
        internal static JsonResult GetSNStatus(string sn, string hid)
        {
            JsonResult result = null;
            // Lowercasing first makes the header and the signing key use the lowercase serial.
            sn = sn.ToLower();
            string baseurl = GetRegURL(new XmlFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, UpdateListXmlFile)));
            baseurl+= "/service_v2/checkauthority.ashx";
            string paraE = @"product=sxtgz&sn=" + sn + "&device=" + hid;
            paraE = FormatParams(paraE, sn);
            string resutlStr = "";
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(paraE);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseurl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Headers.Add("U_ID", CommonInfo.PICode + "@@" + sn);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                resutlStr = new System.IO.StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                resutlStr = "";
                LogUtil.WriteLog("获取激活码状态错误：" + e.ToString());
            }
            if (!string.IsNullOrEmpty(resutlStr))
            {
                result = resutlStr.ToObject<JsonResult>();
            }
            return result;


        }



        /// <summary>
        /// Returns subject settings as an uppercase key/value map. errorinfo explains an empty map
        /// when the request failed or data was empty. When the reply code is not "1", the map is
        /// empty and errorinfo stays empty.
        /// </summary>
        internal static Dictionary<string,string> GetSbjSet(string sn,out string errorinfo)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            string baseurl = GetRegURL(new XmlFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, UpdateListXmlFile)));
            baseurl+= "/service_v2/getsbjset.ashx";

            string paraE = @"product=sxtgz&sn=" + sn;
            paraE = FormatParams(paraE, sn);
            string resutlStr = "";
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(paraE);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseurl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Headers.Add("U_ID", CommonInfo.PICode + "@@" + sn);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                resutlStr = new System.IO.StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                resutlStr = "";
               
                LogUtil.WriteLog("获取激活码学科设置错误：" + e.ToString());
            }
            string errorinfo1 = "";

            if (!string.IsNullOrEmpty(resutlStr))
            {
                SbjFA sbf = resutlStr.ToObject<SbjFA>();
                if (sbf != null&&sbf.code=="1")
                {
                    if (!string.IsNullOrEmpty(sbf.data))
                    {
                       string[] temps=  sbf.data.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in temps)
                        {
                            // Accepts a full-width or ASCII colon. Example: "math:2" becomes MATH
                            // -> "2", and "sci" becomes SCI -> "". A repeated key makes Add throw,
                            // and that is not caught here.
                            string[] ks = item.Split(new string[] { "：", ":",  }, StringSplitOptions.RemoveEmptyEntries);
                            string key = ks[0].ToLower();
                            string value = ks.Length > 1 ? ks[1] : "";
                            result.Add(key.ToUpper() , value.ToUpper());
                        }
                    }
                    else
                    {
                        errorinfo1 += " 接口获取的必要数据为空！";
                    }
                }
            }
            else
            {
                errorinfo1 += " 接口未能正常获取到学科数据设置！";
            }

            errorinfo = errorinfo1;
           
            return result;
        }

        


        /// <summary>
        /// 获取注册地址
        /// </summary>
        /// <returns></returns>
        private static string GetRegURL(XmlFiles updaterXmlFiles)
        {
            string baseurl = updaterXmlFiles.GetNodeValue("//RegURL");
            if (string.IsNullOrEmpty(baseurl))
            {
                baseurl = "http://203.0.113.10:801/";
            }
            return baseurl;
        }


        /// <summary>
        /// 充值规则
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="cznumer"></param>
        /// <returns></returns>
        internal static JsonResult Recharge(string sn, string cznumer)
        {
            JsonResult result = new JsonResult();
            sn = sn.ToLower();
            result.code = "0";
            result.msg = "未知";
            string baseurl = GetRegURL(new XmlFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, UpdateListXmlFile)));
            baseurl+= "/service/Recharge.ashx";
            string paraE = @"SN1=" + sn + "&Section=sxtgz&SN2=" + cznumer;

            paraE = FormatParams(paraE, sn);

            string resutlStr = "";
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(paraE);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseurl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Headers.Add("U_ID", CommonInfo.PICode + "@@" + sn);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                resutlStr = new System.IO.StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                resutlStr = "";
                result.msg = e.Message;
                LogUtil.WriteLog("充值过程 出现错误：" + e.ToString());
            }
            if (!string.IsNullOrEmpty(resutlStr))
            {
                result = resutlStr.ToObject<JsonResult>();
            }
            return result;
        }

        /// <summary>
        /// 注销激活
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="cpuinfo"></param>
        /// <returns></returns>
        internal static JsonResult UnRegSN(string sn, string cpuinfo)
        {
            JsonResult result = new JsonResult();
            sn = sn.ToLower();
            result.code = "0";
            result.msg = "未知";
            string baseurl = GetRegURL(new XmlFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, UpdateListXmlFile)));
            baseurl+= "/service_v2/unactivate.ashx";
            string paraE = @"product=sxtgz&sn=" + sn + "&device=" + cpuinfo + "&clienttype=pc";
            paraE = FormatParams(paraE, sn);
            string resutlStr = "";
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(paraE);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseurl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Headers.Add("U_ID", CommonInfo.PICode + "@@" + sn);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                resutlStr = new System.IO.StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                resutlStr = "";
                result.msg = e.Message;
                LogUtil.WriteLog("注销激活过程【激活确定】 出现错误：" + e.ToString());
            }
            if (!string.IsNullOrEmpty(resutlStr))
            {
                result = resutlStr.ToObject<JsonResult>();
            }
            return result;
        }


    }
}
