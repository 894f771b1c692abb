/*
 * Builds a row of clickable labels for one answer mode and raises QstFinish when the answer is
 * complete. Each Set method first calls Reset to clear the old labels and result, then sets mode
 * and adds labels whose Tag holds their value. In option_Click, single choice and yes/no finish on
 * one click. In multiple choice, a letter click toggles its highlight, and 确定 collects the
 * highlighted labels into DoResult, finishing only if at least one is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesGZ
{
    /// <summary>
    /// 作答选项条：单选（点一个字母即完成）、多选（选字母后点“确定”）、会做/不会做
    /// </summary>
    public class UCSelectOption : UserControl
    {
        #region 字段与属性

        private FlowLayoutPanel flpOptions;

        /// <summary>
        /// 0 单选，1 多选，2 会做/不会做
        /// </summary>
        private int mode;

        /// <summary>
        /// Cleared by every Set method; in multiple choice it is rebuilt on each 确定.
        /// </summary>
        private string doresult = "";
        /// <summary>
        /// 作答结果：单选如 "A"，多选按字母顺序如 "AC"，会做/不会做为 "YES"/"NO"
        /// </summary>
        public string DoResult
        {
            get { return doresult; }
        }

        /// <summary>
        /// 作答完成
        /// </summary>
        public event EventHandler QstFinish;

        #endregion

        public UCSelectOption()
        {
            InitializeComponent();
        }

        #region 公共方法

        /// <summary>
        /// 清空选项
        /// </summary>
        public void Reset()
        {
            doresult = "";
            flpOptions.Controls.Clear();
        }

        /// <summary>
        /// 单选，count 个选项
        /// </summary>
        public void SetCount(int count)
        {
            Reset();
            mode = 0;
            AddLetters(count);
        }

        /// <summary>
        /// 多选，count 个选项
        /// </summary>
        public void SetMultiCount(int count)
        {
            Reset();
            mode = 1;
            AddLetters(count);
            // 确定 comes after the letters, and its Tag "OK" marks it as the confirm button.
            AddOption("确定", "OK");
        }

        /// <summary>
        /// 会做/不会做
        /// </summary>
        public void SetYesNo()
        {
            Reset();
            mode = 2;
            AddOption("会做", "YES");
            AddOption("不会做", "NO");
        }

        #endregion

        #region 私有方法

        private void AddLetters(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // With count 4 the labels are A, B, C and D.
                string letter = ((char)('A' + i)).ToString();
                AddOption(letter, letter);
            }
        }

        private void AddOption(string text, string value)
        {
            Label lb = new Label();
            lb.AutoSize = false;
            // Text longer than one character, such as "确定" or "不会做", gets a 60-wide label; single
            // letters get 30.
            lb.Size = new Size(text.Length > 1 ? 60 : 30, 21);
            lb.Margin = new Padding(2, 1, 2, 1);
            lb.BorderStyle = BorderStyle.FixedSingle;
            lb.TextAlign = ContentAlignment.MiddleCenter;
            lb.Cursor = Cursors.Hand;
            // White marks an unselected label; option_Click compares against Color.White to read
            // the selection.
            lb.BackColor = Color.White;
            lb.Text = text;
            lb.Tag = value;
            lb.Click += new EventHandler(option_Click);
            flpOptions.Controls.Add(lb);
        }

        private void option_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            // The value comes from Tag, not Text: clicking 会做 gives "YES".
            string value = lb.Tag.ToString();
            if (mode == 1)
            {
                if (value != "OK")
                {
                    // Toggles the letter; the result is built in letter order on 确定.
                    lb.BackColor = lb.BackColor == Color.White ? Color.FromArgb(244, 217, 138) : Color.White;
                    return;
                }
                // The result is rebuilt on every 确定, so toggling and confirming again reports the
                // current selection.
                doresult = "";
                foreach (Control c in flpOptions.Controls)
                {
                    // 确定 is never toggled, so it stays white and is skipped; panel order is letter
                    // order, so A and C highlighted give "AC".
                    if (c.BackColor != Color.White)
                    {
                        doresult += c.Tag.ToString();
                    }
                }
                if (doresult == "")
                {
                    // With nothing highlighted no event is raised and DoResult stays "".
                    return;
                }
            }
            else
            {
                // Every click finishes; clicking another option raises QstFinish again with the
                // new value.
                doresult = value;
            }
            if (QstFinish != null)
            {
                QstFinish(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The panel fills the control and does not wrap, so all options stay in one row.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpOptions
            // 
            this.flpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpOptions.Margin = new System.Windows.Forms.Padding(0);
            this.flpOptions.Name = "flpOptions";
            this.flpOptions.WrapContents = false;
            // 
            // UCSelectOption
            // 
            this.Controls.Add(this.flpOptions);
            this.Name = "UCSelectOption";
            this.Size = new System.Drawing.Size(400, 23);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
