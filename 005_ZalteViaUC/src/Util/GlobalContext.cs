/*
 * Static lists of open download tasks and their workers; both begin null, and
 * LessonDownLoadUtil.RemoveTask prunes them by lesson ID.
 */
using System.Collections.Generic;
using ZalteVia.Model;

namespace ZalteVia.Util
{
    /// <summary>
    /// 进行中（含暂停）的下载任务，各课程行按课程ID查找
    /// </summary>
    public static class GlobalContext
    {
        public static List<LessonDownLoadTaskModel> listDownLoadModel;
        public static List<LessonDownloadThreadData> listThreadData;
    }
}
