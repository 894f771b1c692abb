/*
 * Shared helpers for a question bank: fixed paths, subject codes and limits, plus functions that
 * find a question's folder, read and write question files, inspect RTF content, format elapsed
 * times and pick random feedback media. GetFilePathByQuestID builds a nested directory path from
 * the question ID and passes it to GetQuestPathByVersion, which picks the matching folder that
 * sorts last. An empty string signals failure. RTF is parsed by loading it into a throwaway
 * RichTextBox. Feedback sounds and GIFs are chosen at random from right or wrong subfolders under
 * the application's startup directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text;

namespace QuestionMain.QuesDAL
{
    public class QuestionUtil
    {
        //通用变量-----------------------
        internal static string CREAREEXAMDIR = Environment.CurrentDirectory + "\\生成的试卷\\";
        /// <summary>
        /// Builds a folder path under CREAREEXAMDIR named by the current date in yyyy-MM-dd form,
        /// recomputed on each call; CREAREEXAMDIR itself is fixed from the working directory when
        /// the class is first used.
        /// </summary>
        internal static string GetExamFilePath()
        {
            return CREAREEXAMDIR + DateTime.Now.ToString("yyyy-MM-dd");
        }
        internal static string QuestFilePath = "J:\\1207\\package\\试题";
        internal static string QuestFilePathZH = "J:\\1207\\package\\试题zh";
        internal static string WordVoiceFilePath = "J:\\1207\\package\\英语单词读音\\";
        internal static int readtime = 2;
        internal static string IDSTRRING = "q";
        internal static string EXAM_IDSTRRING = "e";
        internal static string MATH = "SX";
        internal static string HUAXUE = "HX";
        internal static string WULI = "WL";
        internal static string CHIANESE = "YW";
        internal static string ENGLISH = "YY";

        //试题数量
        internal static int QUESTCOUNTMAX = 10;
        internal static int QUESTCOUNTMIN = 5;
        //内部变量------------------------
        internal static int TOTALEXAMPOINT = 100;  //总分数--约定好的
        internal static float RTFZOOM = 1.5f; //显示RTF的缩小倍数

        //内部函数------------------------
        internal static string GetFilePathByQuestID(string questid)
        {
            // Adds one directory level for each three-character prefix while more than three
            // characters of the ID remain from that point.
            string path = QuestFilePath + "\\";
            //遍历，得到3层目录，生成路径
            for (int i = 0; i < questid.Length / 3; i++)
            {
                // Trace for "123456789": i=0 leaves 9 characters and adds "123\", i=1 leaves 6 and
                // adds "123456\", i=2 leaves 3 and breaks, giving QuestFilePath\123\123456\.
                if (questid.Substring(i * 3, questid.Length - i * 3).Length <= 3)
                    break;

                path += questid.Substring(0, ((i) + 1) * 3) + "\\";
            }

            //得到最新版本路径
            path = GetQuestPathByVersion(path, questid, "20081001");
            return path;
        }


        /// <summary>
        /// Looks in path for subfolders whose names start with the question ID and judges only the
        /// one that sorts last. Returns that folder with a trailing backslash, or an empty string
        /// when path is missing, nothing matches, the name is malformed or the version is too low.
        /// The first three failures are logged; a low version is not.
        /// </summary>
        private static string GetQuestPathByVersion(string path, string questid,string version)
        {
            if (System.IO.Directory.Exists(path))
            {
                string[] dirs = System.IO.Directory.GetDirectories(path, questid + "*");
                if (dirs.Length == 0)
                {
                    LogLib.LogUtil.WriteLog(path + "不存在|" + questid);
                    return "";
                }
                // Strings sort with the culture-aware default comparer, so the order follows the
                // text, not numeric value.
                Array.Sort(dirs);
                // Keeps only the folder's own name, which is the text after the last backslash.
                int lastindex = dirs[dirs.Length - 1].LastIndexOf("\\");
                string version1 = dirs[dirs.Length - 1].Substring(lastindex + 1, dirs[dirs.Length - 1].Length - lastindex - 1);
                // A valid name has exactly two @ signs, as in id@x@v; a name with more or fewer is
                // rejected.
                if (version1.Split('@').Length != 3)
                {
                    LogLib.LogUtil.WriteLog(path + " 试题文件格式不正确|questid：" + questid);
                    return "";
                }
                // CompareTo compares as culture-aware text, so digit strings of equal length order
                // like numbers. When this folder fails, folders that sort earlier are not tried.
                if (version1.Split('@')[2].CompareTo(version) >= 0)
                {
                    return dirs[dirs.Length - 1] + "\\";
                }
                else
                {
                    return "";
                }

            }
            else
            {
                LogLib.LogUtil.WriteLog(path + "不存在|" + questid);
                return "";
            }
        }


        /// <summary>
        /// Returns the whole text of the file, read with the system default encoding. When no file
        /// exists at path, it returns the path string itself, so literal content passed in comes
        /// back unchanged.
        /// </summary>
        internal static string GetFilecontentByPath(string path)
        {
            string valuestr = "";
            if (System.IO.File.Exists(path))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.Default);
                valuestr = sr.ReadToEnd();
                sr.Close();
            }
            else
            {
                valuestr = path;
            }
            return valuestr;
        }

        /// <summary>
        /// Converts RTF to plain text by loading it into a temporary RichTextBox and trimming the
        /// result; a string that is not valid RTF makes the Rtf setter throw.
        /// </summary>
        internal static string GetRichTextBoxText(string rtfValue)
        {
            System.Windows.Forms.RichTextBox rtfBox = new System.Windows.Forms.RichTextBox();
            rtfBox.Rtf = rtfValue;
            return rtfBox.Text.Trim();
        }

        /// <summary>
        /// Feedback messages for right and wrong answers; the declared sizes 7 and 6 must equal the
        /// number of initializers, or the code does not compile.
        /// </summary>
        internal static string[] CheerWords = new string[7] { "好棒哟，答对了！", "太棒了，继续！", "好厉害，做对了噢！", "恭喜你做对了，GO ON！", "答对了，加油，加油！", "做的不错，继续加油！", "不错不错，继续努力！" };
        internal static string[] FailWords = new string[6] { "你做错了，要加油噢！", "Sorry，做错了，加油！", "伤心，怎么答错了呢，加油！", "不要着急，仔细再想想！", "很遗憾，答错了！", "你答的不对，仔细想想看！" };
       


        /// <summary>
        /// Returns true when the string looks like RTF and has content. "rtf" must appear after
        /// index 0, as in {\rtf1. After that, either the visible text is non-blank or the string is
        /// 200 characters or longer, so long RTF without text still counts. A string without "rtf"
        /// returns false.
        /// </summary>
        internal static bool CheckRtfIsNull(string RtfStr)
        {
            System.Windows.Forms.RichTextBox aRichTextBox = new System.Windows.Forms.RichTextBox();
            if (RtfStr.IndexOf("rtf") > 0)
            {
                aRichTextBox.Rtf = (RtfStr);
                if (aRichTextBox.Text.Trim().Length == 0 && RtfStr.Length < 200)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到试题的htm文件路径，存储题目的图片信息 （相关的图片放一样的目录下）
        /// </summary>
        /// <param name="content">试题内容</param>
        /// <param name="questid">试题编码</param>
        /// <param name="filename">文件名(可以不输入）</param>
        /// <returns>文件路径</returns>
        internal static string getHtmQuestPathByContentPrint(string content,string questid,string filename="")
        {
            // Empty content writes nothing and returns an empty path. Otherwise the content goes
            // to TempDirectory\questid\filename.htm in UTF-8, replacing any earlier file. The
            // questid folder must already exist, or the StreamWriter constructor throws.
            if (content.Equals(""))
            {
                return "";
            }
            if (string.IsNullOrEmpty(filename))
            {
                filename = questid;
            }
            //生成文件
            string filepath = PackageDal.GetTempDirectory() + "\\" + questid + "\\" + filename + ".htm";
            //新建文件 
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filepath, false, System.Text.Encoding.UTF8);
            //写入
            sw.Write(content);
            sw.Close();
            return filepath;
        }

        /// <summary>
        /// Works in the opposite sense to CheckRtfIsNull, since true means empty. Null or blank
        /// input is empty. RTF, recognised by {\rtf1\, is empty only if it has no visible text and
        /// no {\pict\ group. Any other plain text counts as content and returns false.
        /// </summary>
        internal static bool CheckRtfIsNoContent(string RtfStr)
        {
            System.Windows.Forms.RichTextBox aRichTextBox = new System.Windows.Forms.RichTextBox();
            if (RtfStr == null || RtfStr.Trim() == "")
            {
                return true;
            }
            if (RtfStr.IndexOf("{\\rtf1\\") > -1)//判断是否是RTF文本
            {
                aRichTextBox.Rtf = (RtfStr);
                if (aRichTextBox.Text.Trim().Length == 0 && RtfStr.IndexOf("{\\pict\\") == -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Formats a count of seconds as hh:mm:ss, with each part padded to two digits; minutetimes
        /// holds whole hours. Example: 3725 gives 3725/3600 = 1, (3725 % 3600)/60 = 2 and 5 left
        /// over, so "01:02:05". Hours above 99 print with more digits.
        /// </summary>
        internal static string getTimeStr(int times)
        {
            //试题运用时间
            int minutetimes = times / 3600;
            int secondtimes = times % 3600 / 60;
            int ordertimes = times % 3600 % 60;

            string timestr1 = "";
            string timestr2 = "";
            string timestr3 = "";

            //小时
            if (minutetimes < 10)
            {
                timestr1 = "0" + Convert.ToString(minutetimes);
            }
            else
            {
                timestr1 = Convert.ToString(minutetimes);
            }

            //分
            if (secondtimes < 10)
            {
                timestr2 = "0" + Convert.ToString(secondtimes);
            }
            else
            {
                timestr2 = Convert.ToString(secondtimes);
            }

            //秒
            if (ordertimes < 10)
            {
                timestr3 = "0" + Convert.ToString(ordertimes);
            }
            else
            {
                timestr3 = Convert.ToString(ordertimes);
            }

            return timestr1 + ":" + timestr2 + ":" + timestr3;
        }

        /// <summary>
        /// Splits the seconds the same way as getTimeStr(int). With isThree false the hours are
        /// dropped, so 3725 gives "02:05" and 3600 gives "00:00".
        /// </summary>
        internal static string getTimeStr(int times, bool isThree)
        {
            //试题运用时间
            int minutetimes = times / 3600;
            int secondtimes = times % 3600 / 60;
            int ordertimes = times % 3600 % 60;

            string timestr1 = "";
            string timestr2 = "";
            string timestr3 = "";

            //小时
            if (minutetimes < 10)
            {
                timestr1 = "0" + Convert.ToString(minutetimes);
            }
            else
            {
                timestr1 = Convert.ToString(minutetimes);
            }

            //分
            if (secondtimes < 10)
            {
                timestr2 = "0" + Convert.ToString(secondtimes);
            }
            else
            {
                timestr2 = Convert.ToString(secondtimes);
            }

            //秒
            if (ordertimes < 10)
            {
                timestr3 = "0" + Convert.ToString(ordertimes);
            }
            else
            {
                timestr3 = Convert.ToString(ordertimes);
            }

            if (isThree)
                return timestr1 + ":" + timestr2 + ":" + timestr3;
            else
                return timestr2 + ":" + timestr3;
        }

        /// <summary>
        /// SoundPlayer plays WAV data only. Play returns at once; the sound is loaded first, so the
        /// caller may close the stream right after.
        /// </summary>
        internal static void PlaySound(System.IO.UnmanagedMemoryStream stm)
        {
            System.Media.SoundPlayer sndply = new System.Media.SoundPlayer();
            sndply.Stream = stm;
            sndply.Load();
            sndply.Play();
        }

        /// <summary>
        /// Builds the path of a .jpg named fileName in the package temp directory; it does not
        /// check that the file exists.
        /// </summary>
        public static string GetQuestImg(string fileName)
        {
            return Package.PkgUtil.GetTempDirectory() + "\\" + fileName + ".jpg";
        }

        /// <summary>
        /// Plays a random .mp3, .wma or .wav file, matched case-insensitively, from sound/right or
        /// sound/wrong under the startup folder. A missing folder or a folder with no matching file
        /// plays nothing.
        /// </summary>
        internal static void PlaySound(bool isRight)
        {
            string directoryStr = System.Windows.Forms.Application.StartupPath + "//sound";
            string soundPath = "";

            //语音文件播放
            if (isRight)
                directoryStr = directoryStr + "//right";
            else
                directoryStr = directoryStr + "//wrong";

            if (System.IO.Directory.Exists(directoryStr))
            {
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(directoryStr);
                System.IO.FileInfo[] fileInfo = dirInfo.GetFiles();
                List<string> liststr = new List<string>();
                if (fileInfo.Length != 0)
                {
                    for (int i = 0; i < fileInfo.Length; i++)
                    {
                        string extensionName = fileInfo[i].Extension;
                        if (extensionName.ToLower().Equals(".mp3") || extensionName.ToLower().Equals(".wma") || extensionName.ToLower().Equals(".wav"))
                        {
                            liststr.Add(fileInfo[i].FullName);
                        }
                    }
                    // Next(0, Count) excludes its upper bound, so with three files the index is 0,
                    // 1 or 2.
                    if (liststr.Count > 0)
                        soundPath = liststr[new Random().Next(0, liststr.Count)];
                }

                if (!soundPath.Equals("") && System.IO.File.Exists(soundPath))
                {
                    MultiPlayer.SimpleAudioPlayer sap = new MultiPlayer.SimpleAudioPlayer();
                    sap.LoadMediaFile(soundPath);
                    sap.PlayAudio();
                }

            }
        }

        /// <summary>
        /// 对错动画
        /// 从对应目录中随机取一张gif动画图片
        /// </summary>
        /// <param name="isRight"></param>
        /// <returns></returns>
        internal static System.Drawing.Image GetGifPicture(bool isRight)
        {
            // Picks a random .gif from pic/right or pic/wrong and loads it; returns null when the
            // folder is missing or holds no GIF.
            string directoryStr = System.Windows.Forms.Application.StartupPath + "//pic";
            string gifPath = "";

            //动画图片目录
            if (isRight)
                directoryStr = directoryStr + "//right";
            else
                directoryStr = directoryStr + "//wrong";

            if (System.IO.Directory.Exists(directoryStr))
            {
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(directoryStr);
                System.IO.FileInfo[] fileInfo = dirInfo.GetFiles("*.gif");
                if (fileInfo.Length != 0)
                {
                    gifPath = fileInfo[new Random().Next(0, fileInfo.Length)].FullName;
                    // If the chosen file is gone after listing, the method calls itself to rescan
                    // and pick again.
                    if (System.IO.File.Exists(gifPath))
                    {
                        // Image.FromFile keeps the file open until the returned image is disposed,
                        // so the caller owns the image.
                        return System.Drawing.Image.FromFile(gifPath);
                    }
                    else
                    {
                        return GetGifPicture(isRight);
                    }
                }
            }
            return null;
        }
    }
}
