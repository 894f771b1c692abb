/*
 * Shows a learner's subjective questions one at a time so they can mark their own answers, then
 * reports the result to the caller. The caller first fills InitItems and then calls SetData.
 * SetData stores the exam context and copies into _CopyItems only the questions that have a
 * subjective part. It then starts display at index 0, and every move through the list redraws
 * through ShowQuestion. Submit raises OnComitDafen with the full InitItems list and a pass flag,
 * then closes the form. The collect and report buttons act on whichever question is currently
 * shown.
 */
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UtilControl.Other;

namespace QuestionMain.QuesView
{
    public class FormQuesMyPoint : BaseView.V_Screen
    {
        /// <summary>
        /// The question currently shown in quesShow1. ShowQuestion replaces it on every move, and
        /// the collect and report buttons read its Id and ColumnID.
        /// </summary>
        private QuestionModel indexExmodel;

        /// <summary>
        /// Zero-based position in _CopyItems, not in InitItems. ShowQuestion keeps it between 0 and
        /// Count - 1.
        /// </summary>
        private int index;
        private ArrayList _InitItems;
        /// <summary>
        /// The filtered list that navigation walks. It is created once in the constructor and
        /// SetData only appends to it, so a second SetData call adds to the items from earlier
        /// calls.
        /// </summary>
        private ArrayList _CopyItems;
        private string _examid;
        private string _userid;
        private DateTime _beginTime;
        private DateTime _endTime;
        private float _realPoint;
        private int _totalPoint;
        private Label IndexAndCount;
        private QuesShow quesShow1;
        private Label lblNextBtn;
        private Label lblBeforeBtn;
        private Label lblCollectBtn;
        private PictureBox pictureBox1;
        private ImageButton btnSubmit;
        private Panel paneltest;
        /// <summary>
        /// Mirrors IsSelect of the shown question so the collect button knows which way to toggle.
        /// ShowQuestion resets it on every redraw.
        /// </summary>
        private bool checkFlag;
        private ImageButton btnFindWrong;
        private ToolTip toolTip1;
        private string _columnID = "";

        public string ColumnID
        {
            get
            {
                return _columnID;
            }
            set
            {
                _columnID = value;
            }
        }

        public ArrayList InitItems
        {
            get
            {
                return _InitItems;
            }
            set
            {
                _InitItems = value;
            }
        }

        public string Examid
        {
            get
            {
                return _examid;
            }
            set
            {
                _examid = value;
            }
        }

        /// <summary>
        /// Defaults to "1" until SetData replaces it. The value "4" makes ShowExamInfo report a
        /// percentage instead of a raw score.
        /// </summary>
        private string _examType = "1";

        public FormQuesMyPoint()
        {
            // _CopyItems must exist before SetData appends to it. esize1600 runs after
            // InitializeComponent because it moves controls that InitializeComponent creates.
            InitializeComponent();
            checkFlag = false;
            _CopyItems = new ArrayList();
            esize1600();
        }

        private void FormQuesMyPoint_Load(object sender, EventArgs e)
        {
            // The entry position is placed 30 pixels in from the form's right edge, 140 down, and
            // is set only for a logged-in user.
            if (BaseView.F_Context.IsLogin)
            {
                SetEntryPositon(new Point((base.Width - 30), 140));
                ShowNetTools();
            }
        }

        /// <summary>
        /// Rearranges the designer's 1024x768 layout for the 1600x900 mode and leaves other modes
        /// unchanged. Controls are laid out around a 1200-wide centre block: poinX = (1600 - 1200)
        /// / 2 = 200, so the counter sits at x 205 and Submit at 1600 - 200 - 120 = 1280.
        /// </summary>
        void esize1600()
        {
            if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
            {
                this.Width = 1600;
                this.Height = 900;
                this.BackgroundImage = QuestionMain.Properties.Resources.pubBG1600;
                pictureBox1.BackgroundImage = QuestionMain.Properties.Resources.dtbg1600;
                int poinX = (this.Width - 1200) / 2;
                IndexAndCount.Location = new Point(poinX + 5, 88);

                lblCollectBtn.Location = new Point(poinX + 25, 775);
                btnFindWrong.Location = new Point(poinX + 105, 775);
                // The previous and next buttons are placed relative to the form's centre (800 -
                // 160 = 640 and 800 + 70 = 870) rather than relative to poinX.
                lblBeforeBtn.Location = new Point(this.Width / 2 - 160, 775);
                lblNextBtn.Location = new Point(this.Width / 2+70, 775);
                btnSubmit.Location = new Point(this.Width - poinX - 120, 840);
                paneltest.Location = new Point(poinX+30, 160);
                paneltest.Size = new Size(1140, 600);
            }

        }



        public event Action<ArrayList, bool> OnComitDafen;
        /// <summary>
        /// Reports to the caller whether the marked work counts as passed. With an exam id, a
        /// confirmed submit always reports true. Without one, only a single question passes: a
        /// plain question needs Point and RealPoint both 1, a question with sub-questions needs
        /// every sub-question marked 1. Anything else reports false. The form then closes; a
        /// cancelled confirm leaves it open.
        /// </summary>
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            // OnComitDafen has no null check, so a caller must subscribe before Submit is clicked.
            if (_examid.Length > 0)
            {
                if (BaseView.MessageBoxForm.Show("确定要提交自己打的分数吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
                OnComitDafen(InitItems, true);
            }
            else
            {
                if (InitItems.Count == 1)
                {
                    QuestionModel qModel = (QuestionModel)InitItems[0];
                    if (qModel.SubOwner.Equals("0"))//不带子的
                    {
                        if (qModel.Point == 1 && qModel.RealPoint == 1)
                        {
                            OnComitDafen(InitItems, true);
                        }
                        else
                        {
                            OnComitDafen(InitItems, false);
                        }
                    }
                    else if (qModel.SubOwner.Equals("1"))//从题
                    {
                        float num = 0;
                        for (int i = 0; i < qModel.SubItems.Count; i++)
                        {
                            QuestionModel subModel = (QuestionModel)qModel.SubItems[i];
                            num += subModel.RealPoint;
                        }
                        // Every sub-question must score exactly 1. Marks 1, 1, 1 sum to 3, which
                        // equals a count of 3, so the question passes; marks 1, 0.5, 1 sum to 2.5
                        // and it fails.
                        if (num == qModel.SubItems.Count)
                        {
                            // The parent's RealPoint is set to 1 before the event fires, so the
                            // subscriber sees the parent marked as passed.
                            qModel.RealPoint = 1;
                            OnComitDafen(InitItems, true);
                        }
                        else
                        {
                            OnComitDafen(InitItems, false);
                        }
                    }
                    else
                    {
                        OnComitDafen(InitItems, false);
                    }
                }
                else
                {
                    OnComitDafen(InitItems, false);
                }
            }
            this.CloseMe();
        }
        /// <summary>
        /// 计算做题的结果
        /// </summary>
        private string ShowExamInfo()
        {
            int totalCount = 0;
            int zhuguanCount = 0;
            int rightCount = 0;
            int wrongCount = 0;
            for (int i = 0; i < InitItems.Count; i++)
            {
                QuestionModel question = (QuestionModel)InitItems[i];
                if (question.SubOwner.Equals("0"))
                {
                    if (question.PlumplyJudge.Equals("是"))//客观题
                    {
                        totalCount += 1;
                        if (question.IsRight)
                        {
                            rightCount += 1;
                        }
                        else
                        {
                            wrongCount += 1;
                        }
                    }
                    else//主观题
                    {
                        zhuguanCount += 1;
                    }
                    _realPoint += question.RealPoint;
                }
                else
                {
                    for (int j = 0; j < question.SubItems.Count; j++)
                    {
                        QuestionModel subQuestion = (QuestionModel)question.SubItems[j];
                        if (subQuestion.PlumplyJudge.Equals("是"))
                        {
                            totalCount += 1;
                            if (subQuestion.IsRight)
                            {
                                rightCount += 1;
                            }
                            else
                            {
                                wrongCount += 1;
                            }
                        }
                        else
                        {
                            zhuguanCount += 1;
                        }
                        _realPoint += subQuestion.RealPoint;
                    }
                }
            }
            string str = "您的做题结果信息如下：";
            if (_examType.Equals("4"))
            {
                // The cast binds to _realPoint before the multiply, so the fraction is dropped
                // first. For example, 7.6 points out of 10 gives (7 * 100) / 10 = 70%.
                str += "\n\n你的正确率：" + "\\fcent" + ((int)_realPoint * 100) / _totalPoint + "%" + "\\ftext";
            }
            else
            {
                // The cast truncates the total; 12.5 points shows as 12.
                str += "\n\n总得分：" + "\\fcent" + ((int)_realPoint) + "\\ftext";
            }
            str += "\n\n客观题目数：" + totalCount + "个";
            str += "\n\n主观题目数：" + zhuguanCount + "个";
            str += "\n\n客观题做对数：" + rightCount + "个";
            str += "\n\n客观题做错数：" + wrongCount + "个";
            return str;
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetData(string examid, string examtype, string userid, DateTime beginTime, DateTime endTime, float realPoint, int totalPoint)
        {
            this._examid = examid;
            this._examType = examtype;
            this._userid = userid;
            this._beginTime = beginTime;
            this._endTime = endTime;
            this._realPoint = realPoint;
            this._totalPoint = totalPoint;
            // Reset for each compound question. It becomes true as soon as one sub-question is
            // subjective ("否"), and the loop stops at that point.
            bool res = false;
            //只保留含主观题的题目
            for (int i = 0; i < InitItems.Count; i++)
            {
                QuestionModel question = (QuestionModel)InitItems[i];
                // A plain question is kept only when it is itself subjective. A compound question
                // is kept whole when any of its sub-questions is subjective, even if its other
                // sub-questions are objective.
                if (question.SubOwner.Equals("0"))
                {
                    if (question.PlumplyJudge.Equals("否"))//主观题
                    {
                        _CopyItems.Add(question);
                    }
                }
                else
                {
                    res = false;
                    for (int j = 0; j < question.SubItems.Count; j++)
                    {
                        QuestionModel subQuestion = (QuestionModel)question.SubItems[j];
                        if (subQuestion.PlumplyJudge.Equals("否"))//主观题
                        {
                            res = true;
                            break;
                        }
                    }
                    if (res)
                    {
                        _CopyItems.Add(question);
                    }
                }
            }
            // LoadInfo reads _CopyItems[0], so at least one question has to survive the filter
            // above.
            this.LoadInfo();
        }
        /// <summary>
        /// 加载信息
        /// </summary>
        private void LoadInfo()
        {
            indexExmodel = new QuestionModel();
            index = 0;
            ShowQuestion();
        }
        /// <summary>
        /// 显示试题
        /// </summary>
        private void ShowQuestion()
        {
            // The counter text is written before any skip, so it shows the index as it was when
            // the method was entered.
            ShowIndex();
            indexExmodel = (QuestionModel)_CopyItems[index];
            if (indexExmodel.SubOwner.Equals("0") && indexExmodel.PlumplyJudge.Equals("是"))
            {
                if (index == _CopyItems.Count - 1)
                {
                    return;
                }
                index += 1;
                ShowQuestion();
            }
            // Old controls are cleared before Exam is assigned, so the panel never shows the
            // previous question's controls next to the new one.
            quesShow1.Controls.Clear();
            quesShow1.IsShowRealPoint = false;
            if (_examid.Length == 0)
            {
                quesShow1.IsShowMark = false;
                quesShow1.IsShowWrongCheck = false;
                if (indexExmodel.Point == 1 && _CopyItems.Count == 1)//打分试题
                {
                    quesShow1.IsShowMark = true;
                }
            }
            else
            {
                quesShow1.IsShowMark = true;
                quesShow1.IsShowWrongCheck = true;
            }
            quesShow1.Exam = indexExmodel;
            //判断是否收藏
            checkFlag = quesShow1.Exam.IsSelect;
            if (checkFlag)
            {
                lblCollectBtn.Image = QuestionMain.Properties.Resources.ExamColSelect;
            }
            else
            {
                lblCollectBtn.Image = QuestionMain.Properties.Resources.collect;
            }
            // The previous and next buttons are greyed out and disabled at the ends of the list.
            // That keeps the click handlers' boundary messages as a fallback rather than the
            // normal path.
            if (index == 0)
            {
                lblBeforeBtn.Image = QuestionMain.Properties.Resources.bbkpre1灰度;
                lblBeforeBtn.Enabled = false;
            }
            else
            {
                lblBeforeBtn.Image = QuestionMain.Properties.Resources.bbkpre1;
                lblBeforeBtn.Enabled = true;
            }
            if (index == _CopyItems.Count - 1)
            {
                lblNextBtn.Image = QuestionMain.Properties.Resources.bbknext1灰度;
                lblNextBtn.Enabled = false;
            }
            else
            {
                lblNextBtn.Image = QuestionMain.Properties.Resources.bbknext1;
                lblNextBtn.Enabled = true;
            }
        }

        /// <summary>
        /// 显示序号
        /// </summary>
        private void ShowIndex()
        {
            this.IndexAndCount.Text = Convert.ToString(index + 1) + "/" + Convert.ToString(_CopyItems.Count);
        }
        /// <summary>
        /// Toggles the favourite state of the shown question. Removing it deletes the
        /// selected-question record by Id and ColumnID, and adding it inserts one; the button image
        /// switches to match.
        /// </summary>
        private void lblCollectBtn_Click(object sender, EventArgs e)
        {
            if (checkFlag)
            {
                checkFlag = false;
                lblCollectBtn.Image = QuestionMain.Properties.Resources.collect;
                QuesDAL.QuesDal.DeleteFromSelectedQuest(indexExmodel.Id, indexExmodel.ColumnID);
            }
            else
            {
                checkFlag = true;
                lblCollectBtn.Image = QuestionMain.Properties.Resources.ExamColSelect;
                QuesDAL.QuesDal.InsertIntoSelectedQuest(indexExmodel.Id, indexExmodel.ColumnID);
            }
            // Both references are updated so that whichever one is read on the next redraw reports
            // the new state.
            indexExmodel.IsSelect = checkFlag;
            quesShow1.Exam.IsSelect = checkFlag;
        }

        /// <summary>
        /// 下一题
        /// </summary>
        private void lblNextBtn_Click(object sender, EventArgs e)
        {
            if (index == _CopyItems.Count - 1)
            {
                BaseView.MessageBoxForm.Show("已经是最后一题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            index += 1;
            ShowQuestion();
        }

        /// <summary>
        /// 上一题
        /// </summary>
        private void lblBeforeBtn_Click(object sender, EventArgs e)
        {
            if (index == 0)
            {
                BaseView.MessageBoxForm.Show("已经是第一题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            index -= 1;
            ShowQuestion();
        }

        private void btnFindWrong_Click(object sender, EventArgs e)
        {
            // Opens a non-modal report window for the shown question, identified by its Id and
            // ColumnID with report type "4". The window is not tied to this form's lifetime.
            ToolLib.Bug.FormBug bug = new ToolLib.Bug.FormBug();
            bug.Bugname = indexExmodel.Id;
            bug.CatalogID = indexExmodel.ColumnID;
            bug.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            bug.Bugtype = "4";
            bug.Show();
        }

        #region 由设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not when
            // finalising. The base class then releases the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.IndexAndCount = new System.Windows.Forms.Label();
            this.lblNextBtn = new System.Windows.Forms.Label();
            this.lblBeforeBtn = new System.Windows.Forms.Label();
            this.lblCollectBtn = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSubmit = new UtilControl.Other.ImageButton();
            this.paneltest = new System.Windows.Forms.Panel();
            this.quesShow1 = new QuestionMain.QuesView.QuesShow();
            this.btnFindWrong = new UtilControl.Other.ImageButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.paneltest.SuspendLayout();
            this.SuspendLayout();
            // 
            // IndexAndCount
            // 
            this.IndexAndCount.AutoSize = true;
            this.IndexAndCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.IndexAndCount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IndexAndCount.ForeColor = System.Drawing.Color.White;
            this.IndexAndCount.Location = new System.Drawing.Point(34, 88);
            this.IndexAndCount.Name = "IndexAndCount";
            this.IndexAndCount.Size = new System.Drawing.Size(55, 31);
            this.IndexAndCount.TabIndex = 0;
            this.IndexAndCount.Text = "1/2";
            // 
            // lblNextBtn
            // 
            this.lblNextBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblNextBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNextBtn.Image = global::QuestionMain.Properties.Resources.bbknext1灰度;
            this.lblNextBtn.Location = new System.Drawing.Point(571, 643);
            this.lblNextBtn.Name = "lblNextBtn";
            this.lblNextBtn.Size = new System.Drawing.Size(172, 39);
            this.lblNextBtn.TabIndex = 12;
            this.lblNextBtn.Click += new System.EventHandler(this.lblNextBtn_Click);
            // 
            // lblBeforeBtn
            // 
            this.lblBeforeBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblBeforeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBeforeBtn.Image = global::QuestionMain.Properties.Resources.bbkpre1灰度;
            this.lblBeforeBtn.Location = new System.Drawing.Point(331, 642);
            this.lblBeforeBtn.Name = "lblBeforeBtn";
            this.lblBeforeBtn.Size = new System.Drawing.Size(170, 40);
            this.lblBeforeBtn.TabIndex = 11;
            this.lblBeforeBtn.Click += new System.EventHandler(this.lblBeforeBtn_Click);
            // 
            // lblCollectBtn
            // 
            this.lblCollectBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblCollectBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCollectBtn.Image = global::QuestionMain.Properties.Resources.collect;
            this.lblCollectBtn.Location = new System.Drawing.Point(52, 648);
            this.lblCollectBtn.Name = "lblCollectBtn";
            this.lblCollectBtn.Size = new System.Drawing.Size(62, 32);
            this.lblCollectBtn.TabIndex = 22;
            this.toolTip1.SetToolTip(this.lblCollectBtn, "收藏试题");
            this.lblCollectBtn.Click += new System.EventHandler(this.lblCollectBtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.dtbg1;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1024, 768);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.Btn_Text = "";
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.DisableImage = null;
            this.btnSubmit.DownImage = global::QuestionMain.Properties.Resources.pointSub1;
            this.btnSubmit.ImageEnter = global::QuestionMain.Properties.Resources.pointSub1;
            this.btnSubmit.ImageLeave = global::QuestionMain.Properties.Resources.pointSub0;
            this.btnSubmit.Location = new System.Drawing.Point(883, 710);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(118, 36);
            this.btnSubmit.TabIndex = 28;
            this.btnSubmit.ToopTip_Text = "";
            this.btnSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            // 
            // paneltest
            // 
            this.paneltest.BackColor = System.Drawing.Color.White;
            this.paneltest.Controls.Add(this.quesShow1);
            this.paneltest.Location = new System.Drawing.Point(52, 167);
            this.paneltest.Name = "paneltest";
            this.paneltest.Size = new System.Drawing.Size(922, 457);
            this.paneltest.TabIndex = 29;
            // 
            // quesShow1
            // 
            this.quesShow1.AddRemark = false;
            this.quesShow1.AutoScroll = true;
            this.quesShow1.BackColor = System.Drawing.Color.Transparent;
            this.quesShow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quesShow1.Exam = null;
            this.quesShow1.IsShow = false;
            this.quesShow1.IsShowMark = false;
            this.quesShow1.IsShowRealPoint = false;
            this.quesShow1.IsShowRemark = false;
            this.quesShow1.IsShowWrongCheck = false;
            this.quesShow1.IsTeacher = false;
            this.quesShow1.Location = new System.Drawing.Point(0, 0);
            this.quesShow1.Name = "quesShow1";
            this.quesShow1.Size = new System.Drawing.Size(922, 457);
            this.quesShow1.TabIndex = 3;
            // 
            // btnFindWrong
            // 
            this.btnFindWrong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.btnFindWrong.Btn_Text = "";
            this.btnFindWrong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindWrong.DisableImage = null;
            this.btnFindWrong.DownImage = global::QuestionMain.Properties.Resources.jiucuo1;
            this.btnFindWrong.ImageEnter = global::QuestionMain.Properties.Resources.jiucuo1;
            this.btnFindWrong.ImageLeave = global::QuestionMain.Properties.Resources.jiucuo;
            this.btnFindWrong.Location = new System.Drawing.Point(137, 648);
            this.btnFindWrong.Name = "btnFindWrong";
            this.btnFindWrong.Size = new System.Drawing.Size(34, 32);
            this.btnFindWrong.TabIndex = 30;
            this.toolTip1.SetToolTip(this.btnFindWrong, "纠错或建议");
            this.btnFindWrong.ToopTip_Text = "";
            this.btnFindWrong.Click += new System.EventHandler(this.btnFindWrong_Click);
            // 
            // FormQuesMyPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG;
            this.Controls.Add(this.btnFindWrong);
            this.Controls.Add(this.lblBeforeBtn);
            this.Controls.Add(this.IndexAndCount);
            this.Controls.Add(this.lblCollectBtn);
            this.Controls.Add(this.paneltest);
            this.Controls.Add(this.lblNextBtn);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormQuesMyPoint";
            this.Load += new System.EventHandler(this.FormQuesMyPoint_Load);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.btnSubmit, 0);
            this.Controls.SetChildIndex(this.lblNextBtn, 0);
            this.Controls.SetChildIndex(this.paneltest, 0);
            this.Controls.SetChildIndex(this.lblCollectBtn, 0);
            this.Controls.SetChildIndex(this.IndexAndCount, 0);
            this.Controls.SetChildIndex(this.lblBeforeBtn, 0);
            this.Controls.SetChildIndex(this.btnFindWrong, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.paneltest.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
