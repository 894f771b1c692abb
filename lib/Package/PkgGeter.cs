/*
 * Reads files out of per-lesson zip packages. OpenLesson turns a catalog or lesson id into the
 * package path and opens the package. Extract, shared by the single-file variants, looks up
 * resid/filename inside the package and copies it to a destination the caller chooses.
 * GetDiredResFiles copies a whole resource folder, and GetFileContent returns one entry as text
 * instead of writing a file. Each method that calls OpenLesson disposes the package in a using
 * block before returning.
 */
using System;
using System.IO;
using DBLib;
using ICSharpCode.SharpZipLib.Zip;

namespace Package
{
    /// <summary>
    /// 取课程包中的文件。一课一个 zip 文件 sys\&lt;库键&gt;\&lt;课程ID&gt;.data（安装程序从学科盘 ld 复制而来），
    /// 其中每个资源一个文件夹 &lt;资源ID&gt;/&lt;文件名&gt;。参数中的课程ID也可以是课程下的栏目ID。
    /// 包或文件不存在时返回空串。
    /// </summary>
    public class PkgGeter
    {
        #region --- 课程包 ---

        /// <summary>
        /// 打开目录项所属课程的包，没有时为 null
        /// </summary>
        private static ZipFile OpenLesson(string lessonid)
        {
            // A column id is mapped to its lesson id first, because packages exist only per
            // lesson; an empty id means no lesson was found.
            string id = CatalogUtil.GetLessonIDByCataID(lessonid);
            string file = Path.Combine(DBConfig.SysPath, DBConfig.GetKey(id), id + ".data");
            if (id == "" || !File.Exists(file))
            {
                return null;
            }
            return new ZipFile(file);
        }

        /// <summary>
        /// 把资源中的一个文件解出为 dest，返回 dest
        /// </summary>
        private static string Extract(string resid, string lessonid, string filename, string dest)
        {
            // A using block on a null ZipFile is allowed and disposes nothing, so the
            // missing-package case falls through to the lookup below.
            using (ZipFile zf = OpenLesson(lessonid))
            {
                // FindEntry ignores case here and returns -1 for a missing entry; a missing
                // package is mapped to -1 as well, so both cases end in the same empty-string
                // return.
                int i = zf == null ? -1 : zf.FindEntry(resid + "/" + filename, true);
                if (i < 0)
                {
                    return "";
                }
                // Parent folders are created first; File.Create then overwrites any earlier copy
                // at dest.
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                using (Stream s = zf.GetInputStream(i))
                using (FileStream fs = File.Create(dest))
                {
                    s.CopyTo(fs);
                }
                return dest;
            }
        }

        #endregion

        #region --- 解出文件 ---

        /// <summary>
        /// 解到临时文件夹下的 &lt;资源ID&gt;\&lt;文件名&gt;，返回其路径
        /// </summary>
        public static string GetFile(string resid, string lessonid, string filename)
        {
            // With resid R1 and filename a.txt, the file lands at temp\pkg\R1\a.txt.
            return Extract(resid, lessonid, filename, Path.Combine(PkgUtil.GetTempDirectory(), resid, filename));
        }

        /// <summary>
        /// 解到 destDir 下，文件名不变
        /// </summary>
        public static string GetFile(string resid, string lessonid, string filename, string destDir)
        {
            return Extract(resid, lessonid, filename, Path.Combine(destDir, filename));
        }

        /// <summary>
        /// 解为 destDir 下的 destName
        /// </summary>
        public static string GetFile(string resid, string lessonid, string filename, string destDir, string destName)
        {
            return Extract(resid, lessonid, filename, Path.Combine(destDir, destName));
        }

        /// <summary>
        /// 同 GetFile：解到临时文件夹下的 &lt;资源ID&gt;\&lt;文件名&gt;
        /// </summary>
        public static string GetTempFile(string resid, string lessonid, string filename)
        {
            return GetFile(resid, lessonid, filename);
        }

        /// <summary>
        /// 解到临时文件夹下，改名为 targetName
        /// </summary>
        public static string GetSPTmpFile(string resid, string lessonid, string filename, string targetName)
        {
            // The resource folder is not part of this path, so two resources extracted to the same
            // targetName overwrite each other.
            return Extract(resid, lessonid, filename, Path.Combine(PkgUtil.GetTempDirectory(), targetName));
        }

        /// <summary>
        /// 把资源的全部文件解到临时文件夹下的 &lt;资源ID&gt; 文件夹，返回该文件夹
        /// </summary>
        public static string GetDiredResFiles(string resid, string lessonid)
        {
            using (ZipFile zf = OpenLesson(lessonid))
            {
                if (zf == null)
                {
                    return "";
                }
                string dir = Path.Combine(PkgUtil.GetTempDirectory(), resid);
                foreach (ZipEntry entry in zf)
                {
                    // The prefix includes the slash so resource R1 does not also pick up R10; the
                    // match ignores case, as FindEntry does.
                    if (entry.IsFile && entry.Name.StartsWith(resid + "/", StringComparison.OrdinalIgnoreCase))
                    {
                        // The resid/ prefix is cut off, so entry R1/img/b.png is written to
                        // dir\img\b.png, keeping subfolders.
                        string dest = Path.Combine(dir, entry.Name.Substring(resid.Length + 1));
                        Directory.CreateDirectory(Path.GetDirectoryName(dest));
                        using (Stream s = zf.GetInputStream(entry))
                        using (FileStream fs = File.Create(dest))
                        {
                            s.CopyTo(fs);
                        }
                    }
                }
                // The folder is returned even when no entry matched, and in that case it may not
                // exist on disk.
                return dir;
            }
        }

        #endregion

        /// <summary>
        /// 文件的文本（学科盘编码，带 BOM 的按 BOM）
        /// </summary>
        public static string GetFileContent(string resid, string lessonid, string filename)
        {
            using (ZipFile zf = OpenLesson(lessonid))
            {
                int i = zf == null ? -1 : zf.FindEntry(resid + "/" + filename, true);
                if (i < 0)
                {
                    return "";
                }
                using (StreamReader sr = new StreamReader(zf.GetInputStream(i), SbjUtil.EncodeLocal))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// 目录项封面图片的路径 sys\&lt;库键&gt;\&lt;目录ID&gt;.jpg（文件可能不存在）
        /// </summary>
        public static string GetCoverPic(string catalogid)
        {
            return Path.Combine(DBConfig.SysPath, DBConfig.GetKey(catalogid), catalogid + ".jpg");
        }
    }
}
