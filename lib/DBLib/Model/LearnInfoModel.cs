/*
 * Holds one subject's latest study record: the directory ID reached, the position text, when it
 * happened and the duration in minutes. Each property is backed by its own field and performs no
 * checks on the values it stores.
 */
using System;

namespace DBLib.Model
{
    /// <summary>
    /// 一个学科最近一次的学习记录（系统库 LearnInfo）
    /// </summary>
    public class LearnInfoModel
    {
        private string catalogID;
        /// <summary>
        /// 学习到的目录ID
        /// </summary>
        public string CatalogID
        {
            get { return catalogID; }
            set { catalogID = value; }
        }

        private string position;
        /// <summary>
        /// 学习位置（各级名称）
        /// </summary>
        public string Position
        {
            get { return position; }
            set { position = value; }
        }

        private DateTime learnTime;
        /// <summary>
        /// 学习时间
        /// </summary>
        public DateTime LearnTime
        {
            get { return learnTime; }
            set { learnTime = value; }
        }

        private int timesLong;
        /// <summary>
        /// 学习时长（分钟）
        /// </summary>
        public int TimesLong
        {
            get { return timesLong; }
            set { timesLong = value; }
        }
    }
}
