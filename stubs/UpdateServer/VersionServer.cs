// Stand-in for the update server and the download host, which are not part of this code. One
// HttpListener on the address of the setting VersionServiceUrl answers the SOAP 1.1 requests that the
// WCF client (VersionService.Service1Client over BasicHttpBinding) sends, by calling the IService1
// method named by the request, and serves the package files at /files/ on the same host, both from
// one folder:
//   editions.txt       one edition a line: section|subject code|edition code|edition name
//   <id>@<n>.zip       the full package of data version n of an edition (id: its key) or a lesson (id: lesson id)
//   <id>@<n>-up.zip    the update package from version n-1 to n
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using AutoUpdate.ServiceReference1;
using DBLib;
using Lib.Utils;
using PeldaRix.VersionService;

namespace UpdateServer
{
    /// <summary>
    /// 版本服务和下载服务器替身
    /// </summary>
    public class VersionServer : IService1
    {
        private static readonly Regex package = new Regex(@"^(?<id>.+)@(?<n>\d+)(?<up>-up)?\.zip$", RegexOptions.IgnoreCase);

        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Tempuri = "http://tempuri.org/";

        private string root;
        private string fileurl;
        private HttpListener listener = new HttpListener();

        public VersionServer(string root)
        {
            this.root = root;
        }

        public void Start()
        {
            Uri uri = new Uri(ConfigHelper.GetAppSetting("VersionServiceUrl"));
            fileurl = uri.GetLeftPart(UriPartial.Authority) + "/files/";
            listener.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                using (HttpListenerResponse response = context.Response)
                {
                    if (context.Request.Url.AbsolutePath.StartsWith("/files/"))
                    {
                        SendFile(context.Request, response);
                    }
                    else
                    {
                        Answer(context.Request, response);
                    }
                }
            }
            catch (Exception)
            {
                // A bad request, or a client that went away while it was answered.
            }
        }

        #region --- 版本服务（SOAP） ---

        /// <summary>
        /// 请求体中的操作元素给出方法名，其子元素按名称给出参数；回复为 &lt;方法名Response&gt;&lt;方法名Result&gt;，
        /// 字符串数组的每一项为一个 a:string
        /// </summary>
        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", Soap);
            XmlElement op = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body/*", ns);
            // The operation is chosen by the name of the body element and the SOAPAction header is
            // ignored, whereas a WCF service dispatches a BasicHttpBinding request on its
            // SOAPAction.
            MethodInfo method = typeof(IService1).GetMethod(op.LocalName);
            ParameterInfo[] ps = method.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                XmlNode arg = op[ps[i].Name, Tempuri];
                args[i] = arg == null ? null : arg.InnerText;
            }
            object result;
            try
            {
                result = method.Invoke(this, args);
            }
            catch (TargetInvocationException)
            {
                // An operation the shell does not call.
                response.StatusCode = 500;
                // An operation that throws gets a bare 500 with no body here, where a WCF service
                // answers with a SOAP fault envelope.
                return;
            }

            response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter w = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("s", "Envelope", Soap);
                w.WriteStartElement("s", "Body", Soap);
                w.WriteStartElement(method.Name + "Response", Tempuri);
                w.WriteStartElement(method.Name + "Result", Tempuri);
                if (result is string[])
                {
                    w.WriteAttributeString("xmlns", "a", null, "http://schemas.microsoft.com/2003/10/Serialization/Arrays");
                    foreach (string item in (string[])result)
                    {
                        w.WriteElementString("string", "http://schemas.microsoft.com/2003/10/Serialization/Arrays", item);
                    }
                }
                else
                {
                    w.WriteString((string)result);
                }
                w.WriteEndDocument();
            }
        }

        #endregion

        #region --- 下载 ---

        /// <summary>
        /// 一个包文件；带 Range（bytes=n-）时从第 n 字节起，HEAD 只回长度
        /// </summary>
        private void SendFile(HttpListenerRequest request, HttpListenerResponse response)
        {
            string file = Path.Combine(root, Path.GetFileName(Uri.UnescapeDataString(request.Url.AbsolutePath)));
            if (!File.Exists(file))
            {
                response.StatusCode = 404;
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            int start = 0;
            string range = request.Headers["Range"];
            if (range != null && range.StartsWith("bytes="))
            {
                start = int.Parse(range.Substring(6).Split('-')[0]);
                response.StatusCode = 206;
                response.AddHeader("Content-Range", "bytes " + start + "-" + (data.Length - 1) + "/" + data.Length);
            }
            response.ContentLength64 = data.Length - start;
            if (request.HttpMethod != "HEAD")
            {
                response.OutputStream.Write(data, start, data.Length - start);
            }
        }

        #endregion

        #region --- 版本 ---

        /// <summary>
        /// 一个ID的各个包，按版本号：[0] 整包，[1] 升级包
        /// </summary>
        private SortedDictionary<int, FileInfo[]> GetPackages(string id)
        {
            SortedDictionary<int, FileInfo[]> packages = new SortedDictionary<int, FileInfo[]>();
            foreach (FileInfo file in new DirectoryInfo(root).GetFiles(id + "@*.zip"))
            {
                Match m = package.Match(file.Name);
                if (m.Success && string.Equals(m.Groups["id"].Value, id, StringComparison.OrdinalIgnoreCase))
                {
                    int n = int.Parse(m.Groups["n"].Value);
                    if (!packages.ContainsKey(n))
                    {
                        packages[n] = new FileInfo[2];
                    }
                    packages[n][m.Groups["up"].Success ? 1 : 0] = file;
                }
            }
            return packages;
        }

        private static int Max(SortedDictionary<int, FileInfo[]> packages)
        {
            int max = 0;
            foreach (int n in packages.Keys)
            {
                max = n;
            }
            return max;
        }

        /// <summary>
        /// 比 from 新的各版本："版本号|升级包地址|大小|整包地址|大小"，没有升级包的版本下载整包
        /// </summary>
        private string[] GetVersions(string id, string from)
        {
            double local;
            double.TryParse(from, NumberStyles.Float, CultureInfo.InvariantCulture, out local);
            List<string> list = new List<string>();
            foreach (KeyValuePair<int, FileInfo[]> p in GetPackages(id))
            {
                if (p.Key > local)
                {
                    FileInfo full = p.Value[0], final = p.Value[1] ?? full;
                    list.Add(p.Key + "|" + fileurl + final.Name + "|" + final.Length + "|"
                        + (full == null ? "|0" : fileurl + full.Name + "|" + full.Length));
                }
            }
            return list.ToArray();
        }

        public string[] GetSubVerInfo(string gra, string sver)
        {
            List<string> list = new List<string>();
            foreach (string line in File.ReadAllLines(Path.Combine(root, "editions.txt")))
            {
                string[] f = line.Split('|');
                if (f.Length == 4 && (gra == "" || string.Equals(gra, f[0], StringComparison.OrdinalIgnoreCase)))
                {
                    list.Add(f[1] + "|" + f[2] + "|" + f[3] + "|" + Max(GetPackages(f[1] + f[2])));
                }
            }
            return list.ToArray();
        }

        public string[] GetSubVerUplistBySubcodeHttp(string gra, string subcode, string sver, string dver)
        {
            return GetVersions(subcode, dver);
        }

        public string[] GetVerInfoByColumnidHttp(string gra, string columnid, string cover, string sver)
        {
            return GetVersions(columnid, cover);
        }

        /// <summary>
        /// 一个学科版本（库键）中有包的各课的最新版本："课程ID|版本号"
        /// </summary>
        public string[] GetColumVerUplistBySubcode(string gra, string subcode, string sver)
        {
            Dictionary<string, int> lessons = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (FileInfo file in new DirectoryInfo(root).GetFiles("*.zip"))
            {
                Match m = package.Match(file.Name);
                string id = m.Groups["id"].Value;
                if (m.Success && id.Length > 4 && char.IsDigit(id[2]) && string.Equals(DBConfig.GetKey(id), subcode, StringComparison.OrdinalIgnoreCase))
                {
                    lessons[id] = Math.Max(lessons.ContainsKey(id) ? lessons[id] : 0, int.Parse(m.Groups["n"].Value));
                }
            }
            List<string> list = new List<string>();
            foreach (KeyValuePair<string, int> lesson in lessons)
            {
                list.Add(lesson.Key + "|" + lesson.Value);
            }
            return list.ToArray();
        }

        #endregion

        #region --- 壳程序不调用的操作 ---

        public string InsertVerInfo(UpdateCon verInfo)
        {
            throw new NotSupportedException();
        }

        public string[] GetSubVerUplistBySubcode(string gra, string subcode, string sver, string dver)
        {
            throw new NotSupportedException();
        }

        public string[] GetVerInfoByColumnid(string gra, string columnid, string cover, string sver)
        {
            throw new NotSupportedException();
        }

        public string GetSubNewTime(string gra, string sver)
        {
            throw new NotSupportedException();
        }

        public string GetColumNewTime(string gra, string subcode, string sver)
        {
            throw new NotSupportedException();
        }

        public string[] GetScheduleSql(string gra, string dver)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
