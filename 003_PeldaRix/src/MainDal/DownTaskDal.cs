/*
 * Saves, reads and deletes one XML-serialized DownTaskModel per task ID. Saving names the file
 * after the model's LessonID, so reading or deleting with that same ID finds the file.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using PeldaRix.MainEntity;

namespace PeldaRix.MainDal
{
    /// <summary>
    /// 正在进行的下载任务，按任务ID（课程ID或库键）存为 sys\DownLoadTmp\&lt;ID&gt;.task（XML），任务结束时删除
    /// </summary>
    public class DownTaskDal
    {
        /// <summary>
        /// Created once and shared, because building an XmlSerializer for a type is costly.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DownTaskModel));

        private static string GetFile(string key)
        {
            return Path.Combine(Application.StartupPath, "sys", "DownLoadTmp", key + ".task");
        }

        /// <summary>
        /// 读出任务，没有时为 null
        /// </summary>
        public DownTaskModel DeSeserTaskModel(string key)
        {
            string file = GetFile(key);
            if (!File.Exists(file))
            {
                return null;
            }
            using (FileStream fs = File.OpenRead(file))
            {
                return (DownTaskModel)serializer.Deserialize(fs);
            }
        }

        public void SeserTaskModel(DownTaskModel dm)
        {
            string file = GetFile(dm.LessonID);
            // Creates the folder on the first save. Saving an ID that already has a file
            // overwrites it.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream fs = File.Create(file))
            {
                serializer.Serialize(fs, dm);
            }
        }

        public void DelTaskModel(string key)
        {
            File.Delete(GetFile(key));
        }
    }
}
