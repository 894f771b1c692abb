#region File Description

/*
 * FileName:QuesShow.cs.cs
 * 
 * Title: 编写习题
 * 
 * Description: 显示主观、客观题的主类！
 * 
 */

#endregion File Description

namespace QuestionMain.QuesView
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QuestionMain.QuesModel;
    using QuestionMain.QuesPaper;
    using QuestionMain.Properties;

    /*管理客观题和主观题，主要是列表管理*/
    /// <summary>
    /// QuesShow类。管理客观题和主观题
    /// </summary>
    public class QuesShow : UserControl
    {
        /// <summary>
        /// Shows one question in this control, and edited answers can be read back from it.
        /// Assigning Exam calls SetData, which builds child views from the QuestionModel. A
        /// question whose SubOwner is "0" gets one view; any other SubOwner gets a stem on the left
        /// and one answer view per sub item on the right. Reading Exam calls getAnswer, which takes
        /// the current models back from the PaperSizeAnswer children. The display flags are copied
        /// into the child views only when Exam is set, so set the flags first; later changes do not
        /// reach views that already exist.
        /// </summary>
        private bool _addRemark;  /*是否添加评语和批语*/
        private bool _isShowRemark; /*是否加载评语*/
        private bool _isShowRealPoint;  /*判断是否显示真实得分韩*/
        private bool _isShow;   /*是否打开题目答案记录开关*/
        private bool _isShowMark;   /*是否显示（假分）分数*/
        private bool _isShowWrongCheck; /*判断是否需要显示批改对和错的标志*/
        private bool isTeacher; /*判断是不是教师端*/

        /// <summary>
        /// Holds the assigned question. The Exam getter may replace it, or some of its sub items,
        /// with the models held by the child answer views.
        /// </summary>
        private QuestionModel _exam; /*试题*/

        private IContainer components;

        /// <summary>
        /// 初始化
        /// </summary>
        public QuesShow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否添加评语和批语
        /// </summary>
        public bool AddRemark
        {
            get { return _addRemark; }
            set { _addRemark = value; }
        }

        /// <summary>
        /// 是否加载评语
        /// </summary>
        public bool IsShowRemark
        {
            get { return _isShowRemark; }
            set { _isShowRemark = value; }
        }

        /// <summary>
        /// 判断是否显示真实得分
        /// </summary>
        public bool IsShowRealPoint
        {
            get { return _isShowRealPoint; }
            set { _isShowRealPoint = value; }
        }

        /// <summary>
        /// 是否显示正确答案
        /// </summary>
        public bool IsShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }

        /// <summary>
        /// 是否显示（假分）分数
        /// </summary>
        public bool IsShowMark
        {
            get { return _isShowMark; }
            set { _isShowMark = value; }
        }

        /// <summary>
        /// 是否需要显示批改对和错的标志
        /// </summary>
        public bool IsShowWrongCheck
        {
            get { return _isShowWrongCheck; }
            set { _isShowWrongCheck = value; }
        }

        /// <summary>
        /// 判断是不是教师端
        /// </summary>
        public bool IsTeacher
        {
            get { return isTeacher; }
            set { isTeacher = value; }
        }

        /// <summary>
        /// 试题类
        /// </summary>
        public QuestionModel Exam
        {
            get
            {
                // The answer views may hold edited models, so they are collected before _exam is
                // returned.
                getAnswer();
                return _exam;
            }
            set
            {
                // Assigning null only clears the field and builds no views.
                _exam = value;
                if (_exam != null)
                    SetData();
            }
        }

        /// <summary>
        /// 根据不同类型加载习题
        /// </summary>
        private void SetData()
        {
            if (_exam == null)
                return;
            // Layout is suspended while the child controls are created and docked, and resumed at
            // the end of SetData.
            SuspendLayout();
            // SubOwner "0" is the single-question path. Any other value is treated as a question
            // with sub items in SubItems.
            if (_exam.SubOwner.Equals("0"))
            {
                // The control stays hidden while its one child view is built and filled, then is
                // shown again once the question is assigned.
                Visible = false;

                // ShowType "3" uses an ShowQuestHtm view inside a filling panel. Every other
                // ShowType uses a PaperSizeAnswer.
                if (_exam.ShowType.Equals("3"))
                {
                    Panel panel3 = new Panel();
                    ShowQuestHtm quesShows = new ShowQuestHtm();

                    quesShows.AutoScroll = true;
                    quesShows.AutoSize = true;
                    quesShows.Width = Width - 20;
                    panel3.Height = Height;
                    panel3.Width = Width;
                    panel3.Dock = DockStyle.Fill;
                    panel3.Controls.Add(quesShows);
                    panel3.AutoScroll = true;

                    Controls.Add(panel3);
                    quesShows.AddRemark = _addRemark;
                    quesShows.IsShowRemark = _isShowRemark;
                    quesShows.IsShowRealPoint = _isShowRealPoint;
                    quesShows.IsShowDoResult = _isShow;
                    quesShows.IsShowMark = _isShowMark;
                    quesShows.IsShowWrongCheck = _isShowWrongCheck;
                    quesShows.IsTeacher = isTeacher;
                    // Exam is assigned last, after every flag, so the view builds with these
                    // settings.
                    quesShows.Exam = _exam;
                }
                else
                {
                    Panel panel = new Panel();
                    PaperSizeAnswer pansize = new PaperSizeAnswer();

                    pansize.AutoScroll = true;
                    pansize.Dock = DockStyle.Top;
                    panel.Controls.Add(pansize);

                    panel.Dock = DockStyle.Fill;
                    panel.AutoScroll = true;
                    panel.Width = Width - 5;

                    Controls.Add(panel);

                    // Index 0 is used for a single question. Sub items get 1 and up in the other
                    // path.
                    pansize.Index = 0;
                    pansize.AddRemark = _addRemark;
                    pansize.IsShowRemark = _isShowRemark;
                    pansize.IsShowRealPoint = _isShowRealPoint;
                    pansize.IsShow = _isShow;
                    pansize.IsShowMark = _isShowMark;
                    pansize.IsShowWrongCheck = _isShowWrongCheck;
                    pansize.IsTeacher = isTeacher;
                    pansize.Exam = _exam;
                }

                Visible = true;
            }
            else
            {
                // This is the right-hand scroll panel for the sub items. With the default 354-wide
                // control, it is 197 wide and placed at x = 157, so it overlaps the left area by
                // 20 pixels.
                var panel = new Panel
                                {
                                    AutoScroll = true,
                                    Size = new Size(Width / 2 + 20, Height),
                                    Location = new Point(Width / 2 - 20, 0)
                                };
                Controls.Add(panel);

                // This is the left panel for the question stem. With a width of 354 it is 137 wide
                // and Height minus 40 tall. Because it docks Left, its Location is overridden by
                // docking.
                var panel1 = new Panel
                                 {
                                     AutoSize = false,
                                     AutoScroll = true,
                                     Dock = DockStyle.Left,
                                     Location = new Point(0, 30),
                                     Size = new Size(Width / 2 - 40, Height - 40)
                                 };

                var quesContent = new QuesContent { Dock = DockStyle.Top };
                // The stem panel is hidden while QuesContent gets its size and question, and is
                // shown again after Exam is assigned.
                panel1.Visible = false;
                panel1.Controls.Add(quesContent);

                quesContent.IsTeacher = isTeacher;
                quesContent.Size = new Size(Width / 2 - 45, Height - 40);
                quesContent.Exam = _exam;
                panel1.Visible = true;

                // The 1-pixel-wide label draws the ExamSplit image as a vertical divider at
                // Width/2 minus 30, which is x = 147 for a width of 354.
                var label = new Label { Size = new Size(1, Height), Image = Resources.ExamSplit };
                label.Location = new Point(Width / 2 - 30, 0);

                Controls.Add(label);
                Controls.Add(panel1);

                panel.Visible = false;
                // Sub items are visited from last to first, and each view is docked Top in the
                // right panel. Index and OrderNo come from i + 1, so the numbering follows list
                // position whatever order the views are added in.
                for (int i = _exam.SubItems.Count - 1; i >= 0; i--)
                {
                    var exam = (QuestionModel)_exam.SubItems[i];
                    // When the parent has no ExamID and its Point is 1, each sub item's Point is
                    // also forced to 1 before its view is built.
                    if (string.IsNullOrEmpty(_exam.ExamID) && _exam.Point == 1)
                        exam.Point = 1;

                    var pansize = new PaperSizeAnswer();

                    pansize.AutoScroll = true;
                    pansize.Dock = DockStyle.Top;
                    pansize.Visible = true;
                    panel.Controls.Add(pansize);

                    pansize.AddRemark = _addRemark;
                    pansize.IsShowRealPoint = _isShowRealPoint;
                    pansize.IsShowRemark = _isShowRemark;
                    pansize.IsShow = _isShow;
                    pansize.IsShowMark = _isShowMark;
                    pansize.IsShowWrongCheck = _isShowWrongCheck;
                    pansize.IsTeacher = isTeacher;
                    pansize.Index = i + 1;
                    // OrderNo is written onto the sub item model itself, not only onto the view.
                    exam.OrderNo = i + 1;
                    pansize.Exam = exam;
                }

                panel.Visible = true;
            }
            ResumeLayout();
        }

        /// <summary>
        /// 获取习题
        /// </summary>
        private void getAnswer()
        {
            // Nothing is collected when no question has been assigned.
            if (_exam == null)
                return;
            if (_exam.SubOwner.Equals("0"))
            {
                foreach (Control control in Controls)
                {
                    // The type-name test matches only the exact Panel type, so controls of classes
                    // derived from Panel are skipped.
                    if (control.GetType().ToString() == "System.Windows.Forms.Panel")
                        foreach (Control control1 in (((Panel)control).Controls))
                        {
                            // Only the first child of each panel is examined. For the ShowQuestHtm
                            // path that child is not a PaperSizeAnswer, so _exam is left
                            // unchanged.
                            if (control1.GetType().ToString() != "QuestionMain.QuesPaper.PaperSizeAnswer")
                                break;
                            var pansize = (PaperSizeAnswer)control1;
                            // The whole question is replaced by the model the answer view now
                            // holds.
                            _exam = pansize.Exam;
                            break;
                        }
                }
            }
            else
            {
                foreach (Control control in Controls)
                {
                    if (control.GetType().ToString() == "System.Windows.Forms.Panel")
                        foreach (Control control1 in (((Panel)control).Controls))
                        {
                            // Every PaperSizeAnswer in the panels is collected. The stem view and
                            // other children are skipped, and the loop goes on.
                            if (control1.GetType().ToString() != "QuestionMain.QuesPaper.PaperSizeAnswer")
                                continue;
                            var pansize = (PaperSizeAnswer)control1;
                            setExam(pansize.Exam);
                        }
                }
            }
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="reExam"></param>
        private void setExam(QuestionModel reExam)
        {
            // Every sub item whose Id equals the returned model's Id is replaced in place. If no
            // Id matches, SubItems is unchanged. For example, a view holding Id "7" replaces only
            // entries with Id "7".
            for (int i = 0; i < _exam.SubItems.Count; i++)
            {
                if (((QuestionModel)_exam.SubItems[i]).Id.Equals(reExam.Id))
                    _exam.SubItems[i] = reExam;
            }
        }

        /// <summary>
        /// 清理所有资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when one was
            // created. The base class then releases the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // QuesShow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "QuesShow";
            this.Size = new System.Drawing.Size(354, 58);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
