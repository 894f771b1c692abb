using System.Collections.Generic;

namespace ZalteVia.Model
{
    /// <summary>
    /// 课程列表中的一项（目录或课程），来自课程服务
    /// </summary>
    public class LessonModel
    {
        public string ID { get; set; }

        /// <summary>
        /// 分级内码，每级两位，长度/2 为层级
        /// </summary>
        public string Fjnm { get; set; }

        /// <summary>
        /// “目录”为标题行，“LESSON”为课程，其余为其他课程
        /// </summary>
        public string LessonType { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 简要说明，显示在名称之后
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 详细信息：项目名→内容，如 “描述”、“主讲”，“视频”为详细信息中播放的视频
        /// </summary>
        public Dictionary<string, string> Description { get; set; }

        /// <summary>
        /// 服务器上的版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 已下载的版本，未下载时为空
        /// </summary>
        public string LocalVersion { get; set; }

        /// <summary>
        /// NotDownload 未下载，NotUpdate 有更新未下载，Updated 已是最新
        /// </summary>
        public string Status { get; set; }
    }
}
