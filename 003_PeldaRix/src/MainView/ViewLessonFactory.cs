/*
 * Builds a lesson view for one catalog id and sizes it from the shared F_Context.SizeMode setting.
 */
using BaseView;

namespace PeldaRix.MainView
{
    class ViewLessonFactory:IViewFactory
    {

        public V_View CreateView(string catalogid)
        {
            ViewLesson view = new ViewLesson();
            view.CatalogID = catalogid;
            // The same id serves as both the catalog id and the block id.
            view.BlockID = catalogid;
            // Only the 1024 and 1600 modes change the view; any other mode keeps its defaults.
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                view.Width = 1024;
                view.Height = 768;
            }
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                view.SetStyle();
            }
            return view;
        }
    }
}
