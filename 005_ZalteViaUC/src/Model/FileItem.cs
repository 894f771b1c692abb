namespace ZalteVia.Model
{
    /// <summary>
    /// 课程包中的一个视频文件
    /// </summary>
    public class FileItem
    {
        /// <summary>
        /// 资源ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 文件名，形如 “01@导入.mp4”，@ 后为显示的名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 所在课程（目录）ID
        /// </summary>
        public string LessonID { get; set; }

        /// <summary>
        /// 解出的临时文件，未解出时为空
        /// </summary>
        public string TempPath { get; set; }
    }
}
