/*
 * Reads install records from the system database and column resources from the per-version
 * databases, sending every query through DataBaseUtil. Install queries always name the system key.
 * Resource queries pass the column or lesson ID as the key, and DBConfig.GetKey turns that ID into
 * the database to open. OleDb binds ? parameters by position, so the array order must follow the
 * order of the ? marks.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace DBLib
{
    /// <summary>
    /// 安装信息（系统库 InstalledSubject）和栏目资源（各学科版本库的 cata_res、res_file）
    /// </summary>
    public class DBUtil
    {
        #region --- 已安装的学科版本 ---

        /// <summary>
        /// 库键（学科代码加版本代码）对应的版本名称，未安装时为空串
        /// </summary>
        public static string GetVersionNameByKey(string key)
        {
            // The key is split after two characters: "ywrj" queries SubjectCode "yw" and
            // BookEditCode "rj". A key shorter than two characters makes Substring throw.
            DataView dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select BookEditName from InstalledSubject where SubjectCode=? and BookEditCode=?",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", key.Substring(0, 2)), new OleDbParameter("@BookEditCode", key.Substring(2)) });
            return dv.Count > 0 ? dv[0]["BookEditName"].ToString() : "";
        }

        /// <summary>
        /// 一个学科已安装的各行（综合盘的 BookEditCode 为空）
        /// </summary>
        public static DataView GetInstalledSbjVersionByCode(string sbj)
        {
            return DataBaseUtil.GetDataView(DBConfig.SysKey, "select * from InstalledSubject where SubjectCode=? order by BookEditCode",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", sbj) });
        }

        /// <summary>
        /// 一个学科已安装的版本数（不含综合盘）
        /// </summary>
        public static int GetSubjectVersionsCount(string sbj)
        {
            DataView dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select count(*) as N from InstalledSubject where SubjectCode=? and BookEditCode<>''",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", sbj) });
            // count(*) returns exactly one row even when nothing matches, so dv[0] exists and
            // yields 0 in that case.
            return Convert.ToInt32(dv[0]["N"]);
        }

        #endregion

        #region --- 栏目资源 ---

        /// <summary>
        /// 栏目的资源（列 resid），按 orderno 排序
        /// </summary>
        public static DataView GetCata_Res(string columnid)
        {
            // The column ID both selects the database and filters rows. For example, "yw01rj0102"
            // opens ywrj.mdb and lists that column's resources.
            return DataBaseUtil.GetDataView(columnid, "select * from cata_res where cataid=? order by orderno,resid",
                new OleDbParameter[] { new OleDbParameter("@cataid", columnid) });
        }

        /// <summary>
        /// 资源的文件（列 filename）
        /// </summary>
        public static DataView GetResFiles(string resid, string columnid)
        {
            // columnid only selects the database; the rows are filtered by resid alone.
            return DataBaseUtil.GetDataView(columnid, "select * from res_file where resid=? order by filename",
                new OleDbParameter[] { new OleDbParameter("@resid", resid) });
        }

        /// <summary>
        /// 课程及其下各栏目的资源文件（列 cataid、resid、filename），按目录和资源的顺序
        /// </summary>
        public static DataView GetLessonResFiles(string lessonid)
        {
            // lessonid + "%" matches the lesson and every directory ID beginning with it, so
            // "yw01rj01" also picks up "yw01rj0102". The inner join drops resources that have no
            // files.
            return DataBaseUtil.GetDataView(lessonid, "select r.cataid,r.resid,f.filename from cata_res r inner join res_file f on r.resid=f.resid where r.cataid like ? order by r.cataid,r.orderno,f.filename",
                new OleDbParameter[] { new OleDbParameter("@cataid", lessonid + "%") });
        }

        /// <summary>
        /// 资源中以 ext 结尾的文件名（如 ".bok.txt"），没有时为空串
        /// </summary>
        public static string GetResMainName(string resid, string columnid, string ext)
        {
            // "%" + ext matches names ending in ext. When several match, the first in filename
            // order is returned.
            DataView dv = DataBaseUtil.GetDataView(columnid, "select filename from res_file where resid=? and filename like ? order by filename",
                new OleDbParameter[] { new OleDbParameter("@resid", resid), new OleDbParameter("@filename", "%" + ext) });
            return dv.Count > 0 ? dv[0]["filename"].ToString() : "";
        }

        /// <summary>
        /// 记下一次课程得分（type 为课程类型，percent 为百分制得分）；登录时记下登录次序
        /// </summary>
        public static void RecordOtherLessonPoints(string columnid, string type, int percent, string flag, int loginnum, bool islogin)
        {
            // CreateTime comes from the database's now. LoginNum is stored as 0 whenever islogin
            // is false, whatever loginnum holds.
            DataBaseUtil.ExeSQL(columnid, "insert into LessonPoint(CatalogID,PointType,Point,Flag,LoginNum,CreateTime) values(?,?,?,?,?,now)",
                new OleDbParameter[]
                {
                    new OleDbParameter("@CatalogID", columnid),
                    new OleDbParameter("@PointType", type),
                    new OleDbParameter("@Point", percent),
                    new OleDbParameter("@Flag", flag),
                    new OleDbParameter("@LoginNum", islogin ? loginnum : 0)
                });
        }

        #endregion
    }
}
