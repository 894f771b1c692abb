/*
 * Reads and updates the progress data of a Chinese word drill in an OLE DB database. Words are
 * found for a catalog column by joining cata_res, res_refer and chineseword. A word's progress in
 * a column lives in one CWordRecord row, and its LearnNum, RemNum, RightNum, ExNum and RightMax
 * counters decide which words the learn, review and exercise queries pick. UpdateLearnNum creates
 * that row on first use, while UpdateRemNum and UpdateExNum only update an existing row, so a word
 * must go through UpdateLearnNum before the other two change anything. GetEntity builds the typed
 * entities, and text values reach the SQL through EscapeSql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using DBLib;
using MemoryChinese.Entity;


namespace MemoryChinese.DB
{
    class MemoryChineseDB
    {

        #region 课文管理

        #region 增改删查
        /// <summary>
        /// 抄写课文
        /// </summary>
        public static System.Data.DataView GetChineseWord(string columnid)
        {
            // Follows the column's links to its words: cata_res ties the column to resource IDs,
            // and res_refer maps each resource to a chineseword ID.
            string sqlstr = @" select a.* from cata_res as c,res_refer d,chineseword as a where c.cataid='" + EscapeSql(columnid) + "' and d.resid =c.resid and a.id =d.refid";
            return DataBaseUtil.GetDataView(columnid, sqlstr);
        }

        #endregion

        internal static DataView getSubObjByID(string catalogid)
        {
            DataView dv = new DataView();
            // Returns null instead of throwing when the query fails, so callers must check for
            // null as well as for an empty view.
            try
            {
                // Lists catalog rows whose refid is the given ID, larger numeric isgate first,
                // with a null or empty isgate counted as 0, then by orderno; for example isgate
                // '2', '' and '1' come out as 2, 1, then the empty one.
                string sql = "select * from [catalog] where refid ='" + EscapeSql(catalogid) + "'  order by clng(IIf(IsNull(isgate) or isgate='','0',isgate))  desc, [orderno] asc";
                dv = DataBaseUtil.GetDataView(catalogid, sql);
            }
            catch (Exception)
            {
                dv = null;
            }
            return dv;
        }



        #endregion


        #region 课文处理

        public bool UpdateLearnNum(string wid, string columnid)
        {
            // A count of 0 means the word has no record for this column yet, so one is inserted;
            // otherwise the existing record's counters are raised.
            if (this.GetCount(wid,columnid)==0)
            {
                StringBuilder strSql0 = new StringBuilder();
                strSql0.Append("insert into CWordRecord(");
                strSql0.Append("WID,ColumnID,LearnNum,RemNum,RightNum,ExNum,RightMax,uptime,sttime)");
                strSql0.Append(" values (");
                strSql0.Append("@WID,@ColumnID,@LearnNum,@RemNum,@RightNum,@ExNum,@RightMax,now(),now())");
                OleDbParameter[] parameters0={
					new OleDbParameter("@WID", OleDbType.VarChar,50),
					new OleDbParameter("@ColumnID", OleDbType.VarChar,50),
					new OleDbParameter("@LearnNum", OleDbType.Integer,4),
					new OleDbParameter("@RemNum", OleDbType.Integer,4),
					new OleDbParameter("@RightNum", OleDbType.Integer,4),
					new OleDbParameter("@ExNum", OleDbType.Integer,4),
					new OleDbParameter("@RightMax", OleDbType.Integer,4)};
                parameters0[0].Value = wid;
                parameters0[1].Value = columnid;
                // The first learning counts as one study and sets RemNum to 1, which makes the
                // word eligible for GetWordsForReview; the right, exercise and streak counters
                // start at 0.
                parameters0[2].Value = 1;
                parameters0[3].Value = 1;
                parameters0[4].Value = 0;
                parameters0[5].Value = 0;
                parameters0[6].Value = 0;
                if (DataBaseUtil.ExeSQL(columnid, strSql0.ToString(),parameters0) > 0)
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
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update CWordRecord set ");
                strSql.Append("LearnNum=LearnNum+1,");
                // RemNum rises by one but is capped at 5: 3 becomes 4, while 4 and 5 both become
                // 5, which keeps it within 0 to 5 together with the other updates.
                strSql.Append(" remnum=iif(remnum>4,5,remnum+1)");
                strSql.Append(" ,uptime=now()");
                strSql.Append(" where wid='" + EscapeSql(wid) + "' and columnid='" + EscapeSql(columnid) + "'");
                if (DataBaseUtil.ExeSQL(columnid, strSql.ToString()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
           
        }

        public bool UpdateRemNum(string wid, string columnid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CWordRecord set ");
            // Counts a successful review: RemNum falls by one but never below 0 (3 becomes 2, 0
            // stays 0), and a word that reaches 0 drops out of GetWordsForReview; LearnNum still
            // grows.
            strSql.Append("remnum= iif(remnum>0,remnum-1,0),");
            strSql.Append("LearnNum=LearnNum+1,");
            strSql.Append("uptime=now()");
            strSql.Append(" where wid='" + EscapeSql(wid) + "' and columnid='" + EscapeSql(columnid) + "'");
            if (DataBaseUtil.ExeSQL(columnid, strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetCount(string wid, string columnid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from CWordRecord where wid='" + EscapeSql(wid) + "' and columnid='" + EscapeSql(columnid) + "'");
           DataView dv= DataBaseUtil.GetDataView(columnid, strSql.ToString());
           if (dv.Count>0)
           {
               // count(*) yields a single row, so its first cell is the number of matching
               // records.
               return int.Parse(dv[0][0].ToString());
           }
           else
           {
               return 0;
           }
        }

        /// <summary>
        /// 获取当前需要学习的的课时
        /// </summary>
        public List<ChineseWord> GetWordsForLearn(int num,string columnid)
        { 
            List<ChineseWord> cwlist=new List<ChineseWord>();
            // The left join keeps words with no record for this column yet, whose learnnum is
            // null; the least-learned words come first and at most num rows are returned.
            string sql = " select top " + num + " w.* from (select *  from chineseword  where id in (" +
                          "  select rr.refid from cata_res as cr,res_refer as rr  where cr.cataid ='" + EscapeSql(columnid) + "' and cr.resid=rr.resid )) as w left join cwordrecord as r on (w.id=r.wid and r.columnid='" + EscapeSql(columnid) + "' ) order by r.learnnum asc";
            foreach (DataRowView drv in DataBaseUtil.GetDataView(columnid, sql))
            {
                ChineseWord cw = GetEntity(drv);
                if (cw != null)
                {
                    cwlist.Add(cw);
                }
            }

            return cwlist;
        }

        /// <summary>
        /// Needs id, word, showtype, content and answer columns in the row. showtype is lowercased
        /// so the check matches any stored case, and only the six listed letters set Isjudge to
        /// true; any other value, including an empty one, gives false.
        /// </summary>
        internal static ChineseWord GetEntity(DataRowView drv)
        {
            ChineseWord cw = new ChineseWord();
            cw.WordID = drv["id"].ToString();
            cw.Word = drv["word"].ToString();
            cw.WordType = drv["showtype"].ToString().ToLower();
            cw.Content = drv["content"].ToString();
            cw.Answer = drv["answer"].ToString();
            if (cw.WordType == "y" || cw.WordType == "z" || cw.WordType == "g" || cw.WordType == "d" ||
                cw.WordType == "j" ||
                cw.WordType == "a")
            {
                cw.Isjudge = true;
            }
            else
            {
                cw.Isjudge = false;
            }
            return cw;
        }

        /// <summary>
        /// 获取当前需要复习的课文
        /// </summary>
        public List<ChineseWord> GetWordsForReview(int num, string columnid)
        {
            List<ChineseWord> cwlist = new List<ChineseWord>();
            // The inner join with remnum>0 keeps only learned words that still have reviews
            // pending; the highest RemNum comes first, and ties go to the word learned fewest
            // times.
            string sql = " select top " + num + " w.* from (select *  from chineseword  where id in (" +
                      "  select rr.refid from cata_res as cr,res_refer as rr  where cr.cataid ='" + EscapeSql(columnid) + "' and cr.resid=rr.resid )) as w inner join cwordrecord as r on (w.id=r.wid and r.columnid='" + EscapeSql(columnid) + "' and r.remnum>0 ) order by r.remnum desc,r.LearnNum asc ";

            foreach (DataRowView drv in DataBaseUtil.GetDataView(columnid, sql))
            {
                ChineseWord cw = GetEntity(drv);
                if (cw != null)
                {
                    cwlist.Add(cw);
                }
            }
            return cwlist;
        }

        /// <summary>
        /// 获取当前需要练习的的课时
        /// </summary>
        public List<ChineseWord> GetWordsForExcise(int num,  string columnid)
        {
            List<ChineseWord> cwlist = new List<ChineseWord>();
            // Offers only words already learned in this column, led by the shortest current run of
            // right answers (rightmax), then the fewest right answers, then the fewest exercises;
            // the outer top takes the first num of the ordered inner rows.
            string sql = "select top " + num + " * from (select * from chineseword as c,cwordrecord as r where c.id in ( select rr.refid from cata_res as cr,res_refer as rr where cr.cataid ='" + EscapeSql(columnid) + "' and cr.resid=rr.resid )  and c.id =r.wid and r.columnid='" + EscapeSql(columnid) + "' and r.learnnum>0  order by rightmax asc ,r.rightnum asc,r.exnum asc )";
            foreach (DataRowView drv in DataBaseUtil.GetDataView(columnid, sql))
            {
                ChineseWord cw = GetEntity(drv);
                if (cw != null)
                {
                    cwlist.Add(cw);
                }
            }
            
            return cwlist;
        }

        public bool UpdateExNum(string wid, string columnid,bool isright)
        {
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update CWordRecord set ");
            strSql.Append("exnum=exnum+1,");
            // A right answer raises both the total and the running streak. A wrong one resets the
            // streak to 0 and adds two pending reviews, capped at 5: RemNum 1 becomes 3, and 4
            // becomes 5.
            if (isright)
            {
                strSql.Append("rightnum=rightnum+1,");
                strSql.Append("rightmax=rightmax+1,");
            }
            else
            {
                strSql.Append("remnum=iif(remnum+2>5,5,remnum+2),");
                strSql.Append("rightmax=0,");
            }
            strSql.Append("uptime=now()");
            strSql.Append(" where wid='" + EscapeSql(wid) + "' and columnid='" + EscapeSql(columnid) + "'");
            if (DataBaseUtil.ExeSQL(columnid, strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void saveChineseWord(System.Collections.ArrayList list, string columnid )
        {
            string sql = "";

            // Deletes all earlier results for the column first, so the table keeps only the most
            // recently saved batch for it.
            sql = "delete from ChineseWordResult where Columnid ='" + EscapeSql(columnid) + "'";
            DataBaseUtil.ExeSQL(columnid, sql);

            for (int i = 0; i < list.Count; i++)
            {
                string strSql0 = "";
                ChineseWordResult cw = new ChineseWordResult();
                cw = list[i] as ChineseWordResult;                               
                // The column comes from the parameter, not from the item's Columnid. Isright goes
                // in unquoted as True or False, and Createtime is DateTime.Now formatted by the
                // current culture.
                strSql0 = " insert into ChineseWordResult(Id,Columnid,Wordid,Content,Showtype,Answer,Word,isright,Createtime) values('" + DataBaseUtil.GetMaxIDString("ChineseWordResult") + "','" + EscapeSql(columnid) + "','" + EscapeSql(cw.WordID) + "','" + EscapeSql(cw.Content) + "','" + EscapeSql(cw.Showtype) + "','" + EscapeSql(cw.Answer) + "','" + EscapeSql(cw.Word) + "'," + cw.Isright.ToString() + ",'" + DateTime.Now.ToString() + "'); ";
                DataBaseUtil.ExeSQL(columnid, strSql0);
            }
        }
        #endregion

        #region 抄写结果

        public static System.Data.DataView GetChineseWordResult(string columnid)
        {
            string sqlstr = @" select * from ChineseWordResult  where Columnid='" + EscapeSql(columnid) + "' ";
            return DataBaseUtil.GetDataView(columnid, sqlstr);
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
