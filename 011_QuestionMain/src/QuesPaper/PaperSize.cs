/*
 * Shows one question as its text control over its answer control, with a zoom-rate bar on top.
 * Assigning Exam hands the same question to both child controls and, when its ShowType is "1",
 * drops the top bar, while moving the rate control rescales only the question text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuestionMain.QuesModel;

namespace QuestionMain.QuesPaper
{
    public partial class PaperSize : UserControl
    {
        private QuestionModel _exam;
        private int _index;
        public PaperSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; zero or a negative number blanks the label, while 3 shows as "  3.".
        /// </summary>
        public int Index
        {
            set
            {
                _index = value;
                if (_index <= 0)
                {
                    lblIndex.Text = "";
                }
                else
                {
                    lblIndex.Text = "  " + _index.ToString() + ".";
                }
            }
        }

        /// <summary>
        /// 传入和修改当前这道题
        /// </summary>
        public QuestionModel Exam
        {
            get
            {
                // Reads the question back from the answer control, so changes held there are
                // returned and replace the stored copy.
                _exam = ctrlQuestAnswer.Exam;
                return _exam;
            }
            set
            {
                _exam = value;
                if (_exam != null)
                {
                    ctrlQuesContent.Exam = _exam;
                    ctrlQuestAnswer.Exam = _exam;
                    if (_exam.ShowType.Equals("1"))
                    {
                        DeletePel();
                    }
                }
            }
        }

        /// <summary>
        /// 回收控件
        /// </summary>
        public void ReleaseResource()
        {
            ctrlQuesContent.ReleaseResource();
        }

        private void DeletePel()
        {
            this.Controls.Remove(peltop);
        }

        private void ucRateCtrl_value_Changed(object sender, EventArgs e)
        {
            ctrlQuesContent.rtb.ZoomFactor = ucRate1.Nowvalue;
        }
    }
}
