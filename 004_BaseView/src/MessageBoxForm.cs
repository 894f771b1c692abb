/*
 * Replaces the standard message box with a modal form of its own. Every public Show overload fills
 * in defaults (empty caption, OK button, no icon, not topmost) and calls the private Show. That
 * method creates the form, sets the text, icon and buttons, shows it modally, returns the clicked
 * button's DialogResult and disposes the form. SetButtons adds buttons through AddButton, which
 * positions each one from the number already in btnlist, so the first one added sits rightmost.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BaseView
{
    /// <summary>
    /// 系统提示框，返回所按按钮的DialogResult
    /// </summary>
    public class MessageBoxForm : Form
    {
        public MessageBoxForm()
        {
            InitializeComponent();
        }

        #region --- 显示提示框 ---

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, false);
        }

        public static DialogResult Show(string text, bool topmost)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, topmost);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, false);
        }

        public static DialogResult Show(string text, string caption, bool topmost)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, topmost);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, false);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, bool topmost)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, topmost);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, false);
        }

        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="topmost">是否置于所有窗口之上</param>
        private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool topmost)
        {
            using (MessageBoxForm form = new MessageBoxForm())
            {
                form.Text = caption;
                form.lbltext.Text = text;
                form.TopMost = topmost;
                form.SetIcon(icon);
                form.SetButtons(buttons);
                // ShowDialog blocks until a button with a DialogResult closes the form; the using
                // block then disposes it.
                return form.ShowDialog();
            }
        }

        #endregion

        #region --- 私有方法 ---

        private void SetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    picicon.Image = Properties.Resources.error;
                    break;
                case MessageBoxIcon.Warning:
                    picicon.Image = Properties.Resources.warning;
                    break;
                case MessageBoxIcon.Information:
                // Question uses the same picture as Information.
                case MessageBoxIcon.Question:
                    picicon.Image = Properties.Resources.infomation;
                    break;
                // Any other icon, including None, hides the picture box and leaves its space empty
                // beside the text.
                default:
                    picicon.Visible = false;
                    break;
            }
        }

        private void SetButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    // The cancel or no button is added first so it lands rightmost, with the
                    // confirming button to its left. The confirming button becomes AcceptButton,
                    // so Enter picks it.
                    AddButton("取消", DialogResult.Cancel);
                    this.AcceptButton = AddButton("确定", DialogResult.OK);
                    break;
                case MessageBoxButtons.YesNo:
                    AddButton("否", DialogResult.No);
                    this.AcceptButton = AddButton("是", DialogResult.Yes);
                    break;
                // Any other button set, such as YesNoCancel or AbortRetryIgnore, falls back to a
                // single OK button.
                default:
                    this.AcceptButton = AddButton("确定", DialogResult.OK);
                    break;
            }
        }

        /// <summary>
        /// 按钮从右往左排列
        /// </summary>
        private Button AddButton(string text, DialogResult result)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.DialogResult = result;
            btn.Size = new Size(80, 28);
            // Each button is 80 wide, placed in 90-pixel steps from the right edge. In the 380x150
            // client the first button is at (290, 110) and the second at (200, 110).
            btn.Location = new Point(this.ClientSize.Width - 90 * (btnlist.Count + 1), this.ClientSize.Height - 40);
            btnlist.Add(btn);
            this.Controls.Add(btn);
            return btn;
        }

        #endregion

        #region --- Windows Form Designer generated code ---

        /// <summary>
        /// Counts the buttons added so far, for AddButton's placement.
        /// </summary>
        private System.Collections.Generic.List<Button> btnlist = new System.Collections.Generic.List<Button>();
        private Label lbltext;
        private PictureBox picicon;

        private void InitializeComponent()
        {
            this.lbltext = new System.Windows.Forms.Label();
            this.picicon = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            //
            // picicon
            //
            this.picicon.Location = new System.Drawing.Point(20, 30);
            this.picicon.Name = "picicon";
            this.picicon.Size = new System.Drawing.Size(32, 32);
            this.picicon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // lbltext
            //
            this.lbltext.Location = new System.Drawing.Point(62, 20);
            this.lbltext.Name = "lbltext";
            this.lbltext.Size = new System.Drawing.Size(300, 80);
            this.lbltext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // MessageBoxForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.picicon);
            this.Controls.Add(this.lbltext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
