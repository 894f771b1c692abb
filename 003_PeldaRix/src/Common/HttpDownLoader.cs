/*
 * Downloads HTTP resources to local files and reports failures as false after logging them.
 * DownloadFile2File resumes a partial file. It first asks GetHttpLength, via a HEAD request, for
 * the remote size and skips the download when the local size already matches. Otherwise it
 * requests only the missing bytes with a Range header. DownloadFile2Path fetches a whole resource
 * into a directory, naming the file after the last URL segment.
 */
using System;
using System.IO;
using System.Net;
using LogLib;

namespace PeldaRix.Common
{
    public class HttpDownLoader
    {
        public static readonly int DownMax = 6;

        public static bool DownloadFile2File(string URL, string filename)
        {
            long startPosition = 0;
            FileStream fileStream;
            if (File.Exists(filename))
            {
                // File.OpenWrite positions at 0, so the seek moves to the end for appending. For
                // example, a 4096-byte partial file gives startPosition 4096, and the seek lands
                // at byte 4096.
                fileStream = File.OpenWrite(filename);
                startPosition = fileStream.Length;
                fileStream.Seek(startPosition, SeekOrigin.Current);

            }
            else
            {
                fileStream = new FileStream(filename, FileMode.Create);
                startPosition = 0;
            }

            long remoteLength = GetHttpLength(URL);

            // Both sizes must agree and be positive. A failed HEAD returns 0, and a missing
            // Content-Length gives -1, so in those cases the download always proceeds. Example:
            // local 1000 and remote 1000 returns true with no GET.
            if (remoteLength > 0 && remoteLength == startPosition)
            {
                fileStream.Close();
                return true;
            }
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                if (startPosition > 0)
                {
                    // Sends "Range: bytes=N-", asking for byte N through the end. A 206 reply then
                    // appends after the existing bytes.
                    httpWebRequest.AddRange((int)startPosition);
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // A server that ignores the range answers 200 with the full body. Truncating first
                // prevents the full content from being appended after the partial bytes.
                if (startPosition > 0 && httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    fileStream.SetLength(0);
                    fileStream.Seek(0, SeekOrigin.Begin);
                }

                long Length = httpWebResponse.ContentLength;
                Stream s = httpWebResponse.GetResponseStream();
                long totalRead = 0;
                byte[] buffer = new byte[1024];
                // Copies in 1 KB chunks until Read returns 0, which marks the end of the body.
                int bytesRead = s.Read(buffer, 0, buffer.Length);
                while (bytesRead > 0)
                {
                    totalRead = bytesRead + totalRead;
                    fileStream.Write(buffer, 0, bytesRead);
                    bytesRead = s.Read(buffer, 0, buffer.Length);
                }
                fileStream.Close();
                s.Close();
                return true;
            }
            catch (Exception e)
            {
                // The partial file stays on disk, so the next call resumes from its current
                // length.
                fileStream.Close();
                LogLib.LogUtil.WriteLog("下载文件出现错误：" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the Content-Length only for a 200 reply. Other statuses yield 0. GetResponse
        /// raises WebException for error statuses and timeouts, and those also yield 0. An
        /// exception from constructing the Uri is not a WebException, so it escapes this method.
        /// </summary>
        public static long GetHttpLength(string url)
        {
            long length = 0;//声明一个long型变量，初始值为0．
            try    //处理WebException异常
            {
                //根据URL创建HttpWebRequest对象．
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
                httpWebRequest.Method = "HEAD";  //设置请求方式为"HEAD"。
                httpWebRequest.Timeout = 5000;  //设置请求超时为5000ms．
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                if (httpWebResponse.StatusCode == HttpStatusCode.OK) //获取响应的状态码．
                {
                    length = httpWebResponse.ContentLength; //获取HTTP消息长度．
                }
                httpWebResponse.Close();  //关闭响应
                return length;   //返回HTTP消息的长度．
            }
            catch (WebException ex)
            {
                LogLib.LogUtil.WriteLog("获取文件[" + url + "]长度出现错误:"+ex.ToString());
                return 0;
            }
        }


        /// <summary>
        /// 下载文件到具体的路径下 以原文件名命名
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool DownloadFile2Path(string URL, string path)
        {
            try
            {
                // Takes the text after the last '/', e.g. ".../files/a.zip" gives "a.zip". A URL
                // with no '/' gives LastIndexOf -1, so the whole URL becomes the name.
                string fname = URL.Substring(URL.LastIndexOf("/") + 1);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                long Length = httpWebResponse.ContentLength;
                Stream s = httpWebResponse.GetResponseStream();
                // FileMode.Create overwrites any existing file of the same name; no resume is
                // attempted on this path.
                Stream output = new FileStream(path + "\\" + fname, FileMode.Create);
                long totalRead = 0;
                byte[] buffer = new byte[1024];
                int bytesRead = s.Read(buffer, 0, buffer.Length);
                while (bytesRead > 0)
                {
                    totalRead = bytesRead + totalRead;
                    output.Write(buffer, 0, bytesRead);
                    bytesRead = s.Read(buffer, 0, buffer.Length);
                }
                output.Close();
                s.Close();
                return true;
            }
            catch (Exception ex)
            {
                // A file already created may remain, partly written, when the copy fails.
                LogLib.LogUtil.WriteLog("下载文件出现错误：" + ex.ToString());
                return false;
            }
        }
    }
}
