/*
 * Reads and updates the LibBook table in the system database: books are selected by id prefix, and
 * the favourite flag is written through one shared update.
 */
using System.Data;
using System.Data.OleDb;
using DBLib;

namespace ToolLib.DB
{
    /// <summary>
    /// 书库（系统库 LibBook：id、Name、Descript，IsEnjoy 为 "1" 的是收藏的书）。
    /// 书的 id 以它所在书库课程的ID开头，书的内容包与课程包一样放在 sys\&lt;库键&gt;\&lt;书id&gt;.data。
    /// </summary>
    public class LibraryUtil
    {
        /// <summary>
        /// 一个书库课程中的书
        /// </summary>
        public static DataTable GetBooks(string lessonid)
        {
            // OleDb binds the ? placeholders by position, not by name; the trailing % makes this a
            // prefix match, so lesson L01 also matches ids that start with L010.
            return DataBaseUtil.GetDataView(DBConfig.SysKey, "select * from LibBook where id like ? order by id",
                new OleDbParameter[] { new OleDbParameter("@id", lessonid + "%") }).Table;
        }

        public static void AddEnjoyBook(string bookid)
        {
            SetEnjoy(bookid, "1");
        }

        public static void DelEnjoyBook(string bookid)
        {
            SetEnjoy(bookid, "0");
        }

        private static void SetEnjoy(string bookid, string enjoy)
        {
            DataBaseUtil.ExeSQL(DBConfig.SysKey, "update LibBook set IsEnjoy=? where id=?",
                new OleDbParameter[] { new OleDbParameter("@IsEnjoy", enjoy), new OleDbParameter("@id", bookid) });
        }
    }
}
