using System.Windows.Forms;
using DBLib;

namespace BaseView
{
    /// <summary>
    /// 尺寸模式
    /// </summary>
    public enum ESizeMode
    {
        /// <summary>
        /// 1024*768
        /// </summary>
        Size1024 = 1,
        /// <summary>
        /// 1600*900
        /// </summary>
        Size1600 = 2
    }

    /// <summary>
    /// 风格模式
    /// </summary>
    public enum EStyleMode
    {
        /// <summary>
        /// 风格一 1024*768
        /// </summary>
        style0=1,
        /// <summary>
        /// 风格二 1600*900
        /// </summary>
        style1=2
    }

    public interface IViewFactory
    {
        /// <summary>
        /// Maps a column ID to its view. Callers get the V_View base type and must cast for
        /// anything specific to one view.
        /// </summary>
        V_View CreateView(string columnid);
    }
}
