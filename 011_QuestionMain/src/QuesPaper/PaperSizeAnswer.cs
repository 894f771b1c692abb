/*
 * Shows a question's text above a ShowQuesAnswer view steered by display flags, with a zoom-rate
 * bar on top. The flag properties and IsTeacher only store values; the Exam setter is where they
 * reach the child controls, so callers set the flags first and assign Exam last. A ShowType of "1"
 * removes the top bar, and a rate change rescales both the text and the answer view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuestionMain.QuesModel;

namespace QuestionMain.QuesPaper
{
    public partial class PaperSizeAnswer : UserControl
    {
        private bool _addRemark;

        /// <summary>
        /// 当学生试题批改查询时是否批改教师的批注
        /// </summary>
        public bool AddRemark
        {
            get { return _addRemark; }
            set { _addRemark = value; }
        }

        /// <summary>
        /// 是否显示文字错误检查
        /// </summary>
        public bool IsShowRemark
        {
            get { return _isShowRemark; }
            set { _isShowRemark = value; }
        }

        /// <summary>
        /// 是否显示客观题实际得分
        /// </summary>
        public bool IsShowRealPoint
        {
            get { return _isShowRealPoint; }
            set { _isShowRealPoint = value; }
        }

        /// <summary>
        /// 是否隐藏
        /// </summary>
        public bool IsShow
        {
            get
            {
                return _isShow;
            }
            set
            {
                // Stored here and handed to the answer view as its IsShowDoResult.
                _isShow = value;
            }
        }

        /// <summary>
        /// 做题结果是否显示
        /// </summary>
        public bool IsShowMark
        {
            get { return _isShowMark; }
            set { _isShowMark = value; }
        }

        /// <summary>
        /// 错题检查是否显示
        /// </summary>
        public bool IsShowWrongCheck
        {
            get { return _isShowWrongCheck; }
            set { _isShowWrongCheck = value; }
        }


        private bool _isShowRemark;     //是否显示文字错误检查
        private bool _isShowRealPoint;    //是否显示客观题实际得分
        private bool _isShow;           //是否隐藏
        private bool _isShowMark;        //做题结果是否显示
        private bool _isShowWrongCheck;  //错题检查是否显示

        private bool isTeacher;

        public bool IsTeacher
        {
            get { return isTeacher; }
            set { isTeacher = value; }
        }

        private QuestionModel _exam;

        private int _index;
        public int Index
        {
            set
            {
                _index = value;
                // Write-only; a value of zero or less clears the label, and 12 shows as "  12.".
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
        public PaperSizeAnswer()
        {
            InitializeComponent();
        }

        public QuestionModel Exam
        {
            get
            {
                // Returns the question held by the text control, not the answer view, and
                // overwrites the stored one with it.
                _exam = quesContent1.Exam;
                return _exam;
            }
            set
            {
                _exam = value;
                // A null question is stored but leaves both child controls showing whatever they
                // held before.
                if (_exam != null)
                {
                    quesContent1.IsTeacher = isTeacher;
                    quesContent1.Exam = _exam;

                    // Flags changed after this point have no effect until Exam is assigned again,
                    // since this is the only place they reach the answer view.
                    showQuesAnswer1.AddRemark = _addRemark;
                    showQuesAnswer1.IsShowRemark = _isShowRemark;
                    showQuesAnswer1.IsShowRealPoint = _isShowRealPoint;
                    showQuesAnswer1.IsShowDoResult = _isShow;
                    showQuesAnswer1.IsShowMark = _isShowMark;
                    showQuesAnswer1.IsShowWrongCheck = _isShowWrongCheck;
                    showQuesAnswer1.IsTeacher = isTeacher;
                    showQuesAnswer1.Exam = _exam;

                    // ShowType must not be null here; nothing in this class adds the removed top
                    // bar back, so a later question of another type also shows without it.
                    if (_exam.ShowType.Equals("1"))
                    {
                        DeletePel();
                    }
                }
            }
        }

        private void DeletePel()
        {
            this.Controls.Remove(peltop);
        }

        private void ucRate1_value_Changed(object sender, EventArgs e)
        {
            quesContent1.rtb.ZoomFactor = ucRate1.Nowvalue;
            showQuesAnswer1.SetRTFZoomFactor(ucRate1.Nowvalue);
        }
    }
}
