/*
 * Builds a single-choice answer row for one question. On load it adds choiceCou clickable letter
 * labels, starting at A, to the flow panel, and gives the selected image to the label that matches
 * the question's stored answer. A click clears every label's image, marks the clicked one, and
 * writes the letter and its correctness back to the question. Set Exam and choiceCou before the
 * control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesView
{
    public partial class UCradio : UserControl
    {
        /// <summary>
        /// Must be set before Load and must not exceed 10, the length of choiceArray, or the loop
        /// indexes past it.
        /// </summary>
        public int choiceCou = 0;
        private string[] choiceArray;
        private QuestionMain.QuesModel.QuestionModel _exam;
        public QuestionMain.QuesModel.QuestionModel Exam
        {
            get
            {
                return _exam;
            }
            set
            {
                _exam = value;
            }
        }

        public UCradio()
        {
            InitializeComponent();
            choiceArray = new String[10] {"A", "B", "C", "D", "E", "F", "G", "H", "I", "J"};
        }
        /// <summary>
        /// Holds the letter currently selected, or stays empty when nothing matches.
        /// </summary>
        public string checkedStr = "";
        private void UCradio_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < choiceCou; i++)
            {
                Label lblChecked = new Label();
                lblChecked.AutoSize = false;
                lblChecked.Size = new Size(60, 20);
                lblChecked.Name = "lblresultContent" + Convert.ToString(i);
                lblChecked.Image = global::QuestionMain.Properties.Resources.QuestRadioF;
                lblChecked.ImageAlign = ContentAlignment.MiddleLeft;
                lblChecked.Location = new System.Drawing.Point(80 * i, 5);            
                // The leading space pads the text away from the image; the click handler trims it,
                // so " B" becomes "B".
                lblChecked.Text = " "+choiceArray[i];
                lblChecked.TextAlign = ContentAlignment.MiddleCenter;
                lblChecked.Tag = choiceArray[i];
                lblChecked.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
                lblChecked.ForeColor = Color.FromArgb(64, 64, 64);
                lblChecked.Cursor =Cursors.Hand;
                lblChecked.Click += new EventHandler(lblChecked_Click);
                if (_exam.DoResult.Equals(choiceArray[i]))
                {
                    lblChecked.Image = global::QuestionMain.Properties.Resources.QuestRadioT;
                    checkedStr = _exam.DoResult;
                }
                this.flowLayoutPanel1.Controls.Add(lblChecked);
            }
        }

        private void lblChecked_Click(object sender, EventArgs e)
        {
            // Resets every label first so that only the clicked one shows the selected image.
            inistatus();
            Label lblresultContent = sender as Label;
            lblresultContent.Image = global::QuestionMain.Properties.Resources.QuestRadioT;
            _exam.DoResult = lblresultContent.Text.Trim();
            // The comparison ignores case, so a Result of "b" and a click on "B" count as right.
            _exam.IsRight = (_exam.Result.ToUpper()==_exam.DoResult.ToUpper());
            checkedStr = lblresultContent.Text.Trim();
        }
        private void inistatus()
        {
            if(this.flowLayoutPanel1.Controls.Count>0)
            {
                foreach (Label lblresultContent in this.flowLayoutPanel1.Controls)
                {
                    lblresultContent.Image = global::QuestionMain.Properties.Resources.QuestRadioF;
                }
            }
        }
    }
}
