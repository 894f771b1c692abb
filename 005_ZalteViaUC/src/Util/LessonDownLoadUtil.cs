/*
 * Persists each lesson's download task as XML at the task's own Path and removes it when the task
 * ends. GenerateTaskFile writes the whole task, UpdateTaskStatus rewrites it the same way, and
 * GetLessonDownLoadModel reads it back. RemoveTask deletes the file and drops the lesson from both
 * GlobalContext lists.
 */
using System.IO;
using System.Xml.Serialization;
using ZalteVia.Model;

namespace ZalteVia.Util
{
    /// <summary>
    /// 下载任务文件（XML）的读写
    /// </summary>
    public static class LessonDownLoadUtil
    {
        /// <summary>
        /// XmlSerializer construction is costly, so one instance serves every read and write.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(LessonDownLoadTaskModel));

        /// <summary>
        /// 读任务文件，没有时为 null
        /// </summary>
        public static LessonDownLoadTaskModel GetLessonDownLoadModel(string xmlPath)
        {
            if (!File.Exists(xmlPath))
            {
                return null;
            }
            using (FileStream fs = File.OpenRead(xmlPath))
            {
                return (LessonDownLoadTaskModel)serializer.Deserialize(fs);
            }
        }

        /// <summary>
        /// 把任务写到 task.Path
        /// </summary>
        public static void GenerateTaskFile(LessonDownLoadTaskModel task)
        {
            // The task's folder is created first so File.Create does not fail on a missing
            // directory; File.Create then truncates any older task file.
            Directory.CreateDirectory(Path.GetDirectoryName(task.Path));
            using (FileStream fs = File.Create(task.Path))
            {
                serializer.Serialize(fs, task);
            }
        }

        /// <summary>
        /// 任务状态改变后重写任务文件
        /// </summary>
        public static void UpdateTaskStatus(LessonDownLoadTaskModel task)
        {
            GenerateTaskFile(task);
        }

        /// <summary>
        /// 任务结束（完成或删除）：删去任务文件，并从全局列表中去掉
        /// </summary>
        public static void RemoveTask(LessonDownLoadTaskModel task)
        {
            File.Delete(task.Path);
            // Either list may be null; matching by LessonID removes every entry for the lesson,
            // duplicates included.
            if (GlobalContext.listDownLoadModel != null)
            {
                GlobalContext.listDownLoadModel.RemoveAll(d => d.LessonID == task.LessonID);
            }
            if (GlobalContext.listThreadData != null)
            {
                GlobalContext.listThreadData.RemoveAll(t => t.lessonDownload.LessonID == task.LessonID);
            }
        }
    }
}
