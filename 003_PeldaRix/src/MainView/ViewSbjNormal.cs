using BaseView;

namespace PeldaRix.MainView
{
    /// <summary>
    /// 学科列表（首屏），由 CommonInfo.SbjView 保存。这里只有类型本身，界面与 ViewDir 一起写入。
    /// </summary>
    public class ViewSbjNormal : V_Screen
    {
    }
}
