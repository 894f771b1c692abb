/*
 * Builds the question screen for a column together with a derived companion lesson id. The size
 * mode decides which screen class is used.
 */
using BaseView;
using QuestionMain.QuesGZ;
using ToolLib;
using QuestionMain.QuesView;

namespace QuestionMain
{
    public class QuesBPFactory : IViewFactory
    {
        #region IViewFactory 成员

        public V_View CreateView(string columnid)
        {
            V_View f = null;
            // The last character must be a digit, or int.Parse throws, and an empty id makes
            // Substring throw. For example, "1023" gives 3-1=2, so the companion id is "1022". An
            // id ending in "0" gives "-1".
            int columntype=int.Parse(columnid.Substring(columnid.Length - 1, 1))-1;
            string paklessonid = columnid.Substring(0, columnid.Length - 1) + columntype.ToString();
            // Size1024 uses QuesScreen and Size1600 uses QuesScreen1600. Any other mode returns
            // null.
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                f = new QuesScreen();
                ((QuesScreen)f).Columid = columnid;
                ((QuesScreen)f).Paklessid = paklessonid;
            }
            else if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                f = new QuesScreen1600();
                ((QuesScreen1600)f).Columid = columnid;
                ((QuesScreen1600)f).Paklessid = paklessonid;
            }
            return f;
        }

        #endregion
    }
}
