namespace QuestionMain.QuesDAL
{
    /// <summary>
    /// Holds the content format codes for question text.
    /// </summary>
    public class QuestEnum
    {
        #region 试题类型枚举定义

        /// <summary>
        /// 试题内容类型枚举
        /// </summary>
        public enum QuestContentType
        {
            /// <summary>
            /// 文本格式。
            /// </summary>
            Text = 1,
            /// <summary>
            /// RichText格式。
            /// </summary>
            Rtf = 2,
            /// <summary>
            /// Html格式。
            /// </summary>
            Htm = 3
        }

        #endregion
    }
}
