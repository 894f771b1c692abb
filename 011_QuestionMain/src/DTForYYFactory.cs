/*
 * Implements IViewFactory by creating a FormJLForYY and assigning the requested column id to its
 * ColumnID.
 */
using BaseView;
using QuestionMain.QuesGZ;

namespace QuestionMain
{
    public class DTForYYFactory : IViewFactory
    {
        #region IViewFactory 成员

        public V_View CreateView(string columnid)
        {
           
             FormJLForYY f= new FormJLForYY();
             f.ColumnID = columnid;
             return f;
        }

        #endregion
    }
}
