/*
 * Calls the course service by plain HTTP GET and reads each reply as an XML string array. The
 * service address comes from the VersionFor1V1Url app setting when the proxy is constructed and
 * can be replaced through Url. Each public method hands its parameter names and values to Invoke,
 * which builds the query string and deserializes the reply.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Lib.Utils;

namespace ZalteVia.VersionFor1V1Srv
{
    /// <summary>
    /// 课程服务 VersionFor1V1 的代理：以 HTTP GET 调用 &lt;Url&gt;/&lt;方法名&gt;?参数，回复为字符串数组（ArrayOfString）。
    /// 服务地址取自应用设置 VersionFor1V1Url
    /// </summary>
    public class VersionFor1V1
    {
        /// <summary>
        /// Matches the ArrayOfString root in the tempuri.org namespace that the service replies
        /// with.
        /// </summary>
        private static readonly XmlSerializer reader = new XmlSerializer(typeof(string[]), "http://tempuri.org/");

        public VersionFor1V1()
        {
            Url = ConfigHelper.GetAppSetting("VersionFor1V1Url");
        }

        public string Url { get; set; }

        /// <summary>
        /// 课程的下载文件，每项以 “@@” 分隔：课程ID、文件名、更新包地址、完整包地址、更新包大小、完整包大小
        /// </summary>
        public string[] GetVerInfoByColumnidHttp(string softType, string columnid, string localVersion)
        {
            return Invoke("GetVerInfoByColumnidHttp", "softType", softType, "columnid", columnid, "localVersion", localVersion);
        }

        /// <summary>
        /// 学科的课程列表（格式见 LessonUtil.GetLessons）
        /// </summary>
        public string[] GetLessonListHttp(string softType, string sbjCode)
        {
            return Invoke("GetLessonListHttp", "softType", softType, "sbjCode", sbjCode);
        }

        /// <summary>
        /// args 为参数名和值交替
        /// </summary>
        private string[] Invoke(string method, params string[] args)
        {
            // Trailing slashes are trimmed so a configured address with or without one yields a
            // single separator.
            StringBuilder url = new StringBuilder(Url.TrimEnd('/') + "/" + method);
            for (int i = 0; i < args.Length; i += 2)
            {
                // Values are escaped and null becomes empty; GetLessonListHttp with softType GT
                // and sbjCode yw requests Url/GetLessonListHttp?softType=GT&sbjCode=yw.
                url.Append(i == 0 ? "?" : "&").Append(args[i]).Append("=").Append(Uri.EscapeDataString(args[i + 1] ?? ""));
            }
            using (WebClient client = new WebClient())
            {
                byte[] reply = client.DownloadData(url.ToString());
                return (string[])reader.Deserialize(new MemoryStream(reply));
            }
        }
    }
}
