namespace QuestionMain.QuesView
{
    /// <summary>
    /// 全局窗口
    /// </summary>
    public class ComForms
    {
        /// <summary>
        /// 题库界面
        /// </summary>
        public static UCLessQuesTab ucLessQuesTab;

        /// <summary>
        /// 题库窗口
        /// </summary>
        public static FormLessQues frmLessQues;
    }
}
