/*
 * Imports question packages from a folder into the Question table and a per-question file tree. A
 * caller passes a folder. The first .qst file in it is read, cut into top-level blocks at each
 * \shiti marker and into sub-questions at \xiaoti, and each block is parsed into a QuestionModel.
 * InsertQuestion then gives every model a new id and writes its row. For each row that goes in, it
 * saves the texts into a folder named after the id plus today's date, which later lookups find by
 * sorting folder names. Only after that do the import methods copy the folder's other files,
 * matched by their number prefix, into each question's folder; every path starts at the static
 * QuestFilePath root, which one overload rewrites.
 */
using System;
using System.Collections;
using System.IO;
using QuestionMain.QuesModel;
using DBLib;
using System.Text;
using LogLib;

namespace QuestionMain.QuesDAL
{
    /// <summary>
    /// Holds only static members; the path builders read the mutable QuestFilePath field, so its
    /// value at call time decides where files are read and written.
    /// </summary>
    public class QuesTeachDal
    {
        /// <summary>
        /// Root of the question file tree. Every path builder except the one taking an explicit
        /// root starts here, and the three-argument InsertQuestionByPath overwrites it for the rest
        /// of the process.
        /// </summary>
        internal static string QuestFilePath = "J:\\1207\\package\\试题";
        internal static string QuestFilePathZH = "J:\\1207\\package\\试题zh";

        internal static string WordVoiceFilePath = @"J:\1207\package\英语单词读音\";

        #region 原静态类QuestFilePath

        /// <summary>
        /// 导入培训资料 
        /// </summary>
        /// <param name="FilePath"></param>
        internal static void InsertYWQuestionByPath(string FilePath)
        {
            // Same flow as InsertQuestionByPath, but with the fixed subject code YW and order
            // number 0. Because FileToQuestion skips the exam record for YW, only questions and
            // their files are stored.
            DirectoryInfo dir = new DirectoryInfo(FilePath);

            // Only the first .qst file returned is imported; a folder with no .qst file does
            // nothing.
            FileInfo[] fi = dir.GetFiles("*.qst");

            string fiName = "";
            if (fi.Length != 0)
            {
                // FileToQuestion inserts the rows and sets each model's Id, so it must run before
                // the copy loop below, which looks up folders by that Id.
                ArrayList list = FileToQuestion("YW", fi[0].FullName, 0);
                // Lists every file, the .qst included; the extension check below skips it.
                FileInfo[] src_fi = dir.GetFiles();
                // i is the question's position in the file, so attachments for the third \shiti
                // block carry the prefix 3.
                for (int i = 0; i < list.Count; i++)
                {
                    QuestionModel quesModel = (QuestionModel)list[i];
                    //导入文件
                    for (int j = 0; j < src_fi.Length; j++)
                    {
                        if (!src_fi[j].Extension.Equals(".qst"))
                        {
                            fiName = src_fi[j].Name;
                            // The text before the first '-' is the target number, e.g. '3-pic.jpg'
                            // belongs to question 3. A non-.qst file without '-' ends the scan of
                            // the remaining files for this question.
                            int n = fiName.IndexOf("-");
                            if (n < 0)
                                break;
                            if (fiName.Substring(0, n).Equals(Convert.ToString(i + 1)))
                            {
                                // Resolves the version folder that SaveFileData created during the
                                // insert; File.Copy overwrites a file of the same name there.
                                string path = GetFilePathByQuestID(quesModel.Id);
                                File.Copy(src_fi[j].FullName, path + fiName, true);
                            }
                        }
                    }

                    // Only parent questions ('1') have SubItems. Their files use a two-part
                    // prefix, e.g. '3.2-b.mp3' for the second sub-question of question 3.
                    if (quesModel.SubOwner.Equals("1"))
                    {

                        for (int j = 0; j < quesModel.SubItems.Count; j++)
                        {
                            QuestionModel subquesModel = (QuestionModel)quesModel.SubItems[j];
                            //导入文件
                            for (int k = 0; k < src_fi.Length; k++)
                            {
                                if (!src_fi[k].Extension.Equals(".qst"))
                                {
                                    fiName = src_fi[k].Name;
                                    int n = fiName.IndexOf("-");
                                    if (n < 0)
                                        break;
                                    if (fiName.Substring(0, n).Equals(Convert.ToString(i + 1) + "." + Convert.ToString(j + 1)))
                                    {
                                        string path = GetFilePathByQuestID(subquesModel.Id);
                                        File.Copy(src_fi[k].FullName, path + fiName, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 导入试题 
        /// </summary>
        /// <param name="FilePath"></param>
        internal static void InsertQuestionByPath(string columsid, string FilePath)
        {
            DirectoryInfo dir = new DirectoryInfo(FilePath);

            // The folder's own name must start with the paper number and a dot: for a folder named
            // '12.xxx' the order number is 12. A path ending in a separator, a name without a dot,
            // or a non-numeric head throws here.
            string fileName = FilePath.Substring(FilePath.LastIndexOf("\\") + 1);
            int orderNo = Convert.ToInt32(fileName.Substring(0, fileName.IndexOf(".")));

            FileInfo[] fi = dir.GetFiles("*.qst");

            string fiName = "";
            if (fi.Length != 0)
            {
                // Passes the real column id, so unless it is YW an exam record with this order
                // number is written too.
                ArrayList list = FileToQuestion(columsid, fi[0].FullName, orderNo);
                FileInfo[] src_fi = dir.GetFiles();
                // The attachment matching from here on is the same as in InsertYWQuestionByPath: a
                // prefix 'n-' targets question n and 'n.m-' targets its m-th sub-question.
                for (int i = 0; i < list.Count; i++)
                {
                    QuestionModel quesModel = (QuestionModel)list[i];
                    //导入文件
                    for (int j = 0; j < src_fi.Length; j++)
                    {
                        if (!src_fi[j].Extension.Equals(".qst"))
                        {
                            fiName = src_fi[j].Name;
                            int n = fiName.IndexOf("-");
                            if (n < 0)
                                break;
                            if (fiName.Substring(0, n).Equals(Convert.ToString(i + 1)))
                            {
                                string path = GetFilePathByQuestID(quesModel.Id);
                                File.Copy(src_fi[j].FullName, path + fiName, true);
                            }
                        }
                    }

                    if (quesModel.SubOwner.Equals("1"))
                    {

                        for (int j = 0; j < quesModel.SubItems.Count; j++)
                        {
                            QuestionModel subquesModel = (QuestionModel)quesModel.SubItems[j];
                            //导入文件
                            for (int k = 0; k < src_fi.Length; k++)
                            {
                                if (!src_fi[k].Extension.Equals(".qst"))
                                {
                                    fiName = src_fi[k].Name;
                                    int n = fiName.IndexOf("-");
                                    if (n < 0)
                                        break;
                                    if (fiName.Substring(0, n).Equals(Convert.ToString(i + 1) + "." + Convert.ToString(j + 1)))
                                    {
                                        string path = GetFilePathByQuestID(subquesModel.Id);
                                        File.Copy(src_fi[k].FullName, path + fiName, true);
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 根据试题id和version查找试题文件目录
        /// </summary>
        /// <param name="questid"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        internal static string GetFilePathByQuestIDAndVersion(string questid, string version)
        {
            // Builds one nested folder per three-character prefix of the id and stops when three
            // or fewer characters remain. A 10-character id gives root\ABC\ABCDEF\ABCDEFGHI\, and
            // a 9-character id gives root\ABC\ABCDEF\.
            string path = QuestFilePath + "\\";
            for (int i = 0; i < questid.Length / 3; i++)
            {
                if (questid.Substring(i * 3, questid.Length - i * 3).Length <= 3) { break; }
                path = path + questid.Substring(0, (i + 1) * 3) + "\\";
            }

            // The chosen folder is the newest one whose date part is at least version; an empty
            // string means none qualified.
            path = GetQuestPathByVersion(path, questid, version);
            return path;
        }
        /// <summary>
        /// 根据试题编号和版本号获取试题文件目录
        /// </summary>
        /// <param name="path"></param>
        /// <param name="questid"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private static string GetQuestPathByVersion(string path, string questid, string version)
        {

            // Returns the newest version folder with a trailing backslash. It returns an empty
            // string, without an exception, when the prefix folder or any matching folder is
            // missing, the name is malformed, or the version is too old.
            if (Directory.Exists(path))
            {
                // Matches every subfolder whose name starts with the id, such as the id@@yyyyMMdd
                // folders written by SaveFileData.
                string[] dirs = Directory.GetDirectories(path, questid + "*");

                if (dirs.Length == 0)
                {
                    LogUtil.WriteLog(path + "不存在|" + questid);
                    return "";
                }
                // When names differ only in the date suffix, this string sort puts the latest date
                // last, so the last entry is taken as the current version.
                Array.Sort(dirs);
                int last = dirs[dirs.Length - 1].LastIndexOf("\\");
                // Splits the folder's own name on '@'. A name of the form id@@yyyyMMdd gives three
                // parts: the id, an empty string and the date text, which is the shape checked
                // next.
                string[] fn = dirs[dirs.Length - 1].Substring(last + 1, dirs[dirs.Length - 1].Length - last - 1).Split('@');
                if (fn.Length != 3) { LogUtil.WriteLog(path + " 试题文件格式不正确|questid：" + questid); return ""; }
                // Compares the date text with version as strings. Digit strings of equal length
                // order like their numbers, so any folder dated on or after version passes.
                if (fn[2].CompareTo(version) >= 0)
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
                LogUtil.WriteLog(path + "不存在|" + questid);
                return "";
            }
        }
        /// <summary>
        /// 文件转化为题
        /// </summary>
        /// <param name="columsid"></param>
        /// <param name="FileName"></param>
        /// <param name="orderNo">试卷号</param>
        /// <returns></returns>
        private static ArrayList FileToQuestion(string columsid, string FileName, int orderNo)
        {
            // Reads the whole file with Encoding.Default, so the .qst must use whatever encoding
            // that resolves to on this machine.
            StreamReader sr = new StreamReader(FileName, System.Text.Encoding.Default);
            string content = sr.ReadToEnd();
            sr.Close();

            #region 录音 、抽题 基站 时使用
            // istest and jiqiao are used only for the exam record; a file name containing '.jj'
            // switches istest to 3.
            string istest = "1"; //0 抽题，2 听力，1 录音基站
            string jiqiao = "";

            if (FileName.Substring(FileName.LastIndexOf("\\") + 1).IndexOf(".jj") >= 0)
            {
                istest = "3";
                // The text inside the first [...] after \jiqiao becomes jiqiao, and everything up
                // to the closing ']' is cut off so the splitter never sees it. The marker is seven
                // characters long, hence the +7; a '[' and a ']' must follow it.
                int yindao = content.IndexOf("\\jiqiao");
                if (yindao >= 0)
                {
                    yindao = content.IndexOf("[", yindao + 7);
                    int end_yindao = content.IndexOf("]", yindao + 1);
                    jiqiao = content.Substring(yindao + 1, end_yindao - yindao - 1);
                    content = content.Substring(end_yindao + 1);
                }
            }
            #endregion
            // All blocks are parsed before any database work, so a malformed file throws before
            // anything is inserted. The subject code used for ids and the SubjectName column is
            // the first two characters of columsid, so it needs at least two.
            ArrayList list = splitQuestion(content, columsid, FileName);

            //存储试题
            InsertQuestion(list, columsid.Substring(0, 2), columsid);

            //存储考试卷
            if (!columsid.Equals("YW"))
                QuesDal.InsertExam(list, columsid, orderNo, istest, jiqiao, "5");
            // The returned models now carry their database ids, which the import methods use to
            // place attachments.
            return list;
        }
        /// <summary>
        /// 保存试题数据
        /// </summary>
        /// <param name="list"></param>
        /// <param name="SubjectName"></param>
        /// <param name="columnid"></param>
        private static int InsertQuestion(ArrayList list, string SubjectName, string columnid)
        {
            int result = 0;
            // One connection serves every command in this call.
            System.Data.OleDb.OleDbConnection dbCmdPlus = DataBaseUtil.GetConnectSys();
            for (int i = 0; i < list.Count; i++)
            {
                QuestionModel quesModel = (QuestionModel)list[i];
                if (quesModel.SubOwner.Equals("0"))
                {
                    // The id joins QuestionUtil.IDSTRRING, the two-letter subject and the string
                    // from GetMaxIDString. It is written back to the model so callers can find the
                    // question's folder.
                    string insert_questionID = QuestionUtil.IDSTRRING + SubjectName + DataBaseUtil.GetMaxIDString("Question");
                    quesModel.Id = insert_questionID;
                    #region 插入数据
                    // OleDb binds '?' placeholders by position, not by the names given to
                    // Parameters.Add, so the Add calls below must stay in this statement's column
                    // order.
                    string sqlstr = "insert into Question ([id],[Pid], SubType,BlankCount,Notice,Resource,Difficulty,DoTime ,Sort, PlumplyJudge ,SubOwner,SubjectName,ShowType,IsImport,RandomNum) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    System.Data.OleDb.OleDbCommand oleCmndPlus = dbCmdPlus.CreateCommand();
                    oleCmndPlus.CommandText = sqlstr;
                    #region add Parameters
                    oleCmndPlus.Parameters.Add("[ID]", System.Data.OleDb.OleDbType.VarChar).Value = insert_questionID;
                    oleCmndPlus.Parameters.Add("[PID]", System.Data.OleDb.OleDbType.VarChar).Value = "";
                    oleCmndPlus.Parameters.Add("SubType", System.Data.OleDb.OleDbType.VarChar).Value = quesModel.Subtype;
                    oleCmndPlus.Parameters.Add("BlankCount", System.Data.OleDb.OleDbType.VarChar).Value = quesModel.BlankCount;
                    oleCmndPlus.Parameters.Add("Notice", System.Data.OleDb.OleDbType.VarChar).Value = "";
                    oleCmndPlus.Parameters.Add("Resource", System.Data.OleDb.OleDbType.VarChar).Value = "";
                    oleCmndPlus.Parameters.Add("Difficulty", System.Data.OleDb.OleDbType.VarChar).Value = quesModel.Difficulty;
                    oleCmndPlus.Parameters.Add("DoTime", System.Data.OleDb.OleDbType.VarChar).Value = "0";
                    oleCmndPlus.Parameters.Add("Sort", System.Data.OleDb.OleDbType.VarChar).Value = quesModel.Sort;
                    oleCmndPlus.Parameters.Add("PlumplyJudge", System.Data.OleDb.OleDbType.VarChar).Value = quesModel.PlumplyJudge;
                    oleCmndPlus.Parameters.Add("SubOwner", System.Data.OleDb.OleDbType.VarChar).Value = "0";
                    oleCmndPlus.Parameters.Add("SubjectName", System.Data.OleDb.OleDbType.VarChar).Value = SubjectName;
                    oleCmndPlus.Parameters.Add("ShowType", System.Data.OleDb.OleDbType.VarChar).Value = "1";
                    oleCmndPlus.Parameters.Add("IsImport", System.Data.OleDb.OleDbType.VarChar).Value = "5";
                    // Parses the id from its fourth character on as an integer and draws RandomNum
                    // from zero up to, but not including, that value. The tail must be all digits,
                    // and a value of 0 yields 0.
                    oleCmndPlus.Parameters.Add("RandomNum", System.Data.OleDb.OleDbType.Integer).Value = new Random().Next(0, Convert.ToInt32(insert_questionID.Substring(3, insert_questionID.Length - 3)));
                    #endregion
                    int cnt = oleCmndPlus.ExecuteNonQuery();
                    // Files are written only when the row went in.
                    if (cnt > 0)
                    {
                        LogUtil.WriteLog("Question[ID]" + insert_questionID);
                        #region  保存为文件
                        SaveFileData(insert_questionID, quesModel.Content, quesModel.Result, quesModel.Parser, columnid);
                        #endregion
                    }
                    result = result + cnt;
                    #endregion
                }
                else//大标题
                {
                    #region 插入试题
                    string insert_questionID = QuestionUtil.IDSTRRING + SubjectName + DataBaseUtil.GetMaxIDString("Question");
                    quesModel.Id = insert_questionID;
                    // A parent row leaves BlankCount, Difficulty, Sort and PlumplyJudge unset;
                    // SubOwner '1' marks it as the container for the sub-questions inserted below.
                    string sqlstr = "insert into Question ([id],[Pid], SubType,Resource,DoTime, SubOwner,SubjectName,ShowType,IsImport,RandomNum) values(?,?,?,?,?,?,?,?,?,?)";
                    System.Data.OleDb.OleDbCommand oleCmndPlus = dbCmdPlus.CreateCommand();
                    oleCmndPlus.CommandText = sqlstr;
                    #region add Parameters
                    oleCmndPlus.Parameters.Add("[ID]", System.Data.OleDb.OleDbType.VarChar).Value = insert_questionID;
                    oleCmndPlus.Parameters.Add("[PID]", System.Data.OleDb.OleDbType.VarChar).Value = "";
                    oleCmndPlus.Parameters.Add("SubType", System.Data.OleDb.OleDbType.VarChar).Value = quesModel.Subtype;
                    oleCmndPlus.Parameters.Add("Resource", System.Data.OleDb.OleDbType.VarChar).Value = "";
                    oleCmndPlus.Parameters.Add("DoTime", System.Data.OleDb.OleDbType.Integer).Value = 0;
                    oleCmndPlus.Parameters.Add("SubOwner", System.Data.OleDb.OleDbType.VarChar).Value = "1";
                    oleCmndPlus.Parameters.Add("SubjectName", System.Data.OleDb.OleDbType.VarChar).Value = SubjectName;
                    oleCmndPlus.Parameters.Add("ShowType", System.Data.OleDb.OleDbType.VarChar).Value = "1";
                    oleCmndPlus.Parameters.Add("IsImport", System.Data.OleDb.OleDbType.VarChar).Value = "5";
                    oleCmndPlus.Parameters.Add("RandomNum", System.Data.OleDb.OleDbType.Integer).Value = new Random().Next(0, Convert.ToInt32(insert_questionID.Substring(3, insert_questionID.Length - 3)));

                    #endregion
                    int cnt = oleCmndPlus.ExecuteNonQuery();
                    if (cnt > 0)
                    {
                        LogUtil.WriteLog("Question[ID]" + insert_questionID);
                        #region  保存为文件
                        // Only the shared passage is saved for a parent; passing empty result and
                        // parser deletes any such files already in today's folder.
                        SaveFileData(insert_questionID, quesModel.Content, "", "", columnid);
                        #endregion
                    }
                    result = result + cnt;
                    #endregion

                    // Each sub-question gets its own id and a Pid pointing at the parent just
                    // inserted; this loop runs whatever the parent insert returned.
                    for (int j = 0; j < quesModel.SubItems.Count; j++)
                    {
                        QuestionModel subModel = (QuestionModel)quesModel.SubItems[j];
                        subModel.Pid = insert_questionID;
                        string sub_questionID = QuestionUtil.IDSTRRING + SubjectName + DataBaseUtil.GetMaxIDString("Question");
                        subModel.Id = sub_questionID;
                        // Sub rows carry no RandomNum, DoTime or Resource.
                        string sqlstr2 = "insert into Question ([id],[Pid],SubType,BlankCount,Notice,Difficulty,Sort, PlumplyJudge ,SubOwner,SubjectName,ShowType,IsImport) values(?,?,?,?,?,?,?,?,?,?,?,?)";
                        System.Data.OleDb.OleDbCommand oleCmndPlus2 = dbCmdPlus.CreateCommand();
                        oleCmndPlus2.CommandText = sqlstr2;
                        #region add Parameters
                        oleCmndPlus2.Parameters.Add("[ID]", System.Data.OleDb.OleDbType.VarChar).Value = sub_questionID;
                        oleCmndPlus2.Parameters.Add("[PID]", System.Data.OleDb.OleDbType.VarChar).Value = insert_questionID;
                        oleCmndPlus2.Parameters.Add("SubType", System.Data.OleDb.OleDbType.VarChar).Value = subModel.Subtype;
                        oleCmndPlus2.Parameters.Add("BlankCount", System.Data.OleDb.OleDbType.Integer).Value = subModel.BlankCount;
                        oleCmndPlus2.Parameters.Add("Notice", System.Data.OleDb.OleDbType.VarChar).Value = "";
                        oleCmndPlus2.Parameters.Add("Difficulty", System.Data.OleDb.OleDbType.VarChar).Value = subModel.Difficulty;
                        oleCmndPlus2.Parameters.Add("Sort", System.Data.OleDb.OleDbType.VarChar).Value = subModel.Sort;
                        oleCmndPlus2.Parameters.Add("PlumplyJudge", System.Data.OleDb.OleDbType.VarChar).Value = subModel.PlumplyJudge;
                        oleCmndPlus2.Parameters.Add("SubOwner", System.Data.OleDb.OleDbType.VarChar).Value = "0";
                        oleCmndPlus2.Parameters.Add("SubjectName", System.Data.OleDb.OleDbType.VarChar).Value = SubjectName;
                        oleCmndPlus2.Parameters.Add("ShowType", System.Data.OleDb.OleDbType.VarChar).Value = "1";
                        oleCmndPlus2.Parameters.Add("IsImport", System.Data.OleDb.OleDbType.VarChar).Value = "5";

                        #endregion
                        int subcnt = oleCmndPlus2.ExecuteNonQuery();
                        if (subcnt > 0)
                        {

                            LogUtil.WriteLog("Question[ID]" + sub_questionID);
                            #region  保存为文件
                            SaveFileData(sub_questionID, subModel.Content, subModel.Result, subModel.Parser, columnid);
                            #endregion
                        }
                        result = result + subcnt;
                    }
                }
            }
            // The sum of affected rows for all parents and sub-questions.
            return result;
        }
        #endregion

        #region 导入培训资料
        /// <summary>
        /// 导入-新
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="toFile"></param>
        internal static void InsertQuestionByPath(string columsid, string FilePath, string toFile)
        {
            // Changes the static root for every later call in the process, not only this import,
            // and is not restored afterwards.
            QuestFilePath = toFile;
            InsertQuestionByPath(columsid, FilePath);
        }

        /// <summary>
        /// 保存为文件 包括 content result parser 
        /// </summary>
        /// <param name="questid"></param>
        /// <param name="content"></param>
        private static void SaveFileData(string questid, string content, string result, string parser, string columnid)
        {
            // Each text goes to a separate file in the id's folder for today: <id>.content.txt,
            // <id>.result.txt and <id>.parser.txt.
            try
            {
                // isModify true names the folder id@@yyyyMMdd for the current date. Saving twice
                // on the same day writes into the same folder, while a later day starts a new
                // version.
                string path = GetFilePathByQuestID(questid, true);
                if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
                string filename = path + questid + ".content.txt";
                // A blank text deletes any older file of that name instead of leaving an empty
                // one. A null text throws, which skips the remaining files and lands in the catch
                // below.
                if (content.Trim().Equals(""))
                {
                    if (File.Exists(filename)) { File.Delete(filename); }
                }
                else
                {
                    SaveFile(filename, content.Trim());
                }
                filename = path + questid + ".result.txt";
                if (result.Trim().Equals(""))
                {
                    if (File.Exists(filename)) { File.Delete(filename); }
                }
                else
                {
                    SaveFile(filename, result.Trim());
                }
                filename = path + questid + ".parser.txt";
                if (parser.Trim().Equals(""))
                {
                    if (File.Exists(filename)) { File.Delete(filename); }
                }
                else
                {
                    SaveFile(filename, parser.Trim());
                }
            }
            catch (Exception err)
            {
                // Errors are logged with the column and question ids and not rethrown, so the
                // import goes on with the next question.
                LogUtil.WriteLog("columnid:" + columnid + "-questid:" + questid + "|" + err.ToString());
            }
        }
        /// <summary>
        /// 保存试题文件数据 新的 版本号 保存为 当天的日期
        /// </summary>
        /// <param name="questid"></param>
        /// <param name="isModify"></param>
        /// <returns></returns>
        internal static string GetFilePathByQuestID(string questid, bool isModify)
        {
            // Uses the same three-character prefix folders as GetFilePathByQuestIDAndVersion.
            string path = QuestFilePath + "\\";
            for (int i = 0; i < questid.Length / 3; i++)
            {
                if (questid.Substring(i * 3, questid.Length - i * 3).Length <= 3) { break; }
                path = path + questid.Substring(0, (i + 1) * 3) + "\\";
            }
            if (isModify)
            {
                // The two '@' give the three-part name that GetQuestPathByVersion requires; this
                // path is neither checked nor created here.
                path = path + questid + "@@" + System.DateTime.Now.ToString("yyyyMMdd") + "\\";
            }
            else
            {

                // A read lookup returns the newest version folder dated on or after the fixed
                // threshold, or an empty string.
                path = GetQuestPathByVersion(path, questid, "20081001");
            }
            return path;
        }

        #endregion

        #region 导入试题
        /// <summary>
        /// 根据试题id位资源查找试题文件目录
        /// </summary>
        /// <param name="questid"></param>
        /// <returns></returns>
        internal static string GetFilePathByQuestID(string questid)
        {
            // Gives the same result as the isModify false branch of the two-argument overload.
            string path = QuestFilePath + "\\";
            for (int i = 0; i < questid.Length / 3; i++)
            {
                if (questid.Substring(i * 3, questid.Length - i * 3).Length <= 3) { break; }
                path = path + questid.Substring(0, (i + 1) * 3) + "\\";
            }

            path = GetQuestPathByVersion(path, questid, "20081001");

            return path;
        }

        #endregion


        #region 文件操作
        internal static bool SaveFile(string fname, string content)
        {
            // append false replaces an existing file, and the text is encoded with
            // Encoding.Default, the same encoding FileToQuestion reads with. The result is always
            // true; failures surface as exceptions.
            System.IO.StreamWriter wrt = new System.IO.StreamWriter(fname, false, System.Text.Encoding.Default);
            wrt.Write(content);
            wrt.Close();
            return true;
        }
        #endregion

        #region  试题拆分



        /// <summary>
        /// 把试题文件分割为试题
        /// </summary>
        private static ArrayList splitQuestion(string content, string columsid, string filepath)
        {
            ArrayList list = new ArrayList();
            // Each block runs from one \shiti marker to the next or to the end of the content.
            // Text before the first marker is dropped, and content without the marker yields an
            // empty list.
            string pTitle = "\\shiti";
            int bindex = content.IndexOf(pTitle);
            while (bindex >= 0)
            {
                int temp = content.IndexOf(pTitle, bindex + pTitle.Length);
                string qcontent = "";
                // temp cannot be 0 because the search starts past bindex, so a value above 0 means
                // another marker exists.
                if (temp > 0)
                {
                    qcontent = content.Substring(bindex, temp - bindex);
                }
                else
                {
                    qcontent = content.Substring(bindex);
                }
                // The block always starts at \shiti, so getQuestion does not return null here.
                QuestionModel quesModel = getQuestion(qcontent, true, columsid, filepath);
                list.Add(quesModel);
                bindex = temp;
            }
            return list;
        }
        /// <summary>
        /// 获取试题对象
        /// </summary>
        /// <param name="filecontent"></param>
        /// <param name="pquest"></param>
        /// <returns></returns>
        private static QuestionModel getQuestion(string filecontent, bool pquest, string columsid, string filepath)
        {
            // These defaults hold unless the type code or the text changes them; Difficulty and
            // Sort are never read from the file.
            QuestionModel result = new QuestionModel();
            result.SubOwner = "0";
            result.PlumplyJudge = "是";
            result.Difficulty = "容易";
            result.Sort = "基础题";
            string pTitle = "";
            // pquest true parses a top-level \shiti block and false a \xiaoti sub-question;
            // without the marker the method returns null.
            if (pquest) pTitle = @"\shiti"; else pTitle = @"\xiaoti";
            int bindex = filecontent.IndexOf(pTitle);
            if (bindex < 0)
            {
                return null;
            }

            // The type code sits between the first '{' and '}' after the marker, e.g. '{S5}'. The
            // braces must exist and hold at least one character, or the Substring or the [0] index
            // throws.
            bindex = filecontent.IndexOf('{', bindex + pTitle.Length);
            int eindex = filecontent.IndexOf('}', bindex + 1);
            string subtype = filecontent.Substring(bindex + 1, eindex - bindex - 1).Trim();

            // Only the first character picks the type, case-insensitively for ASCII letters;
            // full-width letters are listed as well.
            char ch = subtype.ToUpper()[0];
            switch (ch)
            {
                case 'G':
                case 'T':
                case 'Ｇ':
                case 'Ｔ':
                case 'ｇ':
                case 'ｔ':
                    result.Subtype = "填空题";
                    result.PlumplyJudge = "否";
                    // Digits after the letter set BlankCount: '{G3}' gives three blanks and '{G}'
                    // one. A non-numeric tail makes Convert.ToInt16 throw.
                    if (subtype.Length > 1)
                        result.BlankCount = Convert.ToInt16(subtype.Substring(1));
                    else result.BlankCount = 1;
                    break;
                case 'S':
                case 'Ｓ':
                case 'ｓ':
                    result.Subtype = "单选题";
                    result.PlumplyJudge = "是";
                    if (subtype.Length > 1)
                        result.BlankCount = Convert.ToInt16(subtype.Substring(1));
                    else result.BlankCount = 4;
                    break;
                case 'M':
                case 'Ｍ':
                case 'ｍ':
                    result.Subtype = "多选题";
                    result.PlumplyJudge = "是";
                    if (subtype.Length > 1)
                        result.BlankCount = Convert.ToInt16(subtype.Substring(1));
                    else result.BlankCount = 4;
                    break;
                case 'P':
                case 'Ｐ':
                case 'ｐ':
                    result.Subtype = "判断题";
                    result.PlumplyJudge = "是";
                    // True/false questions always have two options.
                    result.BlankCount = 2;
                    break;
                case 'W':
                case 'Ｗ':
                case 'ｗ':
                    result.Subtype = "问答题";
                    result.PlumplyJudge = "否";
                    result.BlankCount = 1;
                    break;
                case 'Z':
                case 'Ｚ':
                case 'ｚ':
                    // The label depends on whether the first two characters of the column id are
                    // YY.
                    if (columsid.Substring(0, 2).ToUpper().Equals("YY"))
                        result.Subtype = "书面表达";
                    else result.Subtype = "写作";
                    result.PlumplyJudge = "否";
                    result.BlankCount = 1;
                    break;
                case 'F':
                case 'Ｆ':
                case 'ｆ':
                    result.Subtype = "阅读理解";

                    //特殊情况，新阅读理解
                    result.SubOwner = "1";
                    result.PlumplyJudge = "";
                    result.SubItems = new ArrayList();
                    int pindex = filecontent.IndexOf(@"\xiaoti");
                    result.Content = filecontent.Substring(eindex + 1, pindex - eindex - 1);
                    string sub_filecontent = filecontent.Substring(pindex, filecontent.Length - pindex);
                    result.SubItems = getSubQustionList(sub_filecontent, columsid, filepath);
                    // Returns before answer parsing, so a parent gets no Result, Parser or Point.
                    return result;
                default:
                    // An unknown code is logged and no type is set.
                    LogUtil.WriteLog("columsid:" + columsid + "||" + filecontent);
                    break;

            }
            // Picks the split order. This branch handles an explanation before the answer, or an
            // answer with no \jiexi at all, since the missing marker's -1 is smaller. The else
            // branch handles the answer first, a missing answer, or neither marker.
            if (filecontent.IndexOf(@"\jiexi") < filecontent.IndexOf(@"\daan"))
            {
                // Splitting on all three markers leaves the pieces between them in file order.
                // Empty pieces are dropped, so piece 0 is the header plus the question text.
                string[] strArray = filecontent.Split(new string[] { "\\jiexi", "\\daan", "\\fen" }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray.Length == 1)
                {
                    result.Content = filecontent.Substring(eindex + 1);
                }
                else
                {
                    // eindex lies inside piece 0, so cutting there leaves the question text after
                    // '}'.
                    result.Content = strArray[0].Substring(eindex + 1);
                    int i = filecontent.IndexOf(@"\jiexi");
                    // If \jiexi is present it came first, so piece 1 is the explanation. Otherwise
                    // Parser stays empty and piece 1 is the answer.
                    if (i < 0) result.Parser = ""; else result.Parser = (strArray[1].Trim());
                    if (filecontent.IndexOf(@"\daan") < 0)
                    {
                        result.Result = "";
                    }
                    else
                    {
                        if (strArray.Length > 2)
                        {
                            if (i >= 0) result.Result = DeleteLastChar(strArray[2]); else result.Result = DeleteLastChar(strArray[1]);
                        }
                        else result.Result = DeleteLastChar(strArray[1]);
                    }
                    if (filecontent.IndexOf(@"\fen") < 0)
                    {
                        result.Point = 0;
                    }
                    else
                    {
                        // The score comes from the last piece, which assumes \fen comes last. It
                        // is parsed as a decimal and truncated, so '2.5' scores 2.
                        result.Point = (int)Convert.ToDecimal(DeleteLastChar(strArray[strArray.Length - 1]));
                    }
                }
            }
            else
            {
                // For '\shiti{S}What?\daan A\jiexi Because\fen 5' the pieces are '\shiti{S}What?',
                // ' A', ' Because' and ' 5'. That gives Content 'What?', Result 'A', Parser
                // 'Because' and Point 5.
                string[] strArray = filecontent.Split(new string[] { "\\daan", "\\jiexi", "\\fen" }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray.Length == 1)
                {
                    result.Content = filecontent.Substring(eindex + 1);
                }
                else
                {

                    result.Content = strArray[0].Substring(eindex + 1);
                    int i = filecontent.IndexOf(@"\daan");
                    if (i < 0) result.Result = ""; else result.Result = (strArray[1].Trim());
                    if (filecontent.IndexOf(@"\jiexi") < 0)
                    {
                        result.Parser = "";
                    }
                    else
                    {
                        if (strArray.Length > 2)
                        {
                            // With both markers present piece 2 is the explanation; with \daan
                            // missing it moved up to piece 1.
                            if (i >= 0) result.Parser = DeleteLastChar(strArray[2]); else result.Parser = DeleteLastChar(strArray[1]);
                        }
                        else result.Parser = DeleteLastChar(strArray[1]);
                    }

                    if (filecontent.IndexOf(@"\fen") < 0)
                    {
                        result.Point = 0;
                    }
                    else
                    {
                        result.Point = (int)Convert.ToDecimal(DeleteLastChar(strArray[strArray.Length - 1]));
                    }
                }
            }
            // True/false answers written as T or F, in either case, are stored as the two judgment
            // labels; any other answer text is kept as is.
            if (result.Subtype.Equals("判断题"))
            {
                if (result.Result.ToUpper() == "T")
                    result.Result = "对";
                else if (result.Result.ToUpper() == "F")
                    result.Result = "错";
            }

            return result;
        }

        /// <summary>
        /// 根据试题id位资源查找试题文件目录
        /// </summary>
        /// <param name="questid"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        internal static string GetFilePathByQuestID(string questid, string path)
        {

            // Uses the caller's root instead of QuestFilePath and appends to it directly, so the
            // root should end with a separator. The leaf is the bare id folder with no version
            // suffix, and nothing checks that it exists.
            for (int i = 0; i < questid.Length / 3; i++)
            {
                if (questid.Substring(i * 3, questid.Length - i * 3).Length <= 3) { break; }
                path = path + questid.Substring(0, (i + 1) * 3) + "\\";
            }

            return path + "\\" + questid + "\\";

        }


        /// <summary>
        /// 把一个小文件 里 子试题 分割出来
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private static ArrayList getSubQustionList(string content, string columnid, string filepath)
        {
            // Mirrors splitQuestion for \xiaoti blocks and parses each with pquest false, so each
            // sub-question's answer, explanation and score are read from its own block.
            ArrayList list = new ArrayList();
            string pTitle = @"\xiaoti";
            int bindex = content.IndexOf(pTitle);
            while (bindex >= 0)
            {
                int temp = content.IndexOf(pTitle, bindex + pTitle.Length);
                string qcontent = "";
                if (temp > 0)
                {
                    qcontent = content.Substring(bindex, temp - bindex);
                }
                else
                {
                    qcontent = content.Substring(bindex);
                }
                QuestionModel quesModel = getQuestion(qcontent, false, columnid, filepath);

                list.Add(quesModel);
                bindex = temp;
            }
            return list;
        }
        #endregion

        #region 文件操作
        private static string DeleteLastChar(string oldStr)
        {
            // Turns Windows line breaks into '\n' before trimming, so either line ending gives the
            // same result.
            oldStr = oldStr.Replace("\r\n", "\n");
            oldStr = oldStr.Trim();
            string newStr = oldStr;
            while (oldStr.StartsWith("\n"))
            {
                newStr = oldStr.Substring(1);
                newStr = newStr.Trim();
            }
            while (oldStr.EndsWith("\n"))
            {
                newStr = oldStr.Substring(0, oldStr.Length - 1);
                newStr = newStr.Trim();
            }
            // Every remaining line break is doubled, e.g. 'A\r\nB ' becomes 'A\n\nB'.
            newStr = newStr.Replace("\n", "\n\n");
            return newStr;
        }
        #endregion
    }
}
