/*
 * Creates the chapter test view FormBOKTest for a column, and also records that column as the
 * current lesson in F_Context.
 */
using BaseView;
using QuestionMain.QuesGZ;
using ToolLib;

namespace QuestionMain
{
    /// <summary>
    /// 章节测试工厂
    /// </summary>
    public class DoForBOKTestFactory : IViewFactory
    {
        #region IViewFactory 成员

        public V_View CreateView(string columnid)
        {
            // The shared current lesson id is updated before the form is constructed.
            F_Context.NowLessonid = columnid;
            FormBOKTest f = new FormBOKTest();
            f.ColumnID = columnid;
            return f;
        }

        #endregion
    }
}
