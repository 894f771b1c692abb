/*
 * Builds a normal subject view whose block id is the given column id, and sizes it from
 * F_Context.SizeMode.
 */
using BaseView;

namespace PeldaRix.MainView
{
    class ViewSbjFactory:IViewFactory
    {

        public BaseView.V_View CreateView(string columnid)
        {
             ViewSbjNormal view = new ViewSbjNormal();
            view.BlockID = columnid;
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                view.Width = 1024;
                view.Height = 768;
            }
            // In any other mode, the view keeps its default size.
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                view.Width = 1600;
                view.Height = 900;
            }
            return view;
        }
    }
}
