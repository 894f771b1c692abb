using System.Runtime.InteropServices;

namespace BaseView
{
    /// <summary>
    /// 对话框：由FormMain.ShowDialog显示在遮罩层之上，CloseMe时一并移除遮罩层
    /// </summary>
    [ComVisible(true)]
    public class V_Dialog : V_View
    {
    }
}
