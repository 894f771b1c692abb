/*
 * A dark panel holding one white loading label; SetPosition centres the label from the current
 * Width and Height, so the control must be sized before it is called.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalteVia.UC
{
    /// <summary>
    /// 加载中的遮罩：盖住播放器，中央显示提示
    /// </summary>
    public class UCLoading : UserControl
    {
        private Label lblLoading;

        public UCLoading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 把提示放到中央（先设好 Size）
        /// </summary>
        public void SetPosition()
        {
            lblLoading.Location = new Point((this.Width - lblLoading.Width) / 2, (this.Height - lblLoading.Height) / 2);
        }

        private void InitializeComponent()
        {
            this.lblLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Text = "正在加载，请稍候……";
            // 
            // UCLoading
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.lblLoading);
            this.Name = "UCLoading";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
