/*
 * Builds the lesson list from the course service and tracks which version of each lesson is
 * downloaded. GetLessons parses each reply line and compares the server version with the text of
 * the lesson's .ver file to choose a status; HandleUpdate deletes that file when an update
 * download starts, and SaveLocalVersion writes it when a download finishes. All three depend on
 * MyContext.SoftType, which is part of the version-file path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZalteVia.Model;
using ZalteVia.VersionFor1V1Srv;

namespace ZalteVia.Util
{
    /// <summary>
    /// 课程列表与课程的本地版本。下载完成的版本记在 sys\&lt;SoftType&gt;\download\&lt;课程ID&gt;.ver
    /// </summary>
    public static class LessonUtil
    {
        /// <summary>
        /// 从课程服务取学科的课程列表，并按本地版本定各课程的状态。
        /// 服务的每一项以 “@@” 分隔：ID、分级内码、类型、名称、说明、版本，其后为详细信息的项目名和内容
        /// </summary>
        public static List<LessonModel> GetLessons(string sbjCode)
        {
            List<LessonModel> list = new List<LessonModel>();
            // MyContext.SoftType must be set before this call; it selects both the service's list
            // and the version-file folder.
            foreach (string line in new VersionFor1V1().GetLessonListHttp(MyContext.SoftType, sbjCode))
            {
                string[] arr = line.Split(new string[] { "@@" }, StringSplitOptions.None);
                LessonModel m = new LessonModel { ID = arr[0], Fjnm = arr[1], LessonType = arr[2], Name = arr[3], Desc = arr[4], Version = arr[5] };
                m.Description = new Dictionary<string, string>();
                // Fields from index 6 come as name/value pairs; a trailing name without a value is
                // ignored, and a repeated name keeps its last value.
                for (int i = 6; i + 1 < arr.Length; i += 2)
                {
                    m.Description[arr[i]] = arr[i + 1];
                }
                m.LocalVersion = File.Exists(VersionFile(m.ID)) ? File.ReadAllText(VersionFile(m.ID)) : null;
                // No .ver file, or an empty one, means not downloaded; otherwise only an exact
                // text match with the server version is up to date, so local 3 with server 4 gives
                // NotUpdate.
                if (string.IsNullOrEmpty(m.LocalVersion))
                {
                    m.Status = "NotDownload";
                }
                else
                {
                    m.Status = m.LocalVersion == m.Version ? "Updated" : "NotUpdate";
                }
                list.Add(m);
            }
            return list;
        }

        /// <summary>
        /// 开始下载更新时调用：旧版本就此被替换，去掉其记录，直到新版本下载完成。
        /// 返回是否为更新
        /// </summary>
        public static bool HandleUpdate(LessonModel m)
        {
            if (string.IsNullOrEmpty(m.LocalVersion))
            {
                return false;
            }
            // With the record gone, an interrupted update shows as NotDownload next time rather
            // than as a complete older version.
            File.Delete(VersionFile(m.ID));
            return true;
        }

        /// <summary>
        /// 下载完成：记下课程的版本
        /// </summary>
        public static void SaveLocalVersion(LessonModel m)
        {
            // Overwrites any earlier record and then brings the in-memory model in line with it.
            File.WriteAllText(VersionFile(m.ID), m.Version);
            m.LocalVersion = m.Version;
        }

        private static string VersionFile(string id)
        {
            return Path.Combine(Application.StartupPath, "sys", MyContext.SoftType, "download", id + ".ver");
        }
    }
}
