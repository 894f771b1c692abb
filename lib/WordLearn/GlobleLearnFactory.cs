using BaseView;

namespace WordLearn
{
    /// <summary>
    /// 全屏词汇课（课程类型 "2"、"3"）
    /// </summary>
    public class GlobleLearnFactory : IViewFactory
    {
        public V_View CreateView(string columnid)
        {
            GlobleLearn view = new GlobleLearn();
            view.CatalogID = columnid;
            view.BlockID = columnid;
            return view;
        }
    }
}
