/*
 * Resolves local values and paths for the updater, all built from Application.StartupPath. It
 * reads the installed version from UpdateList.xml, checks for a lesson's data file under sys, and
 * turns a download URL's file name into a folder and file under sys\DownLoadTmp. The two torrent
 * methods parse the name the same way, so the file path always lies inside the folder path.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DBLib;


namespace PeldaRix.Common
{
    /// <summary>
    /// 更新工具类
    /// </summary>
    public class UpdateUtil
    {

        /// <summary>
        /// 获取本地版本号
        /// </summary>
       public static string GetLocalSoftVersion()
        {
            XmlFiles xmlfile = new XmlFiles(Application.StartupPath + "\\UpdateList.xml");
            return xmlfile.GetNodeValue("//SoftVersion");
        }



        /// <summary>
        /// 课程是否已经安装
        /// </summary>
        public static bool ISLessonInstalled(string lessoncode)
        {
            string flddirname = DBConfig.GetKey(lessoncode);
            // The folder name comes from DBConfig by lesson code; code L1 mapped to folder F gives
            // StartupPath\sys\F\L1.data.
            string fldfilename = Application.StartupPath + "\\sys\\" + flddirname + "\\" + lessoncode + ".data";
            return File.Exists(fldfilename);
        }

        /// <summary>
        /// 获取种子文件名
        /// </summary>
        public static string GetTorrentFullNameByUrl(string urlstr)
        {
            if (string.IsNullOrEmpty(urlstr))
            { return ""; }
            string filename = urlstr.Substring(urlstr.LastIndexOf("/") + 1);
            // The file name must contain '@', or IndexOf gives -1 and Substring throws.
            string subdir = filename.Substring(0, filename.IndexOf('@'));
            string dirname = filename.Substring(0, filename.LastIndexOf('.'));
            return Application.StartupPath + "\\sys\\DownLoadTmp\\" + dirname + "\\" + filename;
        }

        /// <summary>
        /// 获取种子文件件
        /// </summary>
        public static string GetTorrentDownDirByUrl(string urlstr)
        {
            if (string.IsNullOrEmpty(urlstr))
            { return ""; }
            string filename = urlstr.Substring(urlstr.LastIndexOf("/") + 1);
            string subdir = filename.Substring(0, filename.IndexOf('@'));
            string dirname = filename.Substring(0, filename.LastIndexOf('.'));
            return Application.StartupPath + "\\sys\\DownLoadTmp\\" + dirname;
        }
    }
}
