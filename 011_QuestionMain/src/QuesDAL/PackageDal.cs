/*
 * Loads the four parts of a question (content, result, parser, skill) through PkgGeter, either as
 * text or as files extracted under a folder per question in the temp directory. Both loaders first
 * check the catalog entry for the column. An entry whose iscolumn is "9" is redirected to the id
 * of the iscolumn '4' row in the database that GetKey chooses. GetQuestionHtml also extracts the
 * question's other resource files. The temp-directory helpers create the "sxt" work folder and
 * delete folders under it.
 */
using System;
using System.IO;
using QuestionMain.QuesModel;
using Package;

namespace QuestionMain.QuesDAL
{
    public class PackageDal
    {
        /// <summary>
        /// Path.GetTempPath ends with a directory separator, so the result is the system temp
        /// folder plus "sxt". The folder is created on first use and reused afterwards.
        /// </summary>
        internal static string GetTempDirectory()
        {
            string tmppath=Path.GetTempPath()+"sxt";
            if (!Directory.Exists(tmppath))
            {
                Directory.CreateDirectory(tmppath);
            }
            return tmppath;
        }

        /// <summary>
        /// Deletes the folder recursively and then removes the tmp*.tmp files from the system temp
        /// root. Each file delete ignores its own failure. If the recursive delete throws, the file
        /// cleanup is skipped and the exception is swallowed. A path that does not exist does
        /// nothing.
        /// </summary>
        internal static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                try
                {
                    Directory.Delete(path, true);
                    string[] Files = Directory.GetFiles(Path.GetTempPath(), "tmp*.tmp");
                    foreach (string file in Files)
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }
        }

        /// <summary>
        /// 获取填空题的HID根据ZXID
        /// </summary>
        /// <param name="zxid"></param>
        /// <returns>hid</returns>
        private static string GetTHIDByZXID(string zxid)
        {
            string thid = "";
            // The query does not filter by zxid. zxid only picks the database through
            // DBConfig.GetKey, so the result is the first iscolumn '4' id there, or "" when there
            // are no rows.
            string sqlText = "select [id] from [catalog] where iscolumn='4'";
           System.Data.DataView dv= DBLib.DataBaseUtil.GetDataView(DBLib.DBConfig.GetKey(zxid), sqlText);
           if (dv.Count > 0)
               thid = dv[0][0].ToString();
            return thid;
        }

        /// <summary>
        /// 获取试题
        /// </summary>
        /// <param name="questionID"></param>
        /// <returns></returns>
        internal static QuestionModel GetQuestion(string questionID, string columnid)
        {
            // A null or empty id returns null before any catalog or package access.
            if (questionID == null || questionID == "") return null;
            QuestionModel question = new QuestionModel();
            // ColumnID keeps the id the caller passed, even when the reads below use a redirected
            // id.
            question.ColumnID = columnid;
            System.Data.DataRowView drv = DBLib.CatalogUtil.GetCatalogObjByID(columnid);
            string iscolumn = drv["iscolumn"] == DBNull.Value ? "" : drv["iscolumn"].ToString();
            // A catalog entry of type "9" stores its parts under the id found by GetTHIDByZXID. If
            // that lookup finds nothing, the reads use "".
            if (!string.IsNullOrEmpty(iscolumn) && iscolumn == "9")
            {
                columnid = GetTHIDByZXID(columnid);
            }
            question.Content = PkgGeter.GetFileContent(questionID, columnid, questionID + ".content");
            question.Result = PkgGeter.GetFileContent(questionID, columnid, questionID + ".result");
            question.Parser = PkgGeter.GetFileContent(questionID, columnid, questionID + ".parser");
            question.Skill = PkgGeter.GetFileContent(questionID, columnid, questionID + ".skill");
            return question;
        }

        /// <summary>
        /// 获取试题网页
        /// </summary>
        /// <param name="questionID"></param>
        /// <returns></returns>
        internal static QuestionModel GetQuestionHtml(string questionID, string columnid)
        {
            if (questionID == null || questionID == "") return null;
            
            QuestionModel question = new QuestionModel();
            // Extracted files go to a folder per question, for example the temp path, then "sxt",
            // then the question id.
            string tmp = GetTempDirectory() + "\\" + questionID;
            question.ColumnID = columnid;
            System.Data.DataRowView drv = DBLib.CatalogUtil.GetCatalogObjByID(columnid);
            string iscolumn = drv["iscolumn"] == DBNull.Value ? "" : drv["iscolumn"].ToString();
            if (!string.IsNullOrEmpty(iscolumn) && iscolumn == "9")
            {
                columnid = GetTHIDByZXID(columnid);
            }

            question.Content = PkgGeter.GetFile(questionID, columnid, questionID + ".content", tmp, questionID + ".content.htm");
            question.Result = PkgGeter.GetFile(questionID, columnid, questionID + ".result", tmp, questionID + ".result.htm");
            question.Parser = PkgGeter.GetFile(questionID, columnid, questionID + ".parser", tmp, questionID + ".parser.htm");
            // Unlike the other three parts, the skill file is written under the name
            // questionID.skill, with no .htm suffix.
            question.Skill = PkgGeter.GetFile(questionID, columnid, questionID + ".skill", tmp, questionID + ".skill");
            System.Data.DataView dv = DBLib.DBUtil.GetResFiles(questionID, columnid);
            if (dv.Count > 0)
            {
                for (int j = 0; j < dv.Count; j++)
                {
                    string filename = dv[j]["filename"].ToString();
                    // The four parts have already been extracted, so any filename containing
                    // ".content.", ".result.", ".parser." or ".skill." is skipped. The check
                    // ignores case. For example, "12.Content.htm" is skipped, while "pic1.png" is
                    // extracted under its own name.
                    if (filename.ToLower().IndexOf(".content.") == -1 && filename.ToLower().IndexOf(".result.") == -1 && filename.ToLower().IndexOf(".parser.") == -1 && filename.ToLower().IndexOf(".skill.") == -1)
                        PkgGeter.GetFile(questionID, columnid, filename, tmp);
                }
            }
            return question;
        }
    }
}
