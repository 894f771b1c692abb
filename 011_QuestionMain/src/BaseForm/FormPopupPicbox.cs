/*
 * Shows an image in a popup that closes itself 1.5 seconds after it appears, or earlier through
 * the base class's deactivate or click close. SetBgImage sizes the form to the image, with 200 by
 * 120 as the floor. The timer is a Windows Forms timer, so its tick runs on the UI thread and
 * calls Close there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.BaseForm
{
    /// <summary>
    /// 图片提示框（如答题正误），显示一会儿后自动关闭
    /// </summary>
    public class FormPopupPicbox : FormPopupBase
    {
        private Timer timerClose;

        public FormPopupPicbox()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Size = new Size(200, 120);
            timerClose = new Timer();
            // 1500 ms, counted from when the form is shown.
            timerClose.Interval = 1500;
            timerClose.Tick += new EventHandler(timerClose_Tick);
        }

        /// <summary>
        /// 设置背景图，窗体取图片的大小（不小于200x120）
        /// </summary>
        public void SetBgImage(Image img)
        {
            this.BackgroundImage = img;
            if (img != null)
            {
                // A 150 by 300 image gives a 200 by 300 form; a null image keeps the current size.
                this.Size = new Size(Math.Max(img.Width, 200), Math.Max(img.Height, 120));
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The timer starts on Shown, not in the constructor, so the delay counts from when the
            // popup is visible.
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // The timer stops before Close so it does not tick again.
            timerClose.Stop();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is not in a component container, so it is disposed here.
                timerClose.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
