using BaseView;

namespace PeldaRix.MainView
{
    class ViewDirFactory : IViewFactory
    {
        public BaseView.V_View CreateView(string columnid)
        {
            ViewDir vd = new ViewDir();
            // Block and catalogue both take the column id.
            vd.BlockID = columnid;
            vd.CatalogID = columnid;
            // Only Size1024 and Size1600 get a fixed size; other modes keep ViewDir's default size.
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                vd.Width = 1024;
                vd.Height = 768;
            }
            else if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                vd.Width = 1600;
                vd.Height = 900;
            }
            return vd;
        }
    }
}
