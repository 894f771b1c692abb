/*
 * Creates the course screen and sets the lesson id as both CatalogID, which the screen loads its
 * groups from, and BlockID.
 */
using BaseView;

namespace MemoryChinese
{
    /// <summary>
    /// 默写课堂（课程类型 "0"）：课程的各组词语，按尺寸模式用小或大卡片
    /// </summary>
    public class FormCWordMainFactory : IViewFactory
    {
        public V_View CreateView(string lessonid)
        {
            FormCWordMain view = new FormCWordMain();
            view.CatalogID = lessonid;
            view.BlockID = lessonid;
            return view;
        }
    }
}
