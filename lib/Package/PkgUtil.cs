/*
 * Supplies the shared folder under the system temp path that package files are extracted into,
 * creating it on first use so callers can write into it directly.
 */
using System;
using System.IO;

namespace Package
{
    /// <summary>
    /// 课程包公用
    /// </summary>
    public class PkgUtil
    {
        /// <summary>
        /// 课程包文件解出的临时文件夹（系统临时目录下的 pkg），用时创建
        /// </summary>
        public static string GetTempDirectory()
        {
            string path = Path.Combine(Path.GetTempPath(), "pkg");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
    }
}
