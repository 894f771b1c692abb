/*
 * Supplies the sentence-translation column with a column's resource files from a cata_res/res_file
 * join, the package extraction folder, and a random right or wrong sound path. All three methods
 * are static and keep no state between calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBLib;

namespace JCHG.DB
{
    /// <summary>
    /// 句词互译的数据：栏目的资源文件（学科版本库的 cata_res、res_file），解出文件的临时文件夹，对错提示音
    /// </summary>
    public static class JCHGDB
    {
        /// <summary>
        /// 栏目各资源的文件（列 resid、filename），按资源顺序
        /// </summary>
        public static DataView GetCataFiles(string columnid)
        {
            // OleDb binds parameters by position, so the name "@cataid" is ignored and only the
            // single "?" matters. Rows sort by cata_res.orderno, then resid, then filename, so the
            // files of one resource come out next to each other.
            return DataBaseUtil.GetDataView(columnid, "select f.resid, f.filename from cata_res c, res_file f where c.cataid=? and f.resid=c.resid order by c.orderno, f.resid, f.filename",
                new OleDbParameter[] { new OleDbParameter("@cataid", columnid) });
        }

        /// <summary>
        /// 课程包文件解出的临时文件夹（PkgGeter.GetSPTmpFile 解到这里）
        /// </summary>
        public static string GetTempDirectory()
        {
            return Package.PkgUtil.GetTempDirectory();
        }

        /// <summary>
        /// 程序目录下 sound\right 或 sound\wrong 中随机一个声音文件（mp3、wma、wav），没有时为空串
        /// </summary>
        public static string GetRightWrongSoundPath(bool isRight)
        {
            // The path resolves to the "sound\right" or "sound\wrong" folder under the
            // executable's folder.
            string dir = Path.Combine(Application.StartupPath, "sound", isRight ? "right" : "wrong");
            if (!Directory.Exists(dir))
            {
                // A missing folder gives an empty string, the same result as a folder with no
                // matching files.
                return "";
            }
            // ToLower makes the extension match case-insensitive, so "A.MP3" counts; a file with
            // no extension has extension "" and is skipped.
            string[] files = Directory.GetFiles(dir).Where(f => new[] { ".mp3", ".wma", ".wav" }.Contains(Path.GetExtension(f).ToLower())).ToArray();
            // Next(n) returns 0 to n-1, so with three files the index is 0, 1 or 2.
            return files.Length == 0 ? "" : files[new Random().Next(files.Length)];
        }
    }
}
