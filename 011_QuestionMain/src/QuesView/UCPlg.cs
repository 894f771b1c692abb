/*
 * A two-choice true/false picker: two labels tagged 对 and 错 act as radio buttons by swapping
 * checked and unchecked images. Clicking a label selects it, stores its trimmed text as DoResult
 * and raises QstFinish. Getinfo(1) redraws a DoResult assigned beforehand, and Reset clears the
 * stored answer and the images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace QuestionMain.QuesView
{
    public partial class UCPlg : UserControl
    {
        public UCPlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// -1 means nothing chosen yet; a click or Getinfo(1) sets it to 1.
        /// </summary>
        private int status = -1;
        private string doresult = "";
        public string DoResult
        {
            get { return doresult; }
            set { doresult = value; }
        }

        public void Getinfo(int sta)
        {
            // Only a value of 1 has any effect. An empty DoResult leaves the images untouched, and
            // every child control must be a Label for the cast to work.
            if (sta == 1)
            {
                status = sta;
                if (doresult.Length > 0)
                {
                    foreach (Control lab in this.Controls)
                    {
                        string ss = lab.Tag as string;
                        if (doresult.Equals(ss))
                        {
                            ((Label)lab).Image = QuestionMain.Properties.Resources.QuestRadioT;
                        }
                        else
                        {
                            ((Label)lab).Image = QuestionMain.Properties.Resources.QuestRadioF;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重置信息
        /// </summary>
        public void Reset()
        {
            // The radio images are reset to unselected here.
            status = -1;
            doresult = "";
            inistatus();
        }

        /// <summary>
        /// 完成题目
        /// </summary>
        public event EventHandler QstFinish;

        private void lbl_Click(object sender, EventArgs e)
        {
            if (status == -1)
            {
                status = 1;
            }
            inistatus();
            Label label = sender as Label;
            label.Image = QuestionMain.Properties.Resources.QuestRadioT;
            // The label text "  对" trims to "对", which equals its Tag, so Getinfo can restore the
            // same choice later.
            doresult = label.Text.Trim();
            if (QstFinish != null)
            {
                QstFinish(this, null);
            }
        }

        private void inistatus()
        {
            this.label1.Image = QuestionMain.Properties.Resources.QuestRadioF;
            this.label2.Image = QuestionMain.Properties.Resources.QuestRadioF;
        }
    }
}
