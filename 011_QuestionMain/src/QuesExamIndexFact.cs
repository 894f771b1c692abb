/*
 * Creates a FormLessQues for a column, with a preset size for each screen size mode, and docks it
 * to fill its container.
 */
using BaseView;
using QuestionMain.QuesView;
using System.Windows.Forms;

namespace QuestionMain
{
    public class QuesExamIndexFact : IViewFactory
    {
        #region IViewFactory 成员

        public V_View CreateView(string columnid)
        {
            V_View f = null;
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                f = new FormLessQues();
                ((FormLessQues)f).ColumnID = columnid;
                // These are the 1024-mode dimensions. Because DockStyle.Fill follows, once the
                // view is hosted it takes its parent's client area instead.
                f.Width = 980;
                f.Height = 620;
                f.Dock = DockStyle.Fill;
            }
            else if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                f = new FormLessQues();
                ((FormLessQues)f).ColumnID = columnid;
                // These are the larger dimensions for 1600 mode. Any other mode leaves f null.
                f.Width = 1200;
                f.Height = 752;
                f.Dock = DockStyle.Fill;
            }
            return f;
        }

        #endregion
    }
}
