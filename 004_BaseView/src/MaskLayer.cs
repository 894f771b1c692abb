/*
 * Provides a plain control painted half-transparent black, which FormMain.ShowDialog stretches
 * over the client area beneath a dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BaseView
{
    /// <summary>
    /// 半透明遮罩层，盖住对话框下面的界面
    /// </summary>
    public class MaskLayer : Control
    {
        public MaskLayer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.FromArgb(128, Color.Black);
        }
    }
}
