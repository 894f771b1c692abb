/*
 * A user control with a multiline text box and a label used as a submit button, which passes the
 * trimmed text to SubmitClick together with SourceTxt. A click on empty or whitespace-only text
 * shows a message and raises nothing. When IsClickOnce is true, which is the default, the label is
 * disabled and the box made read-only before the event is raised, so only one answer is sent; when
 * it is false the control stays editable and can submit again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseView;

namespace MemoryChinese.UC
{
    public partial class UCTextBoxWithSubmit : UserControl
    {
        #region Properties

        public string SourceTxt
        {
            get { return sourcetxt; }
            set { sourcetxt = value; }
        }

        public bool IsClickOnce
        { 
            get { return isclickonce; }
            set { isclickonce = value; }
        }

        #endregion

        #region Local Variables

        private string sourcetxt;
        private bool isclickonce = true;
        private bool isdown;

        #endregion

        #region Constructors

        public UCTextBoxWithSubmit()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Receives SourceTxt first and the trimmed input second; even with no subscriber, a click
        /// in click-once mode still locks the control.
        /// </summary>
        public event Action<string, string> SubmitClick;

        #endregion

        #region Event Handling

        private void lbsubmit_Click(object sender, EventArgs e)
        {
            if (this.textBox1.Text == null || this.textBox1.Text.Trim() == "")
            {
                MessageBoxForm.Show("请输入有效内容!", "");
                return;
            }

            if (this.isclickonce)
            {
                this.lbsubmit.Enabled = false;
                this.textBox1.ReadOnly = true;

                if (this.SubmitClick != null)
                {
                    this.SubmitClick(this.SourceTxt, this.textBox1.Text.Trim());
                }
            }
            else
            {
                this.isdown = true;

                if (this.SubmitClick != null)
                {
                    this.SubmitClick(this.SourceTxt, this.textBox1.Text.Trim());
                }
            }                      
        }

        /// <summary>
        /// Entering and leaving swap the button image to show hover feedback.
        /// </summary>
        private void lbsubmit_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.BtnYellow;
        }

        private void lbsubmit_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.BtnBlue;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion
    }
}
