/*
 * Fetches a comma-separated list for one region from a data endpoint and keeps it in a static
 * list. GetResidNoVedios sends a form POST with a 3-second timeout. The list is replaced only when
 * the reply is non-empty and not "-1"; otherwise the previous list stays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace PeldaRix.Common
{
    class ApiUtil
    {
        /// <summary>
        /// 缓存无视频学科列表
        /// </summary>
        internal static List<string> NoVediolist = new List<string>();
        /// <summary>
        /// 无视频学科列表读取
        /// </summary>
        /// <param name="section">地区</param>
        /// <returns></returns>
        internal static void GetResidNoVedios(string section)
        {
            string url = "http://data.example/DataApi/ResidNoVideos";
            string param = "section=" + section;
            // This value is always overwritten, either by the response body or by "-1" in the
            // catch. The "-1" sentinel is what stops the list update below.
            string result = "0";
            try
            {
                // ContentLength below must equal this byte count, so the length comes from the
                // encoded array and not from the string.
                byte[] data = Encoding.ASCII.GetBytes(param);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.Timeout = 3000;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                result = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                httpWebResponse.Close();
                httpWebRequest.Abort();
            }
            catch (Exception e)
            {
                result = "-1";
                LogLib.LogUtil.WriteLog("获取当前账号的注册用户信息时 出现错误：" + e.ToString());
            }
            if (!string.IsNullOrEmpty(result) && result != "-1")
            {
                // Empty entries are removed, so "a,,b," gives ["a","b"]. An empty body never
                // reaches this line.
                NoVediolist =  result.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }

        }
    }
}
