/*
 * Holds one student's result for a single exam attempt: who took it, when it began and ended, the
 * paper type, how many simple and compound questions there were and how many were answered right,
 * plus a percentage, time taken and score. Every property only wraps a private field. Nothing here
 * computes Accuracy, TotalTimes or Point from the counts or times, so whatever code fills the
 * object must set them itself.
 */
using System;

namespace QuestionMain.QuesModel
{
    /// <summary>
    /// Binary serialization writes the private fields, so renaming or retyping a field changes the
    /// serialized form.
    /// </summary>
    [Serializable]
    public class DoExamTimeModel
    {
        public DoExamTimeModel()
        { }
        #region Model
        private string _userid;
        /// <summary>
        /// BeginTime and EndTime stay at DateTime.MinValue until they are set.
        /// </summary>
        private DateTime _beginTime;
        private DateTime _endTime;
        private string _examType;
        /// <summary>
        /// All the counters start at 0 when they are not assigned.
        /// </summary>
        private int _simCount;
        private int _sinRightCount;
        private int _comCount;
        /// <summary>
        /// This is the number of sub-items under each compound question, not a total across all
        /// compound questions.
        /// </summary>
        private int _comTotalSim;
        private int _comRightCount;
        private int _accuracy;
        private int _totalTimes;
        private int _point;
        /// <summary>
        /// 学生id
        /// </summary>
        public string Userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime
        {
            set { _beginTime = value; }
            get { return _beginTime; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            set { _endTime = value; }
            get { return _endTime; }
        }
        /// <summary>
        /// 试卷类型
        /// </summary>
        public string ExamType
        {
            set { _examType = value; }
            get { return _examType; }
        }
        /// <summary>
        /// 简单题个数
        /// </summary>
        public int SimCount
        {
            set { _simCount = value; }
            get { return _simCount; }
        }
        /// <summary>
        /// 简单题正确个数
        /// </summary>
        public int SinRightCount
        {
            set { _sinRightCount = value; }
            get { return _sinRightCount; }
        }
        /// <summary>
        /// 复合题个数
        /// </summary>
        public int ComCount
        {
            set { _comCount = value; }
            get { return _comCount; }
        }
        /// <summary>
        /// 每道复合题下小题个数
        /// </summary>
        public int ComTotalSim
        {
            set { _comTotalSim = value; }
            get { return _comTotalSim; }
        }
        /// <summary>
        /// 复合题下小题正确的个数
        /// </summary>
        public int ComRightCount
        {
            set { _comRightCount = value; }
            get { return _comRightCount; }
        }
        /// <summary>
        /// 百分比
        /// </summary>
        public int Accuracy
        {
            set { _accuracy = value; }
            get { return _accuracy; }
        }
        /// <summary>
        /// 用时
        /// </summary>
        public int TotalTimes
        {
            set { _totalTimes = value; }
            get { return _totalTimes; }
        }
        /// <summary>
        /// 分数
        /// </summary>
        public int Point
        {
            set { _point = value; }
            get { return _point; }
        }
        #endregion Model

    }
}
