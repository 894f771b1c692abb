/*
 * Builds a QuesPaperList1600 bound to the given column ID and returns it as a V_View, so callers
 * see only the factory interface.
 */
using BaseView;
using QuestionMain.QuesPaper;

namespace QuestionMain
{
    /// <summary>
    /// 题海工厂：课程类型“4”的试卷列表
    /// </summary>
    public class QuesTHFactory : IViewFactory
    {
        #region IViewFactory 成员

        public V_View CreateView(string columnid)
        {
            QuesPaperList1600 f = new QuesPaperList1600();
            f.ColumnID = columnid;
            return f;
        }

        #endregion
    }
}
