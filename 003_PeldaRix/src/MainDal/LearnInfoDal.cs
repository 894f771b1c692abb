/*
 * Keeps one latest-study row per subject in the system database. Saving deletes that subject's
 * rows and inserts a new one, and reading takes the newest row by LearnTime.
 */
using System;
using System.Data;
using System.Data.OleDb;
using DBLib;
using DBLib.Model;

namespace PeldaRix.MainDal
{
    /// <summary>
    /// 学习记录（系统库 LearnInfo）
    /// </summary>
    public class LearnInfoDal
    {
        /// <summary>
        /// 学科最近一次的学习记录；没有记录时为空的 LearnInfoModel（Position 为 null）
        /// </summary>
        public LearnInfoModel GetLearnInfoByCataid(string sbj)
        {
            // The argument is matched against SubjectCode. OleDb binds ? placeholders by position,
            // so parameter order matters, not the names.
            DataView dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select * from LearnInfo where SubjectCode=? order by LearnTime desc",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", sbj) });
            LearnInfoModel model = new LearnInfoModel();
            if (dv.Count > 0)
            {
                model.CatalogID = dv[0]["CatalogID"].ToString();
                model.Position = dv[0]["Position"].ToString();
                // Values of any other type, including DBNull, fall back to DateTime.MinValue and
                // 0.
                model.LearnTime = dv[0]["LearnTime"] is DateTime ? (DateTime)dv[0]["LearnTime"] : DateTime.MinValue;
                model.TimesLong = dv[0]["TimesLong"] is int ? (int)dv[0]["TimesLong"] : 0;
            }
            return model;
        }

        /// <summary>
        /// 记下学科最近一次的学习：学到的栏目、位置（各级名称）、开始时间和时长；每个学科只留一条
        /// </summary>
        public void SaveLearnInfo(string catalogid, DateTime learntime, int seconds)
        {
            // The subject code is the first two characters of the catalog ID, so an ID shorter
            // than two characters throws.
            string sbj = catalogid.Substring(0, 2);
            DataBaseUtil.ExeSQL(DBConfig.SysKey, "delete from LearnInfo where SubjectCode=?", new OleDbParameter[] { new OleDbParameter("@SubjectCode", sbj) });
            // TimesLong stores whole minutes by integer division: 150 seconds becomes 2, and
            // anything under 60 seconds becomes 0.
            DataBaseUtil.ExeSQL(DBConfig.SysKey, "insert into LearnInfo(SubjectCode,CatalogID,Position,LearnTime,TimesLong) values(?,?,?,?,?)",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", sbj), new OleDbParameter("@CatalogID", catalogid),
                    new OleDbParameter("@Position", CatalogUtil.GetFullNameByCatalogID(catalogid)), new OleDbParameter("@LearnTime", learntime),
                    new OleDbParameter("@TimesLong", seconds / 60) });
        }
    }
}
