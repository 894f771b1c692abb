using System.IO;
using System.Windows.Forms;
using CefSharp;

namespace ChromeUC.ChromeVar
{
    /// <summary>
    /// 浏览器公用值
    /// </summary>
    public class ChromeCommon
    {
        /// <summary>
        /// 找不到页面时显示的页面
        /// </summary>
        public static string errpage = Path.Combine(Application.StartupPath, "other", "error.html");
    }

    /// <summary>
    /// 新窗口不另开（弹出页在本窗口打开）
    /// </summary>
    public class LifeSpanHandlerNoNew : ILifeSpanHandler
    {
    }

    /// <summary>
    /// 请求过滤
    /// </summary>
    public class RequestHandlerNew : IRequestHandler
    {
    }

    /// <summary>
    /// 右键菜单
    /// </summary>
    public class MenuHanderNew : IContextMenuHandler
    {
    }
}
