using BaseView;

namespace ZKCC
{
    /// <summary>
    /// 地图课（课程类型 "8"；"a" 再设 Extention 为 "pdf"）
    /// </summary>
    public class FormMapFactory : IViewFactory
    {
        public V_View CreateView(string columnid)
        {
            FormMap view = new FormMap();
            view.CatalogID = columnid;
            view.BlockID = columnid;
            return view;
        }
    }
}
