/*
 * Creates a FormTSZS view for a column, choosing a branch by the global screen size mode.
 */
using BaseView;
using QuestionMain.QuesGZ;

namespace QuestionMain
{
    public class DTForTSZSFactory : IViewFactory
    {
        #region IViewFactory 成员

        public V_View CreateView(string columnid)
        {
            V_View f=null;
            // Both size modes build the identical form with no size-specific settings.
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                f = new FormTSZS();
                ((FormTSZS)f).ColumnID = columnid;
            }
            else if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                f = new FormTSZS();
                ((FormTSZS)f).ColumnID = columnid;
            }
            // f stays null when SizeMode is neither Size1024 nor Size1600.
            return f;
        }

        #endregion
    }
}
