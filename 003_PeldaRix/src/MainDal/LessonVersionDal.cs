/*
 * Works out whether one lesson needs installing or updating. Install state comes from the lesson
 * package on disk. The local version comes from LessonVersion, falling back to the edition's
 * InstalledSubject version. The server version comes from a per-key cache that ServerUpdateDal
 * fills on first use.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using DBLib;
using PeldaRix.Common;
using PeldaRix.MainEntity;

namespace PeldaRix.MainDal
{
    /// <summary>
    /// 课程（和书库中的书）的安装状态：课程包 sys\&lt;库键&gt;\&lt;课程ID&gt;.data 在即已安装（UpdateUtil.ISLessonInstalled）；
    /// 本地数据版本记在系统库 LessonVersion，没有记录时为所在学科版本安装时的版本；
    /// 服务上的版本每次运行每个学科版本查一次。
    /// </summary>
    public static class LessonVersionDal
    {
        /// <summary>
        /// Maps library key to a dictionary of lesson ID to server version. Nothing in this class
        /// clears it, so entries last for the process lifetime.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> serverversions = new Dictionary<string, Dictionary<string, string>>();

        public static LessonVersionModel GetLessonVersionModel(string lessonid)
        {
            LessonVersionModel model = new LessonVersionModel { LessonCode = lessonid };
            RefreshModel(ref model);
            return model;
        }

        public static void RefreshModel(ref LessonVersionModel model)
        {
            model.IsNeedInstall = !UpdateUtil.ISLessonInstalled(model.LessonCode);
            model.DvLocal = GetLocalVersion(model.LessonCode);
            string server;
            // Flags an update only when the lesson is installed and the server lists it. Versions
            // compare numerically: server "3" against local "2" is true, and non-numeric text
            // counts as 0.
            model.IsNeedUpdate = !model.IsNeedInstall && GetServerVersions(DBConfig.GetKey(model.LessonCode)).TryGetValue(model.LessonCode, out server)
                && ServerUpdateDal.ToVersion(server) > ServerUpdateDal.ToVersion(model.DvLocal);
        }

        private static string GetLocalVersion(string lessonid)
        {
            DataView dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select Version from LessonVersion where LessonCode=?",
                new OleDbParameter[] { new OleDbParameter("@LessonCode", lessonid) });
            if (dv.Count > 0)
            {
                return dv[0]["Version"].ToString();
            }
            string key = DBConfig.GetKey(lessonid);
            dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select [version] from InstalledSubject where SubjectCode=? and BookEditCode=?",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", key.Substring(0, 2)), new OleDbParameter("@BookEditCode", key.Substring(2)) });
            // The key's first two characters are the subject code and the rest is the edition
            // code. With no row in either table the version is "0".
            return dv.Count > 0 ? dv[0]["version"].ToString() : "0";
        }

        private static Dictionary<string, string> GetServerVersions(string key)
        {
            Dictionary<string, string> versions;
            if (!serverversions.TryGetValue(key, out versions))
            {
                versions = ServerUpdateDal.GetLessonVersions(key);
                // A failed query yields an empty dictionary, which is cached as well, so that key
                // is not asked again in this run.
                serverversions[key] = versions;
            }
            return versions;
        }
    }
}
