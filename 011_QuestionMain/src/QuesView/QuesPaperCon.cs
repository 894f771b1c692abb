/*
 * Hosts one question of a test paper. A standalone question (SubOwner "0") is shown inside a
 * filling panel through a single QuesHtml (ShowType ending "3") or PaperSize. A composite question
 * gets a stem view on the left, a divider, and a stack of PaperSize controls on the right, one per
 * sub-question. Reading Ques pulls answers back out of those children into the model before
 * returning it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using QuestionMain.QuesModel;
using QuestionMain.QuesPaper;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 测试卷控件
    /// </summary>
    public partial class QuesPaperCon : UserControl
    {
        public QuesPaperCon()
        {
            InitializeComponent();
        }

        QuestionModel _ques;
        /// <summary>
        /// 大纲题对象
        /// </summary>
        public QuestionModel Ques
        {
            // Reading Ques first harvests answers from the child controls, so the returned object
            // may differ from the one that was set.
            get
            {
                getAnswer();
                return _ques;
            }
            set
            {
                _ques = value;
                if (_ques != null)
                {
                    SetData();
                }
            }
        }

        /// <summary>
        /// For a standalone question, _ques is replaced by the model held by the first control of
        /// each Panel child. The inner loop stops at that first control whether or not it has the
        /// expected type.
        /// </summary>
        private void getAnswer()
        {
            if (_ques == null)
            {
                return;
            }
            if (_ques.SubOwner.Equals("0"))
            {
                if (_ques.ShowType.EndsWith("3"))
                {
                    foreach (Control con in (Control.ControlCollection)Controls)
                    {
                        if (con.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control con1 in (Control.ControlCollection)((Panel)con).Controls)
                            {
                                if (con1.GetType().ToString() != "QuestionMain.QuesPaper.QuesHtml")
                                {
                                    break;
                                }
                                QuesHtml es = (QuesHtml)con1;
                                _ques = es.Ques;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    foreach (Control con in (Control.ControlCollection)Controls)
                    {
                        if (con.GetType().ToString() == "System.Windows.Forms.Panel")
                        {
                            foreach (Control con1 in (Control.ControlCollection)((Panel)con).Controls)
                            {
                                if (con1.GetType().ToString() != "QuestionMain.QuesPaper.PaperSize")
                                {
                                    break;
                                }
                                PaperSize es = (PaperSize)con1;
                                _ques = es.Exam;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Composite: sums Accuracy over each PaperSize's model, writes each back into
                // SubItems, then takes an integer average. For example, three sub-questions at
                // 100, 0 and 100 give 200/3 = 66. With no sub-items the raw sum is kept.
                int accuracy = 0;
                foreach (Control con in (Control.ControlCollection)Controls)
                {
                    if (con.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        foreach (Control con1 in (Control.ControlCollection)((Panel)con).Controls)
                        {
                            if (con1.GetType().ToString() == "QuestionMain.QuesPaper.PaperSize")
                            {
                                QuestionModel quesM = ((PaperSize)con1).Exam;
                                accuracy += quesM.Accuracy;
                                setQues(quesM);
                            }
                        }
                    }
                }
                if (_ques.SubItems.Count == 0)
                { _ques.Accuracy = accuracy; }
                else
                { _ques.Accuracy = accuracy / _ques.SubItems.Count; }
            }
        }

        /// <summary>
        /// Replaces every sub-item whose Id matches the returned model, so the parent's list holds
        /// the answered copies.
        /// </summary>
        private void setQues(QuestionModel reExam)
        {
            for (int i = 0; i < _ques.SubItems.Count; i++)
            {
                if (((QuestionModel)_ques.SubItems[i]).Id.Equals(reExam.Id))
                {
                    _ques.SubItems[i] = reExam;
                }
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        private void SetData()
        {
            if (_ques == null)
            {
                return;
            }
            if (_ques.SubOwner.Equals("0"))
            {
                // The control is hidden while its children are built and shown again once the
                // model is assigned.
                this.Visible = false;
                if (_ques.ShowType.EndsWith("3"))
                {
                    Panel p = new Panel();
                    QuesHtml es = new QuesHtml();

                    es.AutoScroll = true;
                    es.Dock = DockStyle.Fill;
                    p.Controls.Add(es);
                    p.Dock = DockStyle.Fill;
                    p.AutoScroll = true;
                    Controls.Add(p);
                    es.Ques = _ques;
                }
                else
                {
                    Panel p = new Panel();
                    PaperSize es = new PaperSize();

                    es.AutoScroll = true;
                    es.Dock = DockStyle.Top;
                    p.Controls.Add(es);
                    p.Dock = DockStyle.Fill;
                    p.AutoScroll = true;
                    Controls.Add(p);
                    es.Index = 0;
                    es.Exam = _ques;
                }
                this.Visible = true;
            }
            else
            {
                // A composite question whose ShowType ends in "3" gets no child controls here.
                if (_ques.ShowType == null || !_ques.ShowType.EndsWith("3"))
                {
                    Panel pl = new Panel();
                    pl.AutoScroll = true;
                    // The layout splits the width around its midpoint. With Width 800, the right
                    // panel starts at 325 and is 475 wide, the left panel is 320 wide, and the
                    // divider sits at x 324.
                    pl.Size = new System.Drawing.Size(this.Width / 2 + 75, this.Height - 10);
                    pl.Location = new System.Drawing.Point(this.Width / 2 - 75, 0);
                    Controls.Add(pl);

                    //添加大分数左侧的试题信息
                    Panel pl1 = new Panel();
                    pl1.AutoSize = false;
                    pl1.AutoScroll = true;
                    pl1.Dock = DockStyle.Left;
                    pl1.Location = new System.Drawing.Point(0, 0);
                    pl1.Size = new System.Drawing.Size(this.Width / 2 - 80, this.Height - 20);
                    QuesContent qc = new QuesContent();
                    qc.Dock = DockStyle.Top;
                    pl1.Visible = false;
                    pl1.Controls.Add(qc);
                    qc.Exam = _ques;
                    pl1.Visible = true;
                    //情报左侧隔断线
                    Label l = new Label();
                    l.Size = new System.Drawing.Size(1, this.Height - 10);
                    l.Image = Properties.Resources.ExamSplit;
                    l.Location = new System.Drawing.Point(this.Width / 2 - 76, 0);
                    Controls.Add(l);
                    Controls.Add(pl1);

                    pl.Visible = false;
                    // Adding in reverse with Dock Top stacks the sub-questions so the first one
                    // ends up at the top.
                    for (int i = _ques.SubItems.Count - 1; i >= 0; i--)
                    {
                        QuestionModel exam = (QuestionModel)_ques.SubItems[i];
                        // Sub-questions inherit the parent's column id, and their OrderNo and
                        // Index are renumbered from 1 in list order.
                        exam.ColumnID = _ques.ColumnID;  //将大题的栏目id赋给小题
                        PaperSize es = new PaperSize();
                        es.AutoScroll = true;
                        es.Dock = DockStyle.Top;
                        es.Visible = true;
                        pl.Controls.Add(es);
                        es.Index = i + 1;
                        exam.OrderNo = i + 1;
                        es.Exam = exam;
                    }
                    pl.Visible = true;
                    this.ResumeLayout();
                }
            }
        }
    }
}
