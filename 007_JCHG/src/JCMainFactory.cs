/*
 * Picks the view from the global size mode: Size1024 gets the scaled one-sentence JCMain, and
 * every other mode gets BigJCMain. The column id is set on either before it is returned.
 */
using BaseView;

namespace JCHG
{
    /// <summary>
    /// 句词互译栏目：1024*768 为 JCMain（每页一句），1600*900 为 BigJCMain（每页两句）
    /// </summary>
    public class JCMainFactory : IViewFactory
    {
        public V_View CreateView(string columnid)
        {
            V_ClomunView view;
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                view = new JCMain();
            }
            else
            {
                view = new BigJCMain();
            }
            view.ColumnID = columnid;
            return view;
        }
    }
}
