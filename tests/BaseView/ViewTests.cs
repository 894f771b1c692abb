/*
 * Drives the BaseView forms on a shown main window: screens stacked on one another, a dialog with
 * its mask, and the message box form, each checked through the order of the main form's child
 * controls, where index 0 is the control in front.
 */
using System.Windows.Forms;
using BaseView;
using Xunit;

namespace Tests.BaseView
{
    public class ViewTests
    {
        /// <summary>
        /// Sets the size mode before the main form is built and makes that form the root, so the
        /// screens shown on it are sized for 1024; the first test checks the client area comes out
        /// 1024x768.
        /// </summary>
        private static FormMain ShowMain()
        {
            F_Context.SizeMode = ESizeMode.Size1024;
            FormMain main = new FormMain();
            F_Context.FormRoot = main;
            main.Show();
            return main;
        }

        [Fact]
        public void ClosingAScreenRevealsTheOneBelow()
        {
            FormMain main = ShowMain();
            V_Screen first = new V_Screen();
            main.ShowScreen(first);
            V_Screen second = new V_Screen();
            bool closed = false;
            second.OnCloseMe += () => closed = true;

            first.ShowScreen(second);
            // The second screen is shown through the first, yet lands on the main form itself, in
            // front of the first.
            Assert.Same(second, main.Controls[0]);
            second.CloseMe();

            Assert.True(closed);
            Assert.True(second.IsDisposed);
            // With the second screen disposed, the first is back in front.
            Assert.Same(first, main.Controls[0]);
            Assert.Equal(new System.Drawing.Size(1024, 768), main.ClientSize);
            main.Close();
        }

        [Fact]
        public void ClosingADialogRemovesItsMask()
        {
            FormMain main = ShowMain();
            V_Screen screen = new V_Screen();
            main.ShowScreen(screen);
            V_Dialog dialog = new V_Dialog();
            dialog.Size = new System.Drawing.Size(400, 300);

            screen.ShowDialog(dialog);
            Assert.Same(dialog, main.Controls[0]);
            Assert.Same(dialog.Mask, main.Controls[1]);
            // The dialog is centred in the 1024x768 client area: (1024 - 400) / 2 = 312 and (768 -
            // 300) / 2 = 234.
            Assert.Equal(new System.Drawing.Point(312, 234), dialog.Location);
            dialog.CloseMe();

            Assert.Same(screen, main.Controls[0]);
            // A count of 1 means closing the dialog took its mask away as well.
            Assert.Equal(1, main.Controls.Count);
            main.Close();
        }

        [Fact]
        public void MessageBoxReturnsThePressedButton()
        {
            // The message box is modal and its Show does not return until a button is pressed, so
            // a Forms timer started beforehand ticks inside its message loop, finds the open
            // message box form and clicks the button captioned 否, which must give DialogResult.No.
            Timer press = new Timer { Interval = 50 };
            press.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    foreach (Control c in f.Controls)
                    {
                        if (f is MessageBoxForm && c is Button && c.Text == "否")
                        {
                            press.Stop();
                            ((Button)c).PerformClick();
                            return;
                        }
                    }
                }
            };
            press.Start();

            Assert.Equal(DialogResult.No, MessageBoxForm.Show("删除吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }
    }
}
