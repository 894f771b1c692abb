using System;

namespace DBLib
{
    /// <summary>
    /// 试卷类别
    /// </summary>
    public class ExamType
    {
        /// <summary>
        /// 专项训练
        /// </summary>
        public const int ExamZhuanXiang = 1;
    }
}
