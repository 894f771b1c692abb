/*
 * Static data access for a question-practice desktop program. Each method builds an SQL string,
 * runs it through DataBaseUtil against the database chosen by a column or catalog ID, and maps the
 * rows into QuestionModel objects, DataViews or hashtables. Questions are read through getExamInfo
 * or getExamInfoAccess, which load the Question row, attach wrong-question, selection, point and
 * saved-answer data, and recurse into child rows by PID when SubOwner is "1". Papers are built by
 * getExamListTest or getEspecialExam, which track use in Question.TotalCount and isChoosed;
 * SplitCent scales the points to 100, and InsertExam stores the paper in Exam and ExamSub. Results
 * go through UpDateDoExamRecord, which updates DoExam, the WrongExam set, info-tree flags and the
 * upload flag, and may send the result to a remote service through NetClient.Question.
 */
using DBLib;
using QuestionMain.QuesModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuestionMain.QuesDAL
{
    /// <summary>
    /// There are no instance fields, so the methods share no state of their own between calls. Most
    /// methods take a column ID that DataBaseUtil uses to pick the database for that call.
    /// </summary>
    public class QuesDal
    {
        #region 试题选择
        /// <summary>
        /// Builds a map from display name to book-edition code out of InstalledSubject, skipping
        /// the 'res' subject, with rows ordered by SubjectCode and then BookEditCode. Hashtable.Add
        /// throws ArgumentException if two rows produce the same display name.
        /// </summary>
        public static Hashtable GetQuestSelectList()
        {
            DataView dv = DataBaseUtil.GetDataView("select * from InstalledSubject where subjectCode <> 'res' order by SubjectCode,BookEditCode");
            string subjectCode = "";
            string subjectName = "";
            string bookEditCode = "";
            string bookEditName = "";
            Hashtable htData = new Hashtable();
            foreach (DataRowView drv in dv)
            {

                subjectCode = drv["SubjectCode"].ToString();
                subjectName = CatalogUtil.GetCatalogNameByID(subjectCode);
                bookEditCode = drv["BookEditCode"].ToString();
                bookEditName = drv["BookEditName"].ToString();
                // An empty code, or one that upper-cased equals BookEdit.ZH综合, becomes the
                // lower-cased subject plus '02'. Any other code becomes the lower-cased subject
                // plus '01' plus the code itself. Example: subject 'AB' with code 'X' gives
                // 'ab01X', and with an empty code it gives 'ab02'.
                if (bookEditCode.Equals("") || bookEditCode.ToUpper().Equals(BookEdit.ZH综合) || bookEditCode == null)
                {
                    bookEditCode = subjectCode.ToLower() + "02";
                }
                else
                {
                    bookEditCode = subjectCode.ToLower() + "01" + bookEditCode;
                }

                // If the edition name already contains the subject name, it is used alone as the
                // key; otherwise the subject name is put in front of it.
                if (bookEditName.IndexOf(subjectName) >= 0)
                {
                    htData.Add(bookEditName, bookEditCode);
                }
                else
                {
                    htData.Add(subjectName + bookEditName, bookEditCode);
                }
            }
            return htData;
        }
        /// <summary>
        /// Returns the first catalog row whose id equals columnID. It returns null when no row
        /// matches or when the query throws. The same columnID also picks the database.
        /// </summary>
        internal static System.Data.DataRowView getCourNameByColumID(string columnID)
        {
            System.Data.DataRowView dv = null;
            try
            {

                // columnID is placed directly inside the quoted literal, so it must not contain a
                // single quote.
                string sql = "select * from [catalog] where [id] ='" + columnID + "'";
                DataView dvcolumn = DataBaseUtil.GetDataView(columnID, sql);
                if (dvcolumn.Count > 0)
                {
                    dv = dvcolumn[0];
                }
            }
            catch (Exception)
            {
                dv = null;
            }
            return dv;
        }
        /// <summary>
        /// Resolves a catalog path for a resource. It first looks for a cata_res link from the
        /// resource to a catalog, then falls back to the ColumnID stored on the Exam row. It
        /// returns an empty string when neither exists.
        /// </summary>
        public static string GetFullPathByExamID(string examid, string ColumnID)
        {
            string sql = "select cataid from cata_res where [resid] = '" + examid + "'";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            if (dv.Count == 0)
            {
                string sql1 = "select ColumnID from Exam where [ID]= '" + examid + "'";
                DataView dv1 = DataBaseUtil.GetDataView(ColumnID, sql1);
                if (dv1.Count == 0)
                {
                    return "";
                }
                else
                {
                    // The string cast requires ColumnID to be non-null in the found Exam row;
                    // CatalogUtil turns the catalog ID into its full name.
                    return CatalogUtil.GetFullNameByCatalogID((string)dv1[0]["ColumnID"]);
                }
            }
            else
            {
                return CatalogUtil.GetFullNameByCatalogID((string)dv[0]["cataid"]);
            }
        }

        /// <summary>
        /// Counts, per info point and question, the wrong-question entries of one subject. The
        /// union takes top-level entries (questtype '0') by their own ID and sub-question entries
        /// (questtype '1') by their parent pid. Because union removes duplicates, a composite
        /// question is counted once under its parent ID. The like filter keeps IDs that start with
        /// 'q' plus subjectCode.
        /// </summary>
        internal static DataView getInfoTreeWrongQuesData(string subjectCode, string ColumnsID)
        {
            string sqlwhere = "";
            string sql = "select infopoint,questid,count( questid) as InfoWrongCount from infopoint it, (select questid as qid from wrongexam where questtype='0'" + sqlwhere + " and questid like 'q" + subjectCode + "%' union select distinct(pid) as qid from wrongexam where questtype='1' " + sqlwhere + " and questid like 'q" + subjectCode + "%') w  where w.qid=it.questid group by it.infopoint,questid";
            return DataBaseUtil.GetDataView(ColumnsID, sql);
        }
        #endregion
        #region 获取信息树数据
        /// <summary>
        /// Loads the info tree of one subject, using only the first two characters of subjectName
        /// as the ID prefix; shorter input makes Substring throw. InfoCount is the number of nodes
        /// whose pid is the row's ID, and it is null for leaves because of the left join. Rows are
        /// ordered by ID length, so shorter IDs come first, then by orderNo.
        /// </summary>
        internal static DataView GetInfoDataBySubject(string subjectName, string ColumnsID)
        {
            string sql = "select tt.*,bb.InfoCount from InfoTree tt left JOIN (select pid,count(pid) as InfoCount from infotree group by pid) bb  ON tt.[ID] = bb.pid where tt.[id] like '" + subjectName.Substring(0, 2) + "%' order by len(tt.[ID]),orderNo,tt.[ID]";
            return DataBaseUtil.GetDataView(ColumnsID, sql);
        }
        /// <summary>
        /// Uses the same tree query as GetInfoDataBySubject, but with the full subjectName as the
        /// prefix. With isSpecial, both the nodes and their child counts are limited to showtype
        /// '1', and nodes must also be flagged isshowinzx. Otherwise nodes flagged isshowinth are
        /// returned, and children are counted whatever their flags.
        /// </summary>
        internal static DataView GetInfoTreeBySubject(string subjectName, string ColumnsID, bool isSpecial)
        {
            string sql = "";
            if (isSpecial)
            {
                sql = "select tt.*,bb.InfoCount from InfoTree tt left JOIN (select pid,count(pid) as InfoCount from infotree where showtype = '1' group by pid) bb  ON tt.[ID] = bb.pid where tt.[id] like '" + subjectName + "%' and tt.showtype = '1' and tt.isshowinzx='1' order by len(tt.[ID]),orderNo,tt.[ID]";
            }
            else
            {
                sql = "select tt.*,bb.InfoCount from InfoTree tt left JOIN (select pid,count(pid) as InfoCount from infotree group by pid) bb  ON tt.[ID] = bb.pid where tt.[id] like '" + subjectName + "%' and tt.isshowinth='1' order by len(tt.[ID]),orderNo,tt.[ID]";
            }
            return DataBaseUtil.GetDataView(ColumnsID, sql);
        }
        #endregion
        #region 生成套卷
        /// <summary>
        /// Clears isChoosed on every question in the column's database and returns the affected row
        /// count. getEspecialExam takes only unmarked questions and marks each one it returns, so
        /// this call starts a new round of picks.
        /// </summary>
        internal static int UpdateQuestsIsChoose(string ColumnID)
        {
            string sql = "update Question set isChoosed = '0'";
            return DataBaseUtil.ExeSQL(ColumnID, sql);
        }

        /// <summary>
        /// Reads the question types from QuestTypeShow through the GetDataView overload without a
        /// column ID; ShowType must parse as an integer and becomes ResultMethod. A '实验题' entry
        /// with ResultMethod 4 is added when the table has none, so callers that filter by
        /// ResultMethod 4 still see it.
        /// </summary>
        internal static List<QuesTypeModel> GetQuestTypeList()
        {
            List<QuesTypeModel> list = new List<QuesTypeModel>();
            DataView dv = DataBaseUtil.GetDataView("select * from QuestTypeShow order by ShowType");
            QuesTypeModel model;
            foreach (DataRowView drv in dv)
            {
                model = new QuesTypeModel();
                model.SubTypeName = drv["SubTypeName"].ToString();
                model.ResultMethod = Convert.ToInt32(drv["ShowType"].ToString());
                list.Add(model);
            }
            if (list.Count(c => c.SubTypeName == "实验题") == 0)
            {
                QuesTypeModel lastModel = new QuesTypeModel();
                lastModel.SubTypeName = "实验题";
                lastModel.ResultMethod = 4;
                list.Add(lastModel);
            }

            return list;
        }
        #endregion
        #region 获取试题
        /// <summary>
        /// Shortcut that loads a question together with its wrong-question remark, passing
        /// isShowRemark as true.
        /// </summary>
        internal static QuestionModel getExamInfo(string questid, string columnid)
        {
            return getExamInfo(questid, columnid, true);
        }
        /// <summary>
        /// Loads a question with its points, wrong state and saved answer for the given paper;
        /// getExamInfoAccess does the work.
        /// </summary>
        internal static QuestionModel getExamInfo(string questid, bool showResult, string examid, string ColumnID)
        {
            QuestionModel exam = new QuestionModel();
            return getExamInfoAccess(questid, showResult, examid, ColumnID);
        }
        /// <summary>
        /// Returns a paper-type code for the papers linked to a catalog, looking only at the first
        /// ExamType found. An empty value or '4' gives an empty string. '3', '5' and '6' pass
        /// through unchanged. Any other value gives '1', so '2' becomes '1'.
        /// </summary>
        internal static string getExamTypeByColumnsID(string ColumnsID)
        {
            string examType = "";
            string sql = "select ExamType from Exam where id in (select resid from Cata_Res where cataid='" + ColumnsID + "')";
            DataView dv = DataBaseUtil.GetDataView(ColumnsID, sql);
            foreach (DataRowView drv in dv)
            {
                examType = drv["ExamType"].ToString();
                break;
            }
            // An empty examType also covers the case where no paper is linked, because the loop
            // then never runs.
            if (examType.Equals("") || examType.Equals("4"))
            {
                return "";
            }
            else
            {
                if (examType.Equals("3"))
                {
                    return "3";
                }
                if (examType.Equals("5"))
                {
                    return "5";
                }
                if (examType.Equals("6"))
                {
                    return "6";
                }
                return "1";
            }
        }
        /// <summary>
        /// Loads the questions of the paper that is linked to the catalog and has the given
        /// ExamType. When several papers match, the loop leaves ExamID and SkillContent set from
        /// the last row in OrderNo,id order. When none match, ExamID stays empty and the next query
        /// looks for examid ''.
        /// </summary>
        internal static ArrayList getExamListByID(string ColumnsID, string ExamType, ref string SkillContent)
        {
            ArrayList list = new ArrayList();
            string sql = "select * from Exam where ExamType = '" + ExamType + "' and  id in (select resid from Cata_Res  where cataid ='" + ColumnsID + "' ) order by OrderNo,[id]";
            DataView dv = DataBaseUtil.GetDataView(ColumnsID, sql);
            string ExamID = "";
            foreach (DataRowView drv in dv)
            {
                ExamID = drv["ID"].ToString();
                SkillContent = drv["ExamExplain"].ToString();
            }
            // Only top-level entries (questType '0') are read here; getExamInfoAccess attaches the
            // children of composite questions through their PID.
            sql = "SELECT * from ExamSub where examid = '" + ExamID + "' and questType = '0' order by orderNo,[id]";
            DataView dvQuest = DataBaseUtil.GetDataView(ColumnsID, sql);
            foreach (DataRowView drv in dvQuest)
            {
                // showResult is false, so saved answers are not loaded; points for this paper
                // still are, because ExamID is passed.
                QuestionModel exam = getExamInfo(drv["QuestID"].ToString(), false, ExamID, ColumnsID);
                list.Add(exam);
            }
            return list;
        }
        /// <summary>
        /// Builds a QuestionModel from the Question row and related tables, or returns null when
        /// the ID has no row. Points come from ExamSub for examid, wrong state from WrongExam and
        /// selection from SelectedQuest. With showResult, DoResult and RealPoint come from DoExam
        /// for this paper. A SubOwner of '1' marks a composite question, whose children
        /// getExamSubListAccess loads with the same flags.
        /// </summary>
        internal static QuestionModel getExamInfoAccess(string questid, bool showResult, string examid, string ColumnID)
        {
            QuestionModel exam = new QuestionModel();
            string sql = "SELECT Question.[ID],Question.[PID],Question.Resource,Question.Difficulty, Question.DoTime,Question.SubType,Question.Sort,Question.PlumplyJudge, Question.BlankCount,Question.SubOwner,Question.Notice,Question.OtherInfo, Question.SubjectName,Question.RefID,Question.ShowType,Question.[Section], Question.TotalCount,Question.pase1 FROM Question  WHERE (Question.[ID] = '" + questid + "')";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            bool hasData = false;
            string subOwner = "";
            string ID = "";
            // Only the first matching row is used, because the loop breaks after it.
            foreach (DataRowView drv in dv)
            {
                subOwner = drv["SubOwner"].ToString();
                ID = drv["ID"].ToString();
                exam.Id = ID;
                exam.ColumnID = ColumnID;
                exam.Resource = drv["Resource"].ToString();
                exam.SubOwner = subOwner;
                exam.Subtype = drv["SubType"].ToString();
                exam.ShowType = drv["ShowType"].ToString();
                // An empty pase1 field comes back as DBNull, whose ToString is an empty string, so
                // Ycd is empty in that case.
                if (drv["pase1"] != null)
                {
                    exam.Ycd = drv["pase1"].ToString();
                }
                // Scoring fields and the paper point are read only for questions that are not
                // composites (SubOwner '0').
                if (subOwner.Equals("0"))
                {
                    //不是子试题才有这些属性与WrongExam表里的QuestID关联的
                    exam.Difficulty = drv["Difficulty"].ToString();
                    exam.Sort = drv["Sort"].ToString();
                    exam.PlumplyJudge = drv["PlumplyJudge"].ToString();
                    // BlankCount must hold a number within Int16 range; empty text makes
                    // Convert.ToInt16 throw.
                    exam.BlankCount = Convert.ToInt16(drv["BlankCount"].ToString());
                    exam.Notice = drv["Notice"].ToString();
                    exam.OtherInfo = drv["OtherInfo"].ToString();
                    exam.Point = GetQuestPointByID(ID, examid, ColumnID);
                }
                hasData = true;
                break;
            }
            // The wrong-question lookup uses the question's own ID, so composites (SubOwner '1')
            // skip it; getExamSubListAccess checks their children one by one.
            if (subOwner.Equals("0"))
            {
                // Only the first WrongExam row supplies the remark when there are several.
                sql = "select * from WrongExam where WrongExam.QuestID =  '" + questid + "'";
                dv = DataBaseUtil.GetDataView(ColumnID, sql);
                if (dv.Count > 0)
                {
                    exam.Remark = dv[0]["Remark"].ToString();
                    exam.IsWrongExam = true;;
                }
                else
                {
                    exam.Remark = "";
                    exam.IsWrongExam = false;
                }
            }
            sql = "select * from SelectedQuest where QuestID =  '" + questid + "'";
            dv = DataBaseUtil.GetDataView(ColumnID, sql);
            if (dv.Count > 0)
            {
                exam.IsSelect = true;
            }
            else
            {
                exam.IsSelect = false;
            }
            // DoResult defaults to empty. With showResult, IsDo starts as false, and the first
            // DoExam row for this question and paper, if there is one, supplies the answer and its
            // RealPoint and sets IsDo.
            exam.DoResult = "";
            if (showResult)
            {
                //不是取单元测试的做题数据
                sql = "select * from DoExam where QuestID =  '" + questid + "' and ExamID = '" + examid + "'";
                dv = DataBaseUtil.GetDataView(ColumnID, sql);
                exam.IsDo = false;
                foreach (DataRowView drv in dv)
                {
                    exam.DoResult = drv["DoResult"].ToString();
                    exam.RealPoint = Convert.ToInt32(drv["RealPoint"].ToString());
                    exam.IsDo = true;
                    break;
                }
            }
            // Children are loaded with the same showResult and examid, so each carries its own
            // point and saved answer.
            if (subOwner.Equals("1"))
            {
                //对试题是前期页面，将里面的所有子试题加入到试题的SubItem中
                exam.SubItems = new ArrayList();
                //得到小题列表
                exam.SubItems = getExamSubListAccess(ID, showResult, examid, ColumnID);
            }
            if (hasData) { return exam; }
            else { return null; }
        }
        /// <summary>
        /// Loads the children of a composite question, ordered by OrderNo and then ID. Each child
        /// gets its point from ExamSub, its wrong state and remark, and, with showResult, the first
        /// DoExam answer for the paper. Pid is set to the parent ID passed in rather than read from
        /// the row.
        /// </summary>
        private static ArrayList getExamSubListAccess(string questpid, bool showResult, string examid, string ColumnID)
        {
            ArrayList list = new ArrayList();
            string sql = "SELECT Question.[ID],Question.[PID],Question.Resource,Question.Difficulty, Question.DoTime,Question.SubType,Question.Sort,Question.PlumplyJudge, Question.BlankCount,Question.SubOwner,Question.Notice,Question.OtherInfo, Question.SubjectName,Question.RefID,Question.ShowType,Question.[Section], Question.TotalCount,Question.pase1, Question.OrderNo FROM Question  WHERE (Question.[PID] = '" + questpid + "') order by Question.[OrderNo],Question.[ID] ASC";
            string sqlWrong;
            DataView dvWrong = null;
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            QuestionModel exam;
            foreach (DataRowView drv in dv)
            {
                exam = new QuestionModel();
                // An empty OrderNo is read as 0; otherwise it must fit Int16.
                if (drv["OrderNo"].ToString() == "")
                {
                    exam.OrderNo = 0;
                }
                else
                {
                    exam.OrderNo = Convert.ToInt16(drv["OrderNo"].ToString());
                }
                exam.Id = drv["ID"].ToString();
                exam.ColumnID = ColumnID;
                exam.Pid = questpid;
                exam.SubOwner = drv["SubOwner"].ToString();
                exam.Difficulty = drv["Difficulty"].ToString();
                exam.Subtype = drv["SubType"].ToString();
                exam.Sort = drv["Sort"].ToString();
                exam.PlumplyJudge = drv["PlumplyJudge"].ToString();
                exam.BlankCount = Convert.ToInt16(drv["BlankCount"].ToString());
                exam.Point = GetQuestPointByID(exam.Id, examid, ColumnID);
                exam.ShowType = drv["ShowType"].ToString();
                if (drv["pase1"] != null)
                {
                    exam.Ycd = drv["pase1"].ToString();
                }
                // One WrongExam query runs per child, using the child's own ID.
                sqlWrong = "select * from WrongExam where WrongExam.QuestID =  '" + exam.Id + "'";
                dvWrong = DataBaseUtil.GetDataView(ColumnID, sqlWrong);
                if (dvWrong.Count > 0)
                {
                    exam.IsWrongExam = true; ;
                    exam.Remark = dvWrong[0]["Remark"].ToString();
                }
                else
                {
                    exam.IsWrongExam = false;
                    exam.Remark = "";
                }
                exam.DoResult = "";
                if (showResult)
                {
                    //不是取单元测试的做题数据
                    sqlWrong = "select * from DoExam where QuestID =  '" + exam.Id + "' and ExamID = '" + examid + "'";
                    // RealPoint must parse as an integer; a row with empty RealPoint makes
                    // Convert.ToInt32 throw.
                    dvWrong = DataBaseUtil.GetDataView(ColumnID, sqlWrong);
                    foreach (DataRowView drvWrong in dvWrong)
                    {
                        exam.DoResult = drvWrong["DoResult"].ToString();
                        exam.RealPoint = Convert.ToInt32(drvWrong["RealPoint"].ToString());
                        break;
                    }
                }
                list.Add(exam);
            }
            return list;
        }
        /// <summary>
        /// Returns the point stored for a question in the paper's ExamSub entry. It returns 0 when
        /// examid is empty or no entry exists. The cast needs Point to hold a non-null 32-bit
        /// integer.
        /// </summary>
        private static int GetQuestPointByID(string questid, string examid, string ColumnID)
        {
            if (examid.Equals(""))
            {
                return 0;
            }
            string sql = "select [Point] from ExamSub where examid = '" + examid + "' and questid = '" + questid + "'";
            DataView dvWrong = DataBaseUtil.GetDataView(ColumnID, sql);
            if (dvWrong.Count == 0)
            {
                return 0;
            }
            else
            {
                return (Int32)dvWrong[0]["Point"];
            }
        }
        /// <summary>
        /// 查询是否生成套卷
        /// </summary>
        /// <param name="ColumnID"></param>
        /// <returns></returns>
        internal static bool GetTHCataRes(string ColumnID)
        {
            bool flag = false;
            // Returns true when at least one Cata_Res row links a resource to this catalog ID;
            // this method's summary reads that as a paper having been generated.
            string sql1 = "select * from Cata_Res where CataID= '" + ColumnID + "'";
            DataView dvRescordId = DataBaseUtil.GetDataView(ColumnID, sql1);
            if (dvRescordId.Count > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Returns the id of the first catalog row with iscolumn '4', or an empty string when there
        /// is none; the column ID only picks the database.
        /// </summary>
        internal static string GetTHCataID(string ColumnID)
        {
            string sqlc = "select * from [catalog] where iscolumn='4'";
            DataView dvc = DataBaseUtil.GetDataView(ColumnID, sqlc);
            if (dvc.Count > 0)
            {
                return dvc[0]["id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 特训题目
        /// </summary>
        /// <param name="infoStr">信息点点集合</param>
        /// <param name="subjectCode">科目</param>
        /// <param name="ColumnID">套卷id</param>
        /// <param name="pkglessid">课程id</param>
        /// <returns></returns>
        internal static QuestionModel getEspecialExam(string infoStr, string subjectCode, string ColumnID, string pkglessid)
        {
            // Picks one practice question, or returns null when nothing qualifies. The question
            // must belong to subject 'q' plus subjectCode and be linked to an info point in
            // infoStr. It must also appear in a paper of the package catalog pkglessid, have a
            // subtype whose ResultMethod is 1, 2 or 3, and not be marked isChoosed.
            QuestionModel exam = new QuestionModel();

            // The cc subquery joins QExt so the outer ordering can put questions with hasparse
            // first. The ss subquery lists the question IDs of every paper linked to pkglessid.
            string mypackageQuestSql = " (SELECT * from Question left join QExt on question.id = Qext.qid where left(Question.[id],3) = 'q" + subjectCode + "' order by QExt.hasparse desc) cc,(select examsub.questid from examsub ,cata_res  where cata_res.cataid='" + pkglessid + "' and cata_res.resid=examsub.examid ) ss  ";

            // TypeList is empty here, so the base filter keeps all top-level questions of the
            // subject, however often they were done or missed.
            string sqlWhere = GetExamSqlWhere(subjectCode, "", infoStr);
            string where = " and (";
            // Joins the subtype conditions for ResultMethod 1, 2 and 3 with 'or' inside one
            // bracket, for example ' and (Question.subtype = 'A' or Question.subtype = 'B' ) '
            // when two types match.
            int[] showtypes = new int[] { 1,2,3};
            for (int i = 0; i < showtypes.Length; i++)
            {
                if (i == 0)
                {
                    where += GetSubTypeNameByShowType(showtypes[i]);
                }
                else
                {
                    where += " or " + GetSubTypeNameByShowType(showtypes[i]);
                }
            }
            where += " ) ";
            // infoStr is placed inside in(...), so it must already be a comma-separated list of
            // quoted info-point IDs. Ordering puts questions with a parse first, then the least
            // used by ascending TotalCount, so a question set to -3 after a wrong answer comes
            // early. RandomNum follows, then a value from rnd over the ID's last four characters.
            string sql = "select top 1 Question.[id] from Question , (select distinct(questid) from InfoPoint where infopoint in(" + infoStr + ")) bb, " + mypackageQuestSql + sqlWhere + where + " and Question.[id]=ss.[questid] and  cc.[id]= bb.[questid] and (Question.isChoosed = '0' or Question.isChoosed is null or Question.isChoosed = '') and Question.[id] = bb.questid  order by cc.hasparse desc,Question.TotalCount,Question.RandomNum,rnd(clng(right(Question.[id],4)))";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            if (dv.Count == 0)
            {
                return null;
            }
            string questid = dv[0]["id"].ToString();
            // The chosen question is reloaded in full, with its wrong-question remark.
            exam = getExamInfo(questid, ColumnID);
            // Points depend on the subtype's result method. Method 1 gets 10, 20 or 30 at random,
            // because Random.Next(1, 4) returns 1 to 3. Method 2 gets 30 and method 3 gets 20.
            // Other methods keep the point that getExamInfo left.
            switch (QuesTypes.GetResult(exam.Subtype))
            {
                case 1:
                    exam.Point = 10 * new Random().Next(1, 4);
                    break;
                case 2:
                    exam.Point = 30;
                    break;
                case 3:
                    exam.Point = 20;
                    break;
            }
            // Marks the pick so later calls skip it until UpdateQuestsIsChoose clears the marks,
            // and counts one more use of the question.
            DataBaseUtil.ExeSQL(ColumnID, "update Question set TotalCount = TotalCount + 1,isChoosed = '1' where [id] = '" + questid + "'");
            return exam;
        }

        /// <summary>
        /// Loads a question with all Question columns, including WrongTimes, and returns null when
        /// no row exists. isShowRemark controls whether WrongExam is read; when it is false the
        /// remark is empty and IsWrongExam is not set. Children of composites come from
        /// getExamSubList, which sets no points or saved answers.
        /// </summary>
        internal static QuestionModel getExamInfo(string questid, string columnid, bool isShowRemark)
        {
            QuestionModel exam = new QuestionModel();
            string sql = "select * from Question where [id]= '" + questid + "'";
            DataView dv = DataBaseUtil.GetDataView(columnid, sql);
            bool hasData = false;
            string subOwner = "";
            string ID = "";
            foreach (DataRowView drv in dv)
            {
                subOwner = drv["SubOwner"].ToString();
                ID = drv["ID"].ToString();
                exam.Id = ID;
                exam.ColumnID = columnid;
                exam.Resource = drv["Resource"].ToString();
                exam.SubOwner = subOwner;
                exam.Subtype = drv["SubType"].ToString();
                exam.ShowType = drv["ShowType"].ToString();
                // WrongTimes must hold a number within Int16 range, because empty text makes
                // Convert.ToInt16 throw.
                exam.WrongTimes = Convert.ToInt16(drv["WrongTimes"].ToString());
                if (subOwner.Equals("0"))
                {
                    if (isShowRemark)
                    {
                        string sqlRemark = "select * from WrongExam where QuestID = '" + questid + "'";
                        DataView dvRemark = DataBaseUtil.GetDataView(columnid, sqlRemark);
                        if (dvRemark.Count == 0)
                        {
                            exam.Remark = "";
                            exam.IsWrongExam = false;
                        }
                        else
                        {
                            exam.Remark = dvRemark[0]["Remark"].ToString();
                            exam.IsWrongExam = true;
                        }
                    }
                    else
                    {
                        exam.Remark = "";
                    }
                    exam.Difficulty = drv["Difficulty"].ToString();
                    exam.Sort = drv["Sort"].ToString();
                    exam.PlumplyJudge = drv["PlumplyJudge"].ToString();
                    exam.BlankCount = Convert.ToInt16(drv["BlankCount"].ToString());
                    exam.Notice = drv["Notice"].ToString();
                    exam.OtherInfo = drv["OtherInfo"].ToString();
                    exam.DoResult = "";
                    if (drv["pase1"] != null)
                    {
                        exam.Ycd = drv["pase1"].ToString();
                    }
                }
                // The selection check runs inside the loop, so it happens only when the question
                // row exists.
                sql = "select * from SelectedQuest where QuestID =  '" + questid + "'";
                dv = DataBaseUtil.GetDataView(columnid, sql);
                if (dv.Count > 0)
                {
                    exam.IsSelect = true;
                }
                else
                {
                    exam.IsSelect = false;
                }
                hasData = true;
                break;
            }
            if (subOwner.Equals("1"))
            {
                //对试题是前期页面，将里面的所有子试题加入到试题的SubItem中
                exam.SubItems = new ArrayList();
                //得到小题列表
                exam.SubItems = getExamSubList(ID, columnid);
            }
            if (hasData) { return exam; }
            else { return null; }
        }
        #endregion
        #region 保存做的题目记录
        /// <summary>
        /// Saves one answered question. With a non-empty examid, it updates this paper's DoExam row
        /// for the question or inserts one with a new ID from GetMaxIDString. For non-composite
        /// questions it then sets the upload flag, may upload, and updates the wrong-question
        /// state. Last, it increments TotalTimes. Returns the rows changed by the DoExam write plus
        /// those changed by that last Question update.
        /// </summary>
        internal static int UpDateDoExamRecord(QuestionModel exam, string examid, string userid, string ColumnID, bool islogin)
        {
            int result = 0;
            bool FindFlag = false;
            string DoExamID = "";
            string sql;
            // DoResult null is turned into an empty string only inside this branch.
            if (examid.Length > 0)
            {
                string sqlExam = "select [id] from DoExam where examID = '" + examid + "' and QuestID = '" + exam.Id + "'";

                DataView dvExam = DataBaseUtil.GetDataView(ColumnID, sqlExam);
                foreach (DataRowView drv in dvExam)
                {
                    FindFlag = true;
                    DoExamID = drv["ID"].ToString();
                }
                if (exam.DoResult == null)
                {
                    exam.DoResult = "";
                }
                if (FindFlag)
                {
                    // Single quotes in the answer are doubled for the SQL literal, and RealPoint
                    // is truncated to an int before it is written.
                    sql = "update DoExam set DoResult = '" + exam.DoResult.Replace("'", "''") + "',LastAccuracy = " + exam.Accuracy + ",realPoint = " + (int)exam.RealPoint + " where id = '" + DoExamID + "'";
                    result = DataBaseUtil.ExeSQL(ColumnID, sql);

                }
                else
                {
                    // The new DoExam row ID comes from GetMaxIDString, which is called without a
                    // column ID.
                    string doExamID = DataBaseUtil.GetMaxIDString("DoExam");
                    sql = "insert into DoExam(id,Examid,QuestID,DoResult,LastAccuracy,realPoint) values('" + doExamID + "','" + examid + "','" + exam.Id + "','" + exam.DoResult.Replace("'", "''") + "'," + exam.Accuracy + "," + (int)exam.RealPoint + ");";
                    result = DataBaseUtil.ExeSQL(ColumnID, sql);
                }
            }
            //做题记录试题表
            if (exam.SubOwner.Equals("0"))
            {
                // For PlumplyJudge '是', the question is judged right or wrong as a whole and
                // uploaded as IsRight. Other questions are scored by points and uploaded as the
                // percentage PerPoint.
                if (exam.PlumplyJudge.Equals("是"))
                {
                    // Only a non-empty answer has its upload flag set to '0' and, when logged in,
                    // is sent. An unanswered question still updates the wrong set below.
                    if (exam.DoResult.Length > 0)
                    {
                        //选择（判断方式不为做对做错）
                        UpdateDoexamUploadno(exam, examid, exam.Id, ColumnID);

                        // When not logged in, the DoExam row stays flagged '0', so
                        // getExamListNoUplodad can send it later.
                        if (islogin)
                        {
                            //试题信息提交
                            UploadQuesInfo(exam, examid, exam.Id, ColumnID);
                        }
                    }
                    // A wrong answer adds or resets the WrongExam entry and sets TotalCount to -3,
                    // so the question sorts first in later picks. A right answer advances the
                    // wrong-question status and, if TotalCount is negative, raises it to the
                    // current maximum.
                    if (!exam.IsRight)
                    {
                        #region 错误试题集
                        InsertWrongExam(exam, ColumnID, "");
                        UpdataWrongQuest(exam.Id, ColumnID);
                        #endregion
                    }
                    else
                    {
                        UpdateWrongQuestStatus(exam.Id, ColumnID, true);
                        UppdateDoRightQuest(exam.Id, ColumnID);
                    }
                }
                else
                {
                    //非选择（判断方式为按实际情况打分）
                    UpdateDoexamUploadno(exam, examid, exam.Id, ColumnID);

                    if (islogin)
                    {
                        // PerPoint is the percentage of the full point earned, rounded to two
                        // places. For example, RealPoint 7 of Point 10 gives 7 * 100 / 10 = 70. A
                        // zero point gives 0, so there is no division by zero.
                        if (exam.Point > 0)
                        {
                            exam.PerPoint = System.Math.Round(Convert.ToDecimal((exam.RealPoint * 100 / ((float)exam.Point))), 2);
                        }
                        else
                        {
                            exam.PerPoint = 0M;
                        }
                        //试题信息提交
                        UploadQuesInfo(exam, examid, exam.Id, ColumnID);
                    }
                }




            }
            string sqlUpd = "";
            // Accuracy of 60 or more counts as a pass. Below 60, WrongTimes also grows, and
            // GetExamSqlWhere filters on WrongTimes when picking by times wrong.
            if (exam.Accuracy >= 60)
            {
                sqlUpd = "update Question set TotalTimes = (TotalTimes + 1)  where id = '" + exam.Id + "'";
            }
            else
            {
                sqlUpd = "update Question set TotalTimes = (TotalTimes + 1), WrongTimes = (WrongTimes + 1) where id = '" + exam.Id + "'";
            }
            result = result + DataBaseUtil.ExeSQL(ColumnID, sqlUpd);
            return result;
        }

        /// <summary>
        /// Undoes the mark set by UpdataWrongQuest. When TotalCount is negative, it becomes the
        /// highest TotalCount in Question, which moves the question to the back of least-used
        /// ordering. Returns the rows updated, or 0 when the count is not negative or the question
        /// is missing.
        /// </summary>
        private static int UppdateDoRightQuest(string questid, string ColumnID)
        {
            string sqlq = "select TotalCount from question where id = '" + questid + "'";
            DataView dvq = DataBaseUtil.GetDataView(ColumnID, sqlq);
            if (dvq.Count > 0)
            {
                // The cast requires TotalCount to be a non-null 32-bit integer.
                if (((Int32)dvq[0][0]) < 0)
                {
                    sqlq = "select max(TotalCount) from question";
                    // The maximum is taken over all questions in the database, not only those of
                    // one subject.
                    int mt = (Int32)DataBaseUtil.GetDataView(ColumnID, sqlq)[0][0];
                    sqlq = "update question set TotalCount = " + mt + " where id = '" + questid + "'";
                    return DataBaseUtil.ExeSQL(ColumnID, sqlq);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Sets TotalCount to -3, so the ascending TotalCount ordering in getExamListTest and
        /// getEspecialExam ranks the question ahead of questions with non-negative counts.
        /// </summary>
        private static int UpdataWrongQuest(string questid, string ColumnID)
        {
            string sql = "update question set TotalCount = -3 where id = '" + questid + "'";
            return DataBaseUtil.ExeSQL(ColumnID, sql);
        }
        /// <summary>
        /// Advances or resets the status of a WrongExam entry and then refreshes info-tree flags. A
        /// wrong answer sets '0'. A right answer moves '1' to '2' and any value other than '1' or
        /// '2' to '1'. At '2' it returns 0 without updating. Example: a question missed and then
        /// answered right twice goes 0, 1, 2. Returns 0 when the question is not in WrongExam.
        /// </summary>
        internal static int UpdateWrongQuestStatus(string questid, string ColumnID, bool isRight)
        {
            DataView dataIsWrong;
            string sqlStatus = "select status from wrongexam where questid='" + questid + "'";
            dataIsWrong = DataBaseUtil.GetDataView(ColumnID, sqlStatus);
            if (dataIsWrong.Count == 0)
            {
                return 0;
            }
            string status = dataIsWrong[0]["status"].ToString();
            if (isRight)
            {
                if (status.Equals("2"))
                {
                    return 0;
                }
                if (status.Equals("1"))
                {
                    status = "2";
                }
                else
                {
                    status = "1";
                }
            }
            else
            {
                status = "0";
            }

            // CreateTime is set to now whenever the status is written; GetWrongQuesListByInfoId
            // orders by this time.
            sqlStatus = "update WrongExam set CreateTime=now,Status='" + status + "'  where questid = '" + questid + "'";
            int result1 = DataBaseUtil.ExeSQL(ColumnID, sqlStatus);
            UpdateInfoTreeStatus(questid, ColumnID);
            return result1;
        }

        /// <summary>
        /// Overwrites the remark of the WrongExam entry, doubling single quotes. A null remark
        /// becomes an empty string, because concatenating null adds nothing.
        /// </summary>
        internal static int UpdateWrongQuestRemark(string questid, string ColumnID, string remark)
        {
            string sqlStatus = "update WrongExam set remark = '" + (remark == null ? null : remark.Replace("'", "''")) + "' where questid = '" + questid + "'";

            return DataBaseUtil.ExeSQL(ColumnID, sqlStatus);
        }
        #endregion
        #region 保存做的试卷记录
        /// <summary>
        /// Finds the question at orderNo in a paper and loads it with its saved answer and point.
        /// Returns null when no ExamSub row has that orderNo; if several do, the first row returned
        /// is used.
        /// </summary>
        internal static QuestionModel GetExamByExamidAndOrderNo(string examid, int orderNo, string ColumnID)
        {
            string ExamidSql = "select * from ExamSub where examid = '" + examid + "' and orderNo = " + orderNo + "";
            DataView dvex = DataBaseUtil.GetDataView(ColumnID, ExamidSql);
            if (dvex.Count == 0)
            {
                return null;
            }
            else
            {
                return getExamInfo(dvex[0]["questid"].ToString(), true, examid, ColumnID);
            }
        }

        /// <summary>
        /// Appends one top-level question to a paper unless the paper already holds it as questtype
        /// '0', in which case it returns false. The entry ID is 'Z' plus the next TestExamSub ID.
        /// Returns true only when exactly one row was inserted.
        /// </summary>
        internal static bool InsertExaminationByQuest(QuestionModel exam, string examid, int OrderNo, string ColumnID)
        {
            string sql = "select * from ExamSub where examid = '" + examid + "' and questid = '" + exam.Id + "' and questtype = '0'";
            if (DataBaseUtil.GetDataView(ColumnID, sql).Count == 0)
            {
                string testExamID = "Z" + DataBaseUtil.GetMaxIDString("TestExamSub");
                int ret = 0;
                // When LLTest.exe sits in the application's startup folder, the insert uses the
                // ExeSQL overload without a column ID instead of the column's database.
                if (File.Exists(Application.StartupPath + "\\LLTest.exe"))
                {
                    ret = DataBaseUtil.ExeSQL("insert into ExamSub([id],ExamID,Questid,QuestType,OrderNo,Point) values('" + testExamID + "','" + examid + "','" + exam.Id + "','0'," + OrderNo + "," + exam.Point + ");");
                }
                else
                {
                    ret = DataBaseUtil.ExeSQL(ColumnID, "insert into ExamSub([id],ExamID,Questid,QuestType,OrderNo,Point) values('" + testExamID + "','" + examid + "','" + exam.Id + "','0'," + OrderNo + "," + exam.Point + ");");
                }
                if (ret == 1)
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
        /// 添加测试后记录
        /// </summary>
        /// <param name="userid">用户ID </param>
        /// <param name="examid">考试ID</param>
        /// <param name="beginTime">考试开始时间</param>
        /// <param name="endTime">考试结束时间</param>
        /// <param name="totalPoint">总分</param>
        /// <returns></returns>
        internal static int SaveExamTime(string userid, string examid, DateTime beginTime, DateTime endTime, int totalPoint, string ColumnID)
        {
            // A null or empty examid returns -1 without writing. Otherwise one DoExamTime row is
            // added with a new ID and both times written as 'yyyy-MM-dd HH:mm:ss', and the
            // affected row count is returned.
            if (examid == null || examid == "")
            {
                return -1;
            }
            string sql;
            string dextid = DataBaseUtil.GetMaxIDString("DoExamTime");
            sql = " insert into DoExamTime(id,Examid,begintime,endtime,point) values('" + dextid + "','" + examid + "','" + beginTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + endTime.ToString("yyyy-MM-dd HH:mm:ss") + "'," + totalPoint + ") ";
            return DataBaseUtil.ExeSQL(ColumnID, sql);
        }
        #endregion
        #region 试题选择
        /// <summary>
        /// 按条件取试卷
        /// </summary>
        /// <param name="SubTypeList">选择的试题类型</param>
        /// <param name="TypeList">选择的试题题型</param>
        /// <param name="infoStr">信息点集合</param>
        /// <param name="subjectCode">科目</param>
        /// <param name="totalCount">总题数</param>
        /// <param name="ColumnID">栏目</param>
        /// <returns></returns>
        internal static ArrayList getExamListTest(string SubTypeList, string TypeList, string infoStr, string subjectCode, ref int totalPoint, int totalCount, string ColumnID)
        {
            // Builds a practice paper of up to totalCount questions and returns their full models
            // with points scaled to 100, or null when too few questions qualify. It counts the
            // candidates and splits them by subtype. It then chooses how many to take per subtype,
            // orders the subtypes by showNum, and takes the least-used questions of each. Finally
            // it counts their use and assigns points; totalPoint receives the sum.
            ArrayList list = new ArrayList();
            // ss lists every question in the papers linked to ColumnID. It is joined only when
            // info points are given, so with an empty infoStr the candidates are all top-level
            // questions of the subject.
            string mypackageQuestSql = " (select examsub.questid from examsub ,cata_res  where cata_res.cataid='" + ColumnID + "' and cata_res.resid=examsub.examid ) ss ";
            string sqlWhere = GetExamSqlWhere(subjectCode, TypeList, infoStr);
            string sql = "";
            bool isNoInfo = infoStr.Equals("");
            if (isNoInfo)
            {
                sql = "select count([id]) as totalCount from Question " + sqlWhere;
            }
            else
            {
                sql = "select count([id]) as totalCount from Question ,(select distinct(questid) from infopoint where infopoint in(" + infoStr + ")) bb, " + mypackageQuestSql + sqlWhere + " and Question.[id] = bb.questid and Question.[id]=ss.[questid] ";
            }
            // The candidate count must reach both QuestionUtil.QUESTCOUNTMIN and totalCount, or
            // null is returned.
            int questAllCount = (Int32)DataBaseUtil.GetDataView(ColumnID, sql)[0]["totalCount"];
            if (questAllCount < QuestionUtil.QUESTCOUNTMIN)
            {
                return null;
            }
            //修改组题时信息点和题量之间的关系判断
            if (questAllCount < totalCount)
            {
                return null;
            }
            if (isNoInfo)
            {
                // Subtypes come back ordered by candidate count, smallest first; the trimming step
                // below depends on this order.
                sql = "select SubType, count(*) as TotalCount, 0 as OrderNum from Question " + sqlWhere + " group by subtype  order by Count(*)";
            }
            else
            {
                sql = "select Question.SubType, count(*) as TotalCount, 0 as OrderNum from Question ,(select distinct(questid) from infopoint where infopoint in(" + infoStr + ")) bb, " + mypackageQuestSql + sqlWhere + " and Question.[id] = bb.questid and Question.[id]=ss.[questid] group by Question.subtype  order by Count(*)";
            }
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            if (dv.Count < 1)
            {
                return null;
            }
            string SubType = "";
            string SubTypeString = "";
            int Count = 0;
            int TotalCount = 0;
            // Each kept subtype is recorded as 'name|count' and joined with commas, for example
            // 'A|2,B|5,C|9', while TotalCount sums the kept counts. SubTypeList is tested with
            // IndexOf, so a subtype is kept when its name occurs anywhere in that string.
            if (SubTypeList.Equals(""))
            {
                foreach (DataRowView drv in dv)
                {
                    SubType = drv["subType"].ToString();
                    TotalCount += Convert.ToInt32(drv["TotalCount"].ToString());
                    if (Count == 0)
                    {
                        SubTypeString = SubType + "|" + drv["TotalCount"].ToString();
                    }
                    else
                    {
                        SubTypeString = SubTypeString + "," + SubType + "|" + drv["TotalCount"].ToString();
                    }
                    Count++;
                }
            }
            else
            {
                foreach (DataRowView drv in dv)
                {
                    SubType = drv["subType"].ToString();
                    if (SubTypeList.IndexOf(SubType) >= 0)
                    {
                        TotalCount += Convert.ToInt32(drv["TotalCount"].ToString());
                        if (Count == 0)
                        {
                            SubTypeString = SubType + "|" + drv["TotalCount"].ToString();
                        }
                        else
                        {
                            SubTypeString = SubTypeString + "," + SubType + "|" + drv["TotalCount"].ToString();
                        }
                        Count++;
                    }
                }
            }
            string[] questIdArr = null;
            if (SubTypeString.Equals(""))
            {
                return null;
            }
            else
            {


                // With more subtypes than questions wanted, only the last totalCount entries,
                // which have the most candidates, are kept. Example: 'A|2,B|5,C|9' with totalCount
                // 2 starts at index 3 - 2 = 1 and gives 'B|5,C|9'.
                if (SubTypeString.Split(',').Length > totalCount)
                {
                    string[] tmp = SubTypeString.Split(',');
                    SubTypeString = "";
                    int j = 0;
                    for (int i = tmp.Length - totalCount; i < tmp.Length; i++)
                    {
                        if (j == 0)
                        {
                            SubTypeString = tmp[i];
                        }
                        else
                        {
                            SubTypeString = SubTypeString + "," + tmp[i];
                        }
                        j++;
                    }

                }

                string[] subTypeArr = SubTypeString.Split(',');
                int[] questNum = new int[subTypeArr.Length];
                int tmpCount = 0;
                // Each kept subtype that has candidates starts with one question;
                // GetQuestCountSubTypeTest spreads the rest when the starting sum is below
                // totalCount.
                for (int i = 0; i < subTypeArr.Length; i++)
                {
                    int tmp = Convert.ToInt32(subTypeArr[i].Split('|')[1]);
                    if (tmp > 0)
                        tmp = 1;
                    else
                        tmp = 0;
                    tmpCount += tmp;
                    questNum[i] = tmp;
                }
                if (tmpCount < totalCount)
                {
                    questNum = GetQuestCountSubTypeTest(questNum, subTypeArr, totalCount, TotalCount);
                }

                // Counts and subtype entries are reordered together by showNum; subTypeArr is
                // passed by ref so the names stay lined up with their counts.
                questNum = OrderByQuestType(questNum, ref subTypeArr, subjectCode, ColumnID);

                int allNum = 0;
                for (int i = 0; i < questNum.Length; i++)
                {
                    allNum += questNum[i];
                }
                // The ID array is sized from the planned counts, and each subtype then fills its
                // share with its least-used questions.
                questIdArr = new string[allNum];
                int m = 0;
                for (int i = 0; i < subTypeArr.Length; i++)
                {
                    if (questNum[i] > 0)
                    {
                        if (isNoInfo)
                        {
                            sql = "select top " + questNum[i] + " [id] from Question " + sqlWhere + " and subtype = '" + subTypeArr[i].Split('|')[0] + "' order by TotalCount,RandomNum,rnd(clng(right([id],4)))";
                        }
                        else
                        {

                            sql = "select top " + questNum[i] + " Question.[id] from Question , (select distinct(questid) from infopoint where infopoint in(" + infoStr + ")) bb, " + mypackageQuestSql + sqlWhere + " and Question.[id]=ss.[questid] and Question.[id] = bb.questid  and Question.subtype = '" + subTypeArr[i].Split('|')[0] + "' order by Question.TotalCount,Question.RandomNum ,rnd(clng(right(Question.[id],4)))";
                        }
                        DataView dvList = DataBaseUtil.GetDataView(ColumnID, sql);
                        int n = 1;
                        foreach (DataRowView drvList in dvList)
                        {
                            // The counter caps the rows taken at questNum[i], so m does not run
                            // past the slots planned for this subtype.
                            if (n > questNum[i]) { break; }

                            questIdArr[m] = drvList["id"].ToString();
                            m++;
                            n++;
                        }
                    }
                }
            }
            // Fewer picked IDs than QuestionUtil.QUESTCOUNTMIN also returns null.
            if (questIdArr.Length < QuestionUtil.QUESTCOUNTMIN)
            {
                return null;
            }
            // Each picked question is loaded and its TotalCount incremented, so it ranks later in
            // future picks.
            for (int i = 0; i < questIdArr.Length; i++)
            {
                list.Add(getExamInfo(questIdArr[i], ColumnID));
                DataBaseUtil.ExeSQL(ColumnID, "update Question set TotalCount = TotalCount + 1 where [id] = '" + questIdArr[i] + "'");
            }
            list = SetQuesListPoint(list, ref totalPoint, subjectCode, ColumnID);
            return list;
        }

        /// <summary>
        /// Raises the per-subtype counts toward totalCount. Every entry but the last gains
        /// (available - current) * (totalCount - current sum) / totalQuestCount, using integer
        /// division. The last takes whatever is still missing, capped at its available count, so
        /// the sum can stay below totalCount. Example: 'A|3','B|7' with counts [1,1], totalCount 6
        /// and total 10. A gains 2 * 4 / 10 = 0, and B gains 4 to reach 5, giving [1,5].
        /// </summary>
        private static int[] GetQuestCountSubTypeTest(int[] QuestCount, string[] subtype, int totalCount, int totalQuestCount)
        {
            int tempQuestCount = 0;
            for (int i = 0; i < QuestCount.Length; i++)
            {
                tempQuestCount += QuestCount[i];
            }
            int tmp = 0;

            if (tempQuestCount < totalCount)
            {
                for (int i = 0; i < subtype.Length; i++)
                {
                    if (i == subtype.Length - 1)
                    {
                        QuestCount[i] += (totalCount - tempQuestCount);
                        if (QuestCount[i] > Convert.ToInt32(subtype[i].Split('|')[1]))
                        {
                            QuestCount[i] = Convert.ToInt32(subtype[i].Split('|')[1]);
                        }
                    }
                    else
                    {
                        tmp = (Convert.ToInt32(subtype[i].Split('|')[1]) - QuestCount[i]) * (totalCount - tempQuestCount) / totalQuestCount;
                        QuestCount[i] += tmp;
                        tempQuestCount += tmp;
                    }
                }

            }
            return QuestCount;
        }
        /// <summary>
        /// 按照类型顺序调整次数
        /// </summary>
        /// <param name="QuestCount"></param>
        /// <param name="subTypeArr"></param>
        /// <param name="subjectCode"></param>
        /// <returns></returns>
        private static int[] OrderByQuestType(int[] QuestCount, ref string[] subTypeArr, string subjectCode, string ColumnID)
        {

            // Sorts the subtypes by the showNum from getSubTypeOrder with a bubble sort that stops
            // early when a pass makes no swap, moving the counts and 'name|count' entries along. A
            // subtype missing from the table reads as null, which Convert.ToInt32 turns into 0, so
            // it sorts first.
            Hashtable htSubType = getSubTypeOrder(subjectCode, ColumnID);
            int[] orderArr = new int[QuestCount.Length];
            for (int i = 0; i < orderArr.Length; i++)
            {
                orderArr[i] = Convert.ToInt32((string)htSubType[subTypeArr[i].Split('|')[0]]);
            }
            //按照orderArr排序
            for (int i = 0; i < orderArr.Length; i++)
            {
                bool flag = false;
                // Each pass walks from the end toward i, carrying the smallest remaining showNum
                // to position i.
                for (int j = orderArr.Length - 1; j > i; j--)
                {
                    if (orderArr[j] < orderArr[j - 1])
                    {
                        int temp = orderArr[j];
                        orderArr[j] = orderArr[j - 1];
                        orderArr[j - 1] = temp;
                        temp = QuestCount[j];
                        QuestCount[j] = QuestCount[j - 1];
                        QuestCount[j - 1] = temp;
                        string tempstr = subTypeArr[j];
                        subTypeArr[j] = subTypeArr[j - 1];
                        subTypeArr[j - 1] = tempstr;
                        flag = true;
                    }
                }
                if (!flag)
                {
                    break;
                }
            }
            return QuestCount;
        }

        /// <summary>
        /// Maps each subtype name of the subject to its showNum as text; a duplicate name makes
        /// Hashtable.Add throw.
        /// </summary>
        private static Hashtable getSubTypeOrder(string subjectCode, string ColumnID)
        {
            Hashtable htSubTypePoint = new Hashtable();
            string sql = "select * from questType where subjectCode = '" + subjectCode + "' order by showNum";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            foreach (DataRowView drv in dv)
            {
                htSubTypePoint.Add(drv["SubTypeName"].ToString(), drv["showNum"].ToString());
            }
            return htSubTypePoint;
        }
        /// <summary>
        /// 套卷题型排序
        /// </summary>
        /// <param name="subjectCode"></param>
        /// <returns></returns>
        internal static string[] getSubjectQuesType(string subjectCode,string ColumnsID)       
        {
            // Returns the subtype names of the subject flagged isShowInTH, highest showNum first
            // and then issimple descending; the array is empty when none match.
            string sql = "select * from QuestType where subjectCode = '" + subjectCode + "' and isShowInTH='1' order by showNum desc,issimple desc";
            DataView dv = DataBaseUtil.GetDataView(ColumnsID, sql);
            string[] questType = new string[dv.Count];
            int n = 0;
            foreach (DataRowView drv in dv)
            {
                questType[n] = drv["SubTypeName"].ToString();
                n++;
            }
            return questType;
        }
        /// <summary>
        /// 设置实际分值
        /// </summary>
        /// <param name="list"></param>
        /// <param name="TotalPoint"></param>
        /// <param name="subjectCode"></param>
        /// <returns></returns>
        private static ArrayList SetQuesListPoint(ArrayList list, ref int TotalPoint, string subjectCode, string ColumnID)
        {
            // Gives each question its share of 100 points and returns the list in its original
            // order. Composite questions are replaced by their children for scoring. The raw
            // weight is the subtype's PointProp, multiplied by BlankCount for result method 4.
            // SplitCent turns the weights into percentages. Setting Point on newList entries
            // updates the same objects held in list and in SubItems.
            Hashtable htSubTypePoint = getSubTypePoint(subjectCode, ColumnID);
            string[] QuestType = GetQuestType(subjectCode, "0", ColumnID);
            int[] QuestCount = new int[QuestType.Length];

            //复合试题要与包含在其中的子试题排列
            ArrayList newList = new ArrayList();
            for (int i = 0; i < list.Count; i++)
            {
                QuestionModel exam = (QuestionModel)list[i];
                if (exam.SubOwner.Equals("0"))
                {
                    // Only non-composite questions are scored directly; a composite's own entry
                    // gets no point here, only its children do.
                    newList.Add(exam);
                }
                else
                {
                    for (int j = 0; j < exam.SubItems.Count; j++)
                    {
                        QuestionModel subExam = (QuestionModel)exam.SubItems[j];
                        newList.Add(subExam);
                    }
                }
            }
            int[] point = new int[newList.Count];
            for (int i = 0; i < newList.Count; i++)
            {
                QuestionModel exam = (QuestionModel)newList[i];
                //多空的分值为单个空的分值乘以空的数量
                if (QuesTypes.GetResult(exam.Subtype) == 4)
                {
                    // Example for result method 4: three blanks with PointProp 2 weigh 6. A
                    // subtype missing from the PointProp table reads as null and converts to 0.
                    point[i] = exam.BlankCount * Convert.ToInt32((string)htSubTypePoint[exam.Subtype]);
                }
                else
                {
                    point[i] = Convert.ToInt32((string)htSubTypePoint[exam.Subtype]);
                }

            }
            //将各试题的分值折算成百分比
            SplitCent(newList, point);
            //得到折算后的总分值
            TotalPoint = 0;
            // SplitCent has already reordered newList and point together, so index i still pairs
            // each question with its own percentage.
            for (int i = 0; i < newList.Count; i++)
            {
                ((QuestionModel)newList[i]).Point = point[i];
                TotalPoint += point[i];
            }
            return list;
        }

        /// <summary>
        /// Returns the subtype names of the subject whose issimple equals the argument, ordered by
        /// showNum.
        /// </summary>
        internal static string[] GetQuestType(string subjectCode, string isSimple, string ColumnID)
        {
            string sql = "select * from questType where subjectCode = '" + subjectCode + "' and issimple = '" + isSimple + "' order by issimple,showNum";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            string[] questType = new string[dv.Count];
            int n = 0;
            foreach (DataRowView drv in dv)
            {
                questType[n] = drv["SubTypeName"].ToString();
                n++;
            }
            return questType;
        }

        /// <summary>
        /// Maps each subtype name with issimple '0' to its PointProp text, which SetQuesListPoint
        /// uses as the raw weight; duplicate names make Hashtable.Add throw.
        /// </summary>
        private static Hashtable getSubTypePoint(string subjectCode, string ColumnID)
        {
            Hashtable htSubTypePoint = new Hashtable();
            string sql = "select * from QuestType where subjectCode = '" + subjectCode + "' and issimple = '0'";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            foreach (DataRowView drv in dv)
            {
                htSubTypePoint.Add(drv["SubTypeName"].ToString(), drv["PointProp"].ToString());
            }
            return htSubTypePoint;
        }
        /// <summary>
        /// Rescales integer weights into percentages, sorting cent ascending and reordering sub in
        /// step; throws when the lengths differ. Every item but the last gets floor(weight * 100 /
        /// total), at least 1, clipped so the running sum does not pass 100. The last gets the
        /// remainder, or 1 once 100 is used. Example: [5,2,3] sorts to [2,3,5], total 10, giving
        /// 20, 30 and 50.
        /// </summary>
        internal static void SplitCent(ArrayList sub, int[] cent)
        {
            if (sub.Count != cent.Length)
            {
                throw new Exception("Invalid!");
            }
            for (int i = 0; i < cent.Length; i++)
            {
                bool flag = false;
                for (int j = cent.Length - 1; j > i; j--)
                {
                    if (cent[j] < cent[j - 1])
                    {
                        int temp = cent[j];
                        cent[j] = cent[j - 1];
                        cent[j - 1] = temp;
                        object o = sub[j];
                        sub[j] = sub[j - 1];
                        sub[j - 1] = o;
                        flag = true;
                    }
                }
                if (!flag)
                {
                    break;
                }
            }
            float total = 0;
            for (int i = 0; i < cent.Length; i++)
            {
                total += cent[i];
            }
            float cur = 0;
            for (int i = 0; i < cent.Length - 1; i++)
            {
                if (cur >= 100)
                {
                    cent[i] = 1;
                }
                else
                {
                    // Example: [1,1,1] has total 3, so the first two get 33 each and the last gets
                    // 100 - 66 = 34.
                    cent[i] = (int)(cent[i] * 100 / total);
                    if (cent[i] <= 0)
                    {
                        cent[i] = 1;
                    }
                    // Clipping lets the running sum land exactly on 100; after that, the remaining
                    // items get 1 each, so the sum can then exceed 100.
                    if (cent[i] + cur >= 100)
                    {
                        cent[i] = 100 - (int)cur;
                    }
                }
                cur += cent[i];
            }
            if (cur >= 100)
            {
                cent[cent.Length - 1] = 1;
            }
            else
            {
                cent[cent.Length - 1] = (int)(100 - cur);
            }
        }
        #endregion
        #region 保存试卷（题）记录
        /// <summary>
        /// 保存试卷记录
        /// </summary>
        /// <param name="items">试卷记录</param>
        /// <param name="examid">试卷记录</param>
        /// <param name="userid"></param>
        /// <param name="islogin">是否保存做题情况到後台</param>
        /// <returns></returns>
        internal static int SaveExamInfo(ArrayList items, string examid, string userid, string ColumnID, bool islogin)
        {
            // Saves every question in items through UpDateDoExamRecord. A composite question is
            // recorded itself, and then so is each child whose SubOwner is '0'.
            int result = 0;
            float totalPoint = 0;
            for (int i = 0; i < items.Count; i++)
            {
                QuestionModel exam = (QuestionModel)items[i];
                // totalPoint adds up RealPoint of questions and children.
                totalPoint += exam.RealPoint;
                if (exam.SubOwner.Equals("0"))
                {
                    result = UpDateDoExamRecord(exam, examid, userid, ColumnID, islogin);
                }
                else
                {
                    result += UpDateDoExamRecord(exam, examid, userid, ColumnID, islogin);
                    for (int j = 0; j < exam.SubItems.Count; j++)
                    {
                        QuestionModel subExam = (QuestionModel)exam.SubItems[j];
                        totalPoint += subExam.RealPoint;
                        if (subExam.SubOwner.Equals("0"))
                        {
                            result += UpDateDoExamRecord(subExam, examid, userid, ColumnID, islogin);
                        }
                    }
                }
            }
            return result;
        }


        #endregion





        /// <summary>
        /// Pages the papers whose columnid equals ColumnID. RowsCount receives the total number of
        /// such papers. The returned view holds page CurPage, of size PageSize, in descending ID
        /// order. indvTree receives the DoExamTime rows (examid, point, begintime) of the papers on
        /// that page, newest paper and latest start first.
        /// </summary>
        internal static DataView GetExamListByColumnID(string ColumnID, ref int RowsCount, int PageSize, int CurPage, ref DataView indvTree)
        {
            string strWhere = " columnid='" + ColumnID + "'";
            string strSQL = "select Count(*) as AllSNUM from exam  where " + strWhere;
            foreach (DataRowView drv in DataBaseUtil.GetDataView(ColumnID, strSQL))
            {
                RowsCount = Convert.ToInt32(drv["AllSNUM"].ToString());
            }
            strSQL = DBPage.GetPageSQL("exam", CurPage, PageSize, "*", "[ID]", "[ID] desc", strWhere);
            DataView dvindv = DataBaseUtil.GetDataView(ColumnID, strSQL);
            strSQL = DBPage.GetPageSQL("exam", CurPage, PageSize, "[ID]", "[ID]", "[ID] desc", strWhere);
            // The second page query selects only IDs, so it can serve as the join source for the
            // attempt rows of the same page.
            strSQL = "select examid,point,begintime from doexamtime d,(" + strSQL + ") bb where d.examid=bb.id order by bb.id desc,begintime desc";
            indvTree = DataBaseUtil.GetDataView(ColumnID, strSQL);
            return dvindv;
        }


        /// <summary>
        /// Loads the top-level questions of a paper in OrderNo and then questid order, without
        /// saved answers; returns null when the paper has no entries.
        /// </summary>
        internal static ArrayList getExamListByExamID(string examid, string ColumnsID)
        {
            ArrayList list = new ArrayList();
            string sql = "select QuestID from ExamSub where examid = '" + examid + "' and questtype = '0' order by OrderNo asc,questid";
            DataView dv = DataBaseUtil.GetDataView(ColumnsID, sql);
            if (dv.Count == 0)
            {
                return null;
            }
            string[] QuestIDArr = new string[dv.Count];
            int n = 0;
            foreach (DataRowView drv in dv)
            {
                QuestIDArr[n] = drv["QuestID"].ToString();
                n++;
            }
            for (int i = 0; i < QuestIDArr.Length; i++)
            {
                list.Add(getExamInfo(QuestIDArr[i], false, examid, ColumnsID));
            }

            return list;
        }
        /// <summary>
        /// Loads the children of a composite question, ordered by OrderNo and then ID, with their
        /// descriptive fields but no points, wrong state or answers; an empty OrderNo becomes 0.
        /// </summary>
        private static ArrayList getExamSubList(string questpid, string ColumnID)
        {
            ArrayList list = new ArrayList();
            string sql = "select * from Question where [pid] = '" + questpid + "' order by [OrderNo],[ID] ASC";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            foreach (DataRowView drv in dv)
            {
                QuestionModel exam = new QuestionModel();
                if (drv["OrderNo"].ToString() == "")
                {
                    exam.OrderNo = 0;
                }
                else
                {
                    exam.OrderNo = Convert.ToInt16(drv["OrderNo"].ToString());
                }
                exam.Id = drv["ID"].ToString();
                exam.Pid = questpid;
                exam.ColumnID = ColumnID;
                exam.SubOwner = drv["SubOwner"].ToString();
                exam.Resource = drv["Resource"].ToString();
                exam.Difficulty = drv["Difficulty"].ToString();
                exam.Subtype = drv["SubType"].ToString();
                exam.Sort = drv["Sort"].ToString();
                exam.PlumplyJudge = drv["PlumplyJudge"].ToString();
                exam.BlankCount = Convert.ToInt16(drv["BlankCount"].ToString());
                exam.Notice = drv["Notice"].ToString();
                exam.OtherInfo = drv["OtherInfo"].ToString();
                exam.ShowType = drv["ShowType"].ToString();
                exam.WrongTimes = Convert.ToInt16(drv["WrongTimes"].ToString());
                exam.DoResult = "";
                list.Add(exam);
            }
            return list;
        }
        /// <summary>
        /// Builds an OR-joined subtype condition for all question types whose ResultMethod equals
        /// showType, for example Question.subtype = 'A' or Question.subtype = 'B'. Returns an empty
        /// string when none match. GetQuestTypeList is queried again on each call.
        /// </summary>
        private static string GetSubTypeNameByShowType(int showType)
        {
            string sqlWhere = "";
            List<QuesTypeModel> list = GetQuestTypeList().Where(c => c.ResultMethod == showType).ToList();
            string joindType = " or ";
            int i = 0;
            foreach (QuesTypeModel model in list)
            {
                i++;
                sqlWhere += "Question.subtype = '" + model.SubTypeName + "'";
                if (i < list.Count)
                {
                    sqlWhere += joindType;
                }
            }
            return sqlWhere;
        }
        /// <summary>
        /// Builds the WHERE clause for question picks: top-level questions (no pid) whose ID starts
        /// with 'q' plus subjectCode. Because three characters are compared, subjectCode must be
        /// two characters long to match. TypeList is searched for the digits 0 to 3, each adding an
        /// OR condition: never done, wrong once, wrong twice, wrong more than twice. Example: '02'
        /// yields (Question.TotalTimes = 0 or Question.WrongTimes = 2).
        /// </summary>
        private static string GetExamSqlWhere(string subjectCode, string TypeList, string infoStr)
        {
            string sqlWhere;
            sqlWhere = " where (Question.[pid] is null or Question.[pid] = '') and left(Question.[id],3) = 'q" + subjectCode + "' ";
            bool isConn = false;
            if (!TypeList.Equals(""))
            {
                sqlWhere += " and ";
                if (TypeList.IndexOf("0") >= 0)
                {
                    sqlWhere += " ( Question.TotalTimes = 0";
                    isConn = true;
                }
                if (TypeList.IndexOf("1") >= 0)
                {
                    if (isConn)
                    {
                        sqlWhere += " or Question.WrongTimes = 1 ";
                    }
                    else
                    {
                        sqlWhere += " ( Question.WrongTimes = 1 ";
                        isConn = true;
                    }
                }
                if (TypeList.IndexOf("2") >= 0)
                {
                    if (isConn)
                    {
                        sqlWhere += " or Question.WrongTimes = 2 ";
                    }
                    else
                    {
                        sqlWhere += " ( Question.WrongTimes = 2 ";
                        isConn = true;
                    }
                }
                if (TypeList.IndexOf("3") >= 0)
                {
                    if (isConn)
                    {
                        sqlWhere += " or Question.WrongTimes > 2 ";
                    }
                    else
                    {
                        sqlWhere += " ( Question.WrongTimes > 2 ";
                        isConn = true;
                    }
                }
                sqlWhere += " ) ";
            }
            return sqlWhere;
        }
        #region 保存新纪录（题目）
        /// <summary>
        /// 在考试记录定义表中增加记录
        /// </summary>
        /// <param name="list"></param>
        /// <param name="columsid"></param>
        /// <param name="orderNo"></param>
        /// <param name="ExamType"></param>
        /// <param name="jiqiao"></param>
        /// <param name="isImport">是否导入题目</param>
        /// <returns></returns>
        internal static string InsertExam(ArrayList list, string columsid, int orderNo, string ExamType, string jiqiao, string isImport)
        {
            // Creates a paper and its entries and returns the new paper ID. ExamType '4' takes 'Z'
            // plus a TestExamination ID and 'Z'-prefixed TestExamSub entry IDs; other types use
            // the Exam and ExamSub counters. The ID starts with QuestionUtil.EXAM_IDSTRRING and
            // the first two characters of columsid. Top-level entries get their list index as
            // OrderNo, questtype '0' and quest.Point. Children get questtype '1', their parent in
            // SubPid and their own OrderNo.
            string examid = "";
            try
            {

                bool isgk = ExamType.Equals("4");
                if (isgk)
                {
                    examid = QuestionUtil.EXAM_IDSTRRING + columsid.Substring(0, 2) + "Z" + DataBaseUtil.GetMaxIDString("TestExamination"); ;
                }
                else
                {
                    examid = QuestionUtil.EXAM_IDSTRRING + columsid.Substring(0, 2) + DataBaseUtil.GetMaxIDString("Exam"); ;
                }
                int ret = 0;
                // When LLTest.exe is in the startup folder, each insert uses the ExeSQL overload
                // without a column ID.
                if (File.Exists(Application.StartupPath + "\\LLTest.exe"))
                {
                    ret = DataBaseUtil.ExeSQL("insert into Exam([id],Name,CreateTime,ColumnID,OrderNo,Creator,ExamType,ExamExplain) values('" + examid + "','',now,'" + columsid + "'," + orderNo + ",'','" + ExamType + "','" + jiqiao.Replace("'", "''") + "')");
                }
                else
                {
                    ret = DataBaseUtil.ExeSQL(columsid, "insert into Exam([id],Name,CreateTime,ColumnID,OrderNo,Creator,ExamType,ExamExplain) values('" + examid + "','',now,'" + columsid + "'," + orderNo + ",'','" + ExamType + "','" + jiqiao.Replace("'", "''") + "')");
                }
                for (int i = 0; i < list.Count; i++)
                {
                    QuestionModel quest = (QuestionModel)list[i];
                    string testExamID = "";
                    if (isgk)
                    {
                        testExamID = "Z" + DataBaseUtil.GetMaxIDString("TestExamSub");
                    }
                    else
                    {
                        testExamID = DataBaseUtil.GetMaxIDString("ExamSub");

                    }
                    if (File.Exists(Application.StartupPath + "\\LLTest.exe"))
                    {
                        ret = ret + DataBaseUtil.ExeSQL("insert into ExamSub([id],ExamID,Questid,QuestType,OrderNo,Point) values('" + testExamID + "','" + examid + "','" + quest.Id + "','0'," + i + "," + quest.Point + ");");
                    }
                    else
                    {
                        ret = ret + DataBaseUtil.ExeSQL(columsid, "insert into ExamSub([id],ExamID,Questid,QuestType,OrderNo,Point) values('" + testExamID + "','" + examid + "','" + quest.Id + "','0'," + i + "," + quest.Point + ");");
                    }
                    // Children of a composite are inserted right after their parent, so a
                    // composite adds one entry plus one per child.
                    if (quest.SubOwner.Equals("1"))
                    {
                        for (int j = 0; j < quest.SubItems.Count; j++)
                        {
                            QuestionModel subQuest = (QuestionModel)quest.SubItems[j];
                            string testExamIDSub = "";
                            if (isgk)
                            {
                                testExamIDSub = "Z" + DataBaseUtil.GetMaxIDString("TestExamSub");
                            }
                            else
                            {
                                testExamIDSub = DataBaseUtil.GetMaxIDString("ExamSub");

                            }
                            if (File.Exists(Application.StartupPath + "\\LLTest.exe"))
                            {
                                // Unlike the top-level insert, the child's point is written as a
                                // quoted string.
                                ret = ret + DataBaseUtil.ExeSQL("insert into ExamSub([id],ExamID,Questid,SubPid,QuestType,OrderNo,Point) values('" + testExamIDSub + "','" + examid + "','" + subQuest.Id + "','" + subQuest.Pid + "','1'," + subQuest.OrderNo + ",'" + subQuest.Point + "');");
                            }
                            else
                            {
                                string sqlins = " insert into ExamSub([id],ExamID,Questid,SubPid,QuestType,OrderNo,Point) values('" + testExamIDSub + "','" + examid + "','" + subQuest.Id + "','" + subQuest.Pid + "','1'," + subQuest.OrderNo + ",'" + subQuest.Point + "') ";
                                ret = ret + DataBaseUtil.ExeSQL(columsid, sqlins);


                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the ID built so far is still returned, so the paper
                // may have been written only in part.
                LogLib.LogUtil.WriteLog("出错..." + ex.ToString());
            }
            return examid;
        }
        #endregion
        #region 查询做过的试题

        /// <summary>
        /// 按栏目得到试卷编号列表
        /// </summary>
        /// <param name="ColumnID"></param>
        /// <returns></returns>
        internal static string[] GetExamIDByColumnID(string ColumnID)
        {
            // Returns the IDs of the papers linked to the catalog through Cata_Res, in OrderNo
            // order; the array is empty when none exist.
            string sql = "select * from Exam where id in (select resid from Cata_Res where cataid='" + ColumnID + "') order by OrderNo";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            string[] examID = new string[dv.Count];
            int i = 0;
            if (dv.Count > 0)
            {
                foreach (DataRowView drv in dv)
                {
                    examID[i] = drv["ID"].ToString();
                    i++;
                }
            }
            return examID;
        }
        /// <summary>
        /// 按试卷编号查询是否有做题记录
        /// </summary>
        /// <param name="examid"></param>
        /// <returns></returns>
        internal static bool getExamRecordFlag(string examid, string ColumnID)
        {
            // Returns true when at least one DoExamTime row exists for the paper.
            string sql = "select * from DoExamTime where ExamID = '" + examid + "' ORDER BY EndTime DESC";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            bool boolret = false;
            foreach (DataRowView drv in dv)
            {
                boolret = true;
                break;
            }
            return boolret;
        }
        /// <summary>
        /// 得到做试题的记录
        /// </summary>
        /// <param name="examid"></param>
        /// <returns></returns>
        internal static DoExamTimeModel getExamTimeInfo(string examid, string ColumnID)
        {
            // Returns the latest attempt of a paper by EndTime, with TotalTimes set to the number
            // of attempts, or null when there are none. The times must parse with DateTime.Parse,
            // and point must fit Int16.
            DoExamTimeModel doexamtimemodel = new DoExamTimeModel();
            string sql = " SELECT * from DoExamTime WHERE ExamID = '" + examid + "' ORDER BY EndTime DESC";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            bool boolret = false;
            doexamtimemodel.TotalTimes = dv.Count;
            foreach (DataRowView drv in dv)
            {
                boolret = true;
                doexamtimemodel.BeginTime = DateTime.Parse(drv["beginTime"].ToString());
                doexamtimemodel.EndTime = DateTime.Parse(drv["endTime"].ToString());
                doexamtimemodel.Point = Convert.ToInt16(drv["point"].ToString());
                break;
            }
            if (boolret)
            {
                return doexamtimemodel;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Sums the ExamSub points of a paper, leaving out entries whose questid appears as a
        /// SubPid, that is, composite parents whose children carry their own points. A NULL sum, as
        /// for a paper with no rows, fails TryParse and yields 0.
        /// </summary>
        internal static int getExamTotalPointExamID(string examid, string ColumnID)
        {
            int totalpoint = 0;
            string sqlEsub = "select sum(point) from ExamSub where examid='" + examid + "' and questid not in (select distinct(subpid) from ExamSub where examid='" + examid + "' and subpid is not null and subpid <>'')";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sqlEsub);
            if (dv.Count > 0)
            {
                int qpoint = 0;
                if (int.TryParse(dv[0][0].ToString(), out qpoint))
                {
                    totalpoint += qpoint;

                }

            }
            return totalpoint;
        }

        /// <summary>
        /// Works like getExamListByExamID but loads saved answers, and returns an empty list rather
        /// than null when the paper has no entries.
        /// </summary>
        internal static ArrayList getExamListAndResultByExamID(string examid, string ColumnsID)
        {
            ArrayList list = new ArrayList();
            string sql = "select * from ExamSub where examid = '" + examid + "' and questtype = '0' order by OrderNo,questid";
            DataView dv = DataBaseUtil.GetDataView(ColumnsID, sql);
            string[] QuestIDArr = new string[dv.Count];
            int n = 0;
            foreach (DataRowView drv in dv)
            {
                QuestIDArr[n] = drv["QuestID"].ToString();
                n++;
            }
            for (int i = 0; i < QuestIDArr.Length; i++)
            {
                list.Add(getExamInfo(QuestIDArr[i], true, examid, ColumnsID));
            }
            return list;
        }
        #endregion
        #region 保存错误试题
        /// <summary>
        /// 把该错误试题入错误试题集表
        /// </summary>
        /// <param name="exam"></param>
        /// <param name="Remark">备注</param>
        internal static bool InsertWrongExam(QuestionModel exam, string ColumnID, string Remark)
        {
            // Adds a question to WrongExam or, when it is already there, resets it. A new row gets
            // questtype '0' without a Pid or '1' with the parent in PID, status '0' and
            // exam.ColumnID; true means it was inserted. An existing row gets status '0', a new
            // CreateTime and the new remark, and the method returns false. Info-tree flags are
            // refreshed after a successful insert and after a reset.
            string sqlSelect = " SELECT * from WrongExam WHERE QuestID = '" + exam.Id + "'";
            string safeRemark = Remark == null ? null : Remark.Replace("'", "''");
            if (DataBaseUtil.GetDataView(ColumnID, sqlSelect).Count == 0)
            {
                string questType = "";
                string pid = "";
                if (exam.Pid == null || exam.Pid.Equals(""))
                {
                    questType = "0";
                }
                else
                {
                    questType = "1";
                    pid = exam.Pid;
                }
                // The remark goes in with single quotes doubled; a null remark ends up as an empty
                // string in the literal.
                int inserted = DataBaseUtil.ExeSQL(ColumnID, "insert into WrongExam(QuestID,[PID],QuestType,CreateTime,ColumnID,Remark,Status) values('" + exam.Id + "','" + pid + "','" + questType + "',now,'" + exam.ColumnID + "','" + safeRemark + "','0')");
                if (inserted > 0)
                {
                    UpdateInfoTreeStatus(exam.Id, ColumnID);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                DataBaseUtil.ExeSQL(ColumnID, "update WrongExam set CreateTime=now,Status='0',Remark='" + safeRemark + "' where questid='" + exam.Id + "'");
                UpdateInfoTreeStatus(exam.Id, ColumnID);
                return false;
            }
        }

        /// <summary>
        /// Re-evaluates the status of each info point linked to the question. Five or more
        /// questions under that point with WrongExam status '0' set its infotree status to '0'.
        /// Fewer turn a '0' back into '1'. It stops and returns false at the first info point with
        /// no infotree row. Otherwise it returns true, including when the question has no info
        /// points.
        /// </summary>
        internal static bool UpdateInfoTreeStatus(string questid, string coloumid)
        {
            string sqlinfo = "select infopoint from infopoint where questid='" + questid + "'";
            DataView dvinfo = DataBaseUtil.GetDataView(coloumid, sqlinfo);
            if (dvinfo.Count > 0)
            {
                for (int i = 0; i < dvinfo.Count; i++)
                {

                    sqlinfo = "select count(*) as countq from infopoint i,wrongexam w where w.status='0' and w.questid=i.questid and i.infopoint='" + dvinfo[i]["infopoint"].ToString() + "'";
                    // The cast needs countq to come back as a 32-bit integer.
                    if ((Int32)DataBaseUtil.GetDataView(coloumid, sqlinfo)[0]["countq"] >= 5)
                    {
                        sqlinfo = "select status from infotree where id='" + dvinfo[i]["infopoint"].ToString() + "'";
                        DataView dvinfoorder = DataBaseUtil.GetDataView(coloumid, sqlinfo);
                        if (dvinfoorder.Count <= 0)
                        {
                            return false;
                        }
                        if (!dvinfoorder[0]["status"].ToString().Equals("0"))
                        {
                            sqlinfo = "update infotree set status='0' where id='" + dvinfo[i]["infopoint"].ToString() + "'";
                            DataBaseUtil.ExeSQL(coloumid, sqlinfo);
                        }
                    }
                    else
                    {
                        sqlinfo = "select status from infotree where id='" + dvinfo[i]["infopoint"].ToString() + "'";
                        DataView dvinfoorder = DataBaseUtil.GetDataView(coloumid, sqlinfo);
                        if (dvinfoorder.Count <= 0)
                        {
                            return false;
                        }
                        if (dvinfoorder[0]["status"].ToString().Equals("0"))
                        {
                            sqlinfo = "update infotree set status='1' where id='" + dvinfo[i]["infopoint"].ToString() + "'";
                            DataBaseUtil.ExeSQL(coloumid, sqlinfo);
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Removes wrong-question entries: by QuestID for a plain question, or by PID for a
        /// composite, which clears all of its children's entries. Returns true when any row was
        /// deleted.
        /// </summary>
        internal static bool DeleteFromWrongExamTable(string questid, string subowner, string ColumnID)
        {
            string sqlSelect = "";
            if (subowner.Equals("0"))
            {
                sqlSelect = "delete from WrongExam where QuestID = '" + questid + "'";
            }
            else
            {
                sqlSelect = "delete from WrongExam where PID = '" + questid + "'";
            }
            if (DataBaseUtil.ExeSQL(ColumnID, sqlSelect) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Pages wrong questions linked to info points whose ID starts with infopointID. sqlWrong
        /// unions top-level entries with one row per composite parent, carrying the latest
        /// createtime, the lowest status and an empty remark. RowsCount gets the total. Page 1
        /// takes the first PageSize rows by createtime. Later pages take the top PageSize*CurPage
        /// rows minus the top PageSize*(CurPage-1): ascending when backFlag is true, descending
        /// otherwise.
        /// </summary>
        internal static DataView GetWrongQuesListByInfoId(string infopointID, ref int RowsCount, int PageSize, int CurPage, bool backFlag, string ColumnsID)
        {
            string subjectCode = infopointID.Substring(0, 2);
            string sqlWrong = "select *  from wrongexam where questtype='0' union  select pid as questid,pid,questtype,max(createtime),columnid, '' as remark,min(status)  from wrongexam where questtype = '1' group by pid,QuestType,ColumnID";
            string sqlStr = "select wi.questid as id,d.subowner,d.subtype,wi.createtime,wi.status,wi.questtype,wi.columnid from (select a.* from (SELECT TOP {0} * FROM (select wr.* from ("
                            + sqlWrong + ")  as wr inner join(select distinct(questid) from infopoint where infopoint like '" + @infopointID + "%') as info on wr.questid = info.questid order by createtime {2})) as a left join(SELECT TOP {1} * FROM(select wr.* from ("
                            + sqlWrong + ")  as wr inner join(select distinct(questid) from infopoint where infopoint like '" + @infopointID + "%') as info on wr.questid = info.questid order by createtime {2})) as b on a.questid = b.questid where iif(b.questid, '0', '1') = '1')as wi left join question d on wi.questid = d.id";
            string strRowsCount = "select count(questid) as AllSNUM  from (select wr.* from (" + sqlWrong + ") as wr inner join(select distinct(questid) from infopoint where infopoint like '" + @infopointID + "%') as info on wr.questid = info.questid )";
            DataView dvAllSNum = DataBaseUtil.GetDataView(ColumnsID, strRowsCount);
            foreach (DataRowView drv in dvAllSNum)
            {
                RowsCount = Convert.ToInt32(drv["AllSNUM"].ToString());
            }
            if (CurPage == 1)
            {
                strRowsCount = "select top " + PageSize + " * from  (select wi.questid as id, b.subowner, b.subtype, wi.createtime, wi.status, wi.questtype, wi.columnid from (select wr.* from ("
                + sqlWrong + ") as wr inner join  (select distinct(questid) from infopoint where infopoint like '" + @infopointID + "%') as info on wr.questid = info.questid order by createtime) as wi left join question b on wi.questid = b.id)";
            }
            else
            {

                if (backFlag)
                {
                    // Example: PageSize 10 and CurPage 3 put 30 into {0} and 20 into {1}, so rows
                    // 21 to 30 of the chosen order remain.
                    strRowsCount = string.Format(sqlStr, (PageSize * CurPage), (PageSize * (CurPage - 1)), "");
                }
                else
                {
                    strRowsCount = string.Format(sqlStr, (PageSize * CurPage), (PageSize * (CurPage - 1)), "desc");
                }

            }
            return DataBaseUtil.GetDataView(ColumnsID, strRowsCount);
        }
        # endregion
        #region 保存选定试题
        /// <summary>
        /// Adds a question to SelectedQuest with the current time; returns false when it is already
        /// there or the insert changes no row.
        /// </summary>
        internal static bool InsertIntoSelectedQuest(string questid, string ColumnID)
        {
            string sqlSelect = " SELECT * from SelectedQuest WHERE QuestID = '" + questid + "'";
            if (DataBaseUtil.GetDataView(ColumnID, sqlSelect).Count == 0)
            {
                if (DataBaseUtil.ExeSQL(ColumnID, "insert into SelectedQuest(QuestID,CreateTime,ColumnID) values('" + questid + "',now,'" + ColumnID + "')") > 0)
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
        /// Deletes the question's SelectedQuest rows and returns how many were removed.
        /// </summary>
        internal static int DeleteFromSelectedQuest(string questid, string ColumnID)
        {
            string sqlDelete = "delete from SelectedQuest where questid = '" + questid + "'";
            return DataBaseUtil.ExeSQL(ColumnID, sqlDelete);
        }
        /// <summary>
        /// Counts the selected questions of the subject per info point, using IDs that start with
        /// 'q' plus subjectCode.
        /// </summary>
        internal static DataView getInfoTreeSelectQuestDataView(string subjectCode, string ColumnsID)
        {

            string sql = "select infopoint,count(questid) as InfoSelCount from infopoint it, (select questid as qid from SelectedQuest where questid like 'q" + subjectCode + "%') w  where w.qid=it.questid group by it.infopoint";

            return DataBaseUtil.GetDataView(ColumnsID, sql);
        }
        /// <summary>
        /// Pages the selected questions linked to info points under infopointID, ordered by
        /// question ID, with RowsCount set to the total. The subject prefix is the first two
        /// characters of infopointID. Later pages find their start from an ID boundary of the
        /// earlier pages rather than an offset.
        /// </summary>
        internal static DataView GetSelectQuestListByInfoId(string infopointID, ref int RowsCount, int PageSize, int CurPage, bool backFlag, string ColumnsID)
        {
            string subjectCode = infopointID.Substring(0, 2);
            string strRowsCount = "select Count(aa.qid) as AllSNUM from (select questid as qid from SelectedQuest where questid like 'q" + subjectCode + "%' ) aa,"
                                 + " infopoint it  where it.questid = aa.qid and it.infopoint like '" + @infopointID + "%' ";
            foreach (DataRowView drv in DataBaseUtil.GetDataView(ColumnsID, strRowsCount))
            {
                RowsCount = Convert.ToInt32(drv["AllSNUM"].ToString());
            }
            if (CurPage == 1)
            {
                strRowsCount = "select top " + PageSize + " q.id,q.subowner,q.subtype,aa.CreateTime,aa.ColumnID from (select questid as qid,CreateTime,ColumnID from SelectedQuest where " +
                    " questid like 'q" + subjectCode + "%') aa, infopoint it, Question q where it.questid = aa.qid and it.infopoint like '" + @infopointID + "%' and aa.qid = q.id"
                                    + " order by q.id";
            }
            else
            {
                // With backFlag, rows follow in ascending ID above the highest ID among the first
                // PageSize*(CurPage-1). Otherwise they follow in descending ID below the lowest ID
                // among the first PageSize*(CurPage-1) taken in descending order. Example:
                // PageSize 10 and CurPage 3 look at 20 IDs to find that boundary.
                if (backFlag)
                {
                    strRowsCount = "select top " + PageSize + " q.id,q.subowner,q.subtype,aa.CreateTime,aa.ColumnID from (select questid as qid,CreateTime,ColumnID from SelectedQuest where" +
       " questid like 'q" + subjectCode + "%') aa, infopoint it, Question q where it.questid = aa.qid and it.infopoint like '" + @infopointID + "%' and aa.qid = q.id"
   + " and q.id > (  select max(bb.bid) as cc from (select top " + (PageSize * (CurPage - 1)) + " q.id as bid from (select questid as qid from SelectedQuest where" +
       " questid like 'q" + subjectCode + "%'  ) aa, infopoint it,Question q where it.questid = aa.qid " +
                   " and it.infopoint like '" + @infopointID + "%' and aa.qid = q.id "
                                    + " order by q.id) bb ) order by q.id";
                }
                else
                {
                    strRowsCount = "select top " + PageSize + " q.id,q.subowner,q.subtype,aa.CreateTime,aa.ColumnID from (select questid as qid,CreateTime,ColumnID from SelectedQuest where" +
" questid like 'q" + subjectCode + "%' ) aa, infopoint it, Question q where it.questid = aa.qid and it.infopoint like '" + @infopointID + "%' and aa.qid = q.id"
+ " and q.id < (  select min(bb.bid) as cc from (select top " + (PageSize * (CurPage - 1)) + " q.id as bid from (select questid as qid from SelectedQuest where" +
" questid like 'q" + subjectCode + "%'  ) aa, infopoint it,Question q where it.questid = aa.qid " +
            " and it.infopoint like '" + @infopointID + "%' and aa.qid = q.id "
                             + " order by q.id desc) bb ) order by q.id desc";
                }
            }
            return DataBaseUtil.GetDataView(ColumnsID, strRowsCount);
        }
        #endregion

        /// <summary>
        /// Fetches a question's information from the remote service through
        /// NetClient.Question.GetQuestion; that result replaces the object created first.
        /// </summary>
        public static NetModel.TransferModel.CenterToClient.QuestionInfo getnetQuestion(string quesid)
        {
            NetModel.TransferModel.CenterToClient.QuestionInfo ques = new NetModel.TransferModel.CenterToClient.QuestionInfo();
            NetClient.Question quesnet = new NetClient.Question();
            ques = quesnet.GetQuestion(quesid);
            return ques;
        }

        /// <summary>
        /// 获取未上传测试记录
        /// </summary>
        /// <param name="ColumnsID"></param>
        /// <returns></returns>
        public static int getExamListNoUplodad(string ColumnsID)
        {
            // Retries the upload for every DoExam row that has a non-empty answer and is not
            // flagged '1', and returns how many succeeded. Each question is reloaded without saved
            // answers, and Accuracy is taken from LastAccuracy. A '是'-judged question that scored
            // 100 gets IsRight set; point-scored ones get PerPoint as in UpDateDoExamRecord.
            int num = 0;
            string sql = "select * from DoExam where (IsUpload is null or IsUpload <> '1') and DoResult<>'' ";
            DataView dv = DataBaseUtil.GetDataView(ColumnsID, sql);
            foreach (DataRowView drv in dv)
            {
                string questid = drv["QuestID"].ToString();
                string examid = drv["ExamID"].ToString();
                QuestionModel quest = getExamInfo(questid, false, examid, ColumnsID);
                // LastAccuracy must parse as an integer.
                quest.Accuracy = Convert.ToInt32(drv["LastAccuracy"].ToString());
                if (quest.PlumplyJudge.Equals("是"))
                {
                    if (quest.Accuracy == 100)
                    {
                        quest.IsRight = true;
                    }
                }
                else
                {
                    if (quest.Point > 0)
                    {
                        quest.PerPoint = System.Math.Round(Convert.ToDecimal((quest.RealPoint * 100 / ((float)quest.Point))), 2);
                    }
                    else
                    {
                        quest.PerPoint = 0M;
                    }
                }
                if (UploadQuesInfo(quest, examid, questid, ColumnsID))
                {
                    num += 1;
                }
            }
            return num;
        }

        /// <summary>
        /// Flags this paper's DoExam row for the question as uploaded (IsUpload '1') and returns
        /// the rows changed. It returns 0 when examid is empty or no row exists. The row is found
        /// by exam.Id, and the update also requires questid to match.
        /// </summary>
        public static int UpdateDoexamUpload(QuestionModel exam, string examid, string questid, string ColumnID)
        {
            int result = 0;
            bool FindFlag = false;
            string DoExamID = "";
            if (examid.Length > 0)
            {
                string sqlExam = "select [id] from DoExam where examID = '" + examid + "' and QuestID = '" + exam.Id + "'";

                DataView dvExam = DataBaseUtil.GetDataView(ColumnID, sqlExam);
                foreach (DataRowView drv in dvExam)
                {
                    FindFlag = true;
                    DoExamID = drv["ID"].ToString();
                }
                if (FindFlag)
                {
                    string sql = " update DoExam set IsUpload='1' where ID=  '" + DoExamID + "' and QuestID =  '" + questid + "' and ExamID = '" + examid + "'";
                    result = DataBaseUtil.ExeSQL(ColumnID, sql);
                }
            }
            return result;
        }


        /// <summary>
        /// 保存上传试题记录
        /// </summary>
        /// <param name="exam"></param>
        /// <param name="examid"></param>
        /// <param name="questid"></param>
        /// <returns></returns>
        public static bool UploadQuesInfo(QuestionModel exam, string examid, string questid, string ColumnID)
        {
            // Sends a result to the remote service: right or wrong for '是'-judged questions,
            // otherwise the percentage PerPoint. The DoExam row is flagged as uploaded only when
            // the send succeeds. The return is true only when both the send and the flag update
            // succeed.
            bool flagupload = false;
            NetClient.Question netquestion = new NetClient.Question();
            if (exam.PlumplyJudge.Equals("是"))
            {
                flagupload = netquestion.SaveQuestion(questid, exam.IsRight);
            }
            else
            {
                flagupload = netquestion.SaveQuestion(questid, exam.PerPoint);
            }
            if (flagupload)
            {
                if (UpdateDoexamUpload(exam, examid, questid, ColumnID) > 0)
                {
                    flagupload = true;
                }
                else
                {
                    flagupload = false;
                }
            }
            return flagupload;
        }

        /// <summary>
        /// Sets the DoExam row's upload flag to '0', so getExamListNoUplodad picks it up later;
        /// returns the rows changed.
        /// </summary>
        public static int UpdateDoexamUploadno(QuestionModel exam, string examid, string questid, string ColumnID)
        {
            int result = 0;
            bool FindFlag = false;
            string DoExamID = "";
            if (examid.Length > 0)
            {
                string sqlExam = "select [id] from DoExam where examID = '" + examid + "' and QuestID = '" + exam.Id + "'";

                DataView dvExam = DataBaseUtil.GetDataView(ColumnID, sqlExam);
                foreach (DataRowView drv in dvExam)
                {
                    FindFlag = true;
                    DoExamID = drv["ID"].ToString();
                }
                if (FindFlag)
                {
                    string sql = " update DoExam set IsUpload='0' where ID=  '" + DoExamID + "' and QuestID =  '" + questid + "' and ExamID = '" + examid + "'";
                    result = DataBaseUtil.ExeSQL(ColumnID, sql);
                }
            }
            return result;
        }
        internal static int ExamResultListUp(ArrayList items, string examid, string userid, string ColumnID)
        {
            int result = 0;
            float totalPoint = 0;
            for (int i = 0; i < items.Count; i++)
            {
                QuestionModel exam = (QuestionModel)items[i];
                totalPoint += exam.RealPoint;
                if (!exam.SubOwner.Equals("0"))
                {
                    for (int j = 0; j < exam.SubItems.Count; j++)
                    {
                        QuestionModel subExam = (QuestionModel)exam.SubItems[j];
                        totalPoint += subExam.RealPoint;
                        if (subExam.SubOwner.Equals("0"))
                        {
                        }
                    }
                }
            }
            return result;
        }

        #region 根据试题Id得到试题基本内容
        /// <summary>
        /// 不带试题的附属信息
        /// </summary>
        /// <param name="questid"></param>
        /// <returns></returns>
        public static QuestionModel GetQuestModelSimple(string questid, string ColumnID)
        {
            // Loads a question with its content but without wrong, selection or answer data, and
            // returns null when the ID has no row. Composites get SubQuestID with their children's
            // IDs. PackageDal supplies Content, Result, Parser and Skill according to ShowType,
            // and other ShowType values leave them unset.
            QuestionModel exam = new QuestionModel();
            string sql = "SELECT Question.[ID],Question.[PID],Question.Resource,Question.Difficulty, Question.DoTime,Question.SubType,Question.Sort,Question.PlumplyJudge, Question.BlankCount,Question.SubOwner,Question.Notice,Question.OtherInfo, Question.SubjectName,Question.RefID,Question.ShowType,Question.[Section], Question.TotalCount,Question.pase1 FROM Question  WHERE (Question.[ID] = '" + questid + "')";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            if (dv == null || dv.Count == 0)
            {
                return null;
            }
            string subOwner = "";
            string ID = "";
            foreach (DataRowView drv in dv)
            {
                subOwner = drv["SubOwner"].ToString();
                ID = drv["ID"].ToString();
                exam.Id = ID;
                exam.ColumnID = ColumnID;
                exam.Resource = drv["Resource"].ToString();
                exam.SubOwner = subOwner;
                exam.Subtype = drv["SubType"].ToString();
                exam.ShowType = drv["ShowType"].ToString();
                if (drv["pase1"] != null)
                {
                    exam.Ycd = drv["pase1"].ToString();
                }
                // For plain questions the scoring fields are read; for composites only the child
                // IDs are collected, through getExamSubList.
                if (subOwner.Equals("0"))
                {
                    //不是子试题才有这些属性与WrongExam表里的QuestID关联的
                    exam.Difficulty = drv["Difficulty"].ToString();
                    exam.Sort = drv["Sort"].ToString();
                    exam.PlumplyJudge = drv["PlumplyJudge"].ToString();
                    exam.BlankCount = Convert.ToInt16(drv["BlankCount"].ToString());
                    exam.Notice = drv["Notice"].ToString();
                    exam.OtherInfo = drv["OtherInfo"].ToString();
                }
                else
                {
                    ArrayList al = new ArrayList();
                    al = getExamSubList(questid, ColumnID);
                    List<string> IDlist = new List<string>();
                    foreach (QuestionModel item in al)
                    {
                        IDlist.Add(item.Id.ToString());
                    }
                    exam.SubQuestID = IDlist;
                }
                switch (exam.ShowType)
                {
                    case "1":
                        QuestionModel qutodb = PackageDal.GetQuestion(exam.Id, ColumnID);
                        if (qutodb == null)
                        {
                            exam.Content = "";
                            exam.Result = "";
                            exam.Parser = "";
                            exam.Skill = "";
                        }
                        else
                        {
                            exam.Content = qutodb.Content;
                            exam.Result = qutodb.Result;
                            exam.Parser = qutodb.Parser;
                            exam.Skill = qutodb.Skill;
                        }
                        break;
                    case "2":
                        QuestionModel qtemp = PackageDal.GetQuestion(exam.Id, ColumnID);
                        if (qtemp == null)
                        {
                            exam.Content = "";
                            exam.Result = "";
                            exam.Parser = "";
                            exam.Skill = "";
                        }
                        else
                        {
                            exam.Content = qtemp.Content;
                            // For ShowType '2', Parser and Skill are blanked when
                            // QuestionUtil.CheckRtfIsNoContent reports no content.
                            if (!QuestionUtil.CheckRtfIsNoContent(qtemp.Parser))
                            {
                                exam.Parser = qtemp.Parser;
                            }
                            else
                            {
                                exam.Parser = "";
                            }
                            if (!QuestionUtil.CheckRtfIsNoContent(qtemp.Skill))
                            {
                                exam.Skill = qtemp.Skill;
                            }
                            else
                            {
                                exam.Skill = "";
                            }
                            if (exam.ShowType.Equals("2"))
                            {
                                // For result methods 1 to 3, Result is turned into text through
                                // QuestionUtil.GetRichTextBoxText; other methods keep the stored
                                // Result.
                                if (QuesTypes.GetResult(exam.Subtype) == 1 || QuesTypes.GetResult(exam.Subtype) == 2 ||
                                    QuesTypes.GetResult(exam.Subtype) == 3)
                                {
                                    exam.Result = QuestionUtil.GetRichTextBoxText(qtemp.Result);
                                }
                                else
                                {
                                    exam.Result = qtemp.Result;
                                }
                            }
                            else
                            {
                                exam.Result = qtemp.Result;
                            }
                        }
                        break;
                    case "3":
                        QuestionModel gTemp = PackageDal.GetQuestionHtml(exam.Id, ColumnID);
                        if (gTemp == null)
                        {
                            exam.Content = "";
                            exam.Result = "";
                            exam.Parser = "";
                            exam.Skill = "";
                        }
                        else
                        {
                            // With ShowType '3', the fields come from GetQuestionHtml, and Result
                            // is taken from gTemp unchanged.
                            exam.Content = gTemp.Content;
                            exam.Parser = gTemp.Parser;
                            exam.Skill = gTemp.Skill;
                            if (exam.ShowType.Equals("2"))
                            {
                                if (QuesTypes.GetResult(exam.Subtype) == 1 || QuesTypes.GetResult(exam.Subtype) == 2 ||
                                    QuesTypes.GetResult(exam.Subtype) == 3)
                                {
                                    exam.Result = QuestionUtil.GetFilecontentByPath(gTemp.Result).Trim();
                                }
                                else
                                {
                                    exam.Result = gTemp.Result;
                                }
                            }
                            else
                            {
                                exam.Result = gTemp.Result;
                            }
                        }
                        break;
                }
                break;
            }
            return exam;
        }
        /// <summary>
        /// 取得试题ID集合
        /// </summary>
        /// <param name="examid"></param>
        /// <param name="ColumnID"></param>
        /// <returns></returns>
        public static List<string> getExamQuestIDs(string examid, string ColumnID)
        {
            // Returns the top-level question IDs of a paper in orderno order, skipping entries
            // whose question no longer exists in Question; returns null when there are none.
            List<string> list = new List<string>();
            string sql = "select a.questid from examsub a,question b where a.examid='" + examid + "' and (a.subpid is null or a.subpid='') and a.questid = b.id order by a.orderno asc";
            DataView dv = DataBaseUtil.GetDataView(ColumnID, sql);
            if (dv == null || dv.Count == 0)
            {
                return null;
            }
            foreach (DataRowView drv in dv)
            {
                list.Add(drv[0].ToString());
            }
            return list;
        }
        /// <summary>
        /// 按栏目编号查询技巧总结
        /// </summary>
        /// <param name="ColumnsID"></param>
        /// <returns></returns>
        public static ArrayList getExamGzListByID(string ColumnsID, string ExamType, ref string SkillContent)
        {
            // Works like getExamListByID but reads papers from Examination linked through
            // cata_rescata; the last matching paper supplies ExamID and SkillContent.
            ArrayList list = new ArrayList();
            string sql = "select * from Examination where ExamType = '" + ExamType + "' and  id in (select rescataid from cata_rescata  where cataid ='" + ColumnsID + "' ) order by OrderNo,[id]";
            DataView dv = DataBaseUtil.GetDataView(ColumnsID, sql);
            string ExamID = "";
            foreach (DataRowView drv in dv)
            {
                ExamID = drv["ID"].ToString();
                SkillContent = drv["ExamExplain"].ToString();
            }
            sql = "SELECT * from ExamSub where examid = '" + ExamID + "' and questType = '0' order by orderNo,[id]";
            DataView dvQuest = DataBaseUtil.GetDataView(ColumnsID, sql);
            foreach (DataRowView drv in dvQuest)
            {
                QuestionModel exam = getExamInfo(drv["QuestID"].ToString(), false, ExamID, ColumnsID);
                list.Add(exam);
            }
            return list;
        }

        public static string GetResName(string columnid, string resid)
        {
            // Returns the resName for resid, or the default '讲练' when no row exists.
            string resName = "讲练";
            string sql = "select resName from [resName] where resid='" + resid + "'";
            DataView dv = DataBaseUtil.GetDataView(columnid, sql);
            if (dv.Count > 0)
            {
                resName = dv[0]["resname"].ToString();
            }
            return resName;
        }
        #endregion


    }


}
