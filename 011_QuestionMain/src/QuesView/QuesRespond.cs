/*
 * Runs a timed practice screen that shows one question at a time. The caller sets Exam and the id
 * properties. LoadInfo then fetches the question's content, answer and explanation through
 * PackageDal and passes the model to quesInfoShow1, which displays it under three tabs. TimerDoing
 * counts down, and when it reaches zero or the user submits, SubmitForm takes the model back from
 * quesInfoShow1, stores the attempt through QuesDal and updates the score. Next either replays a
 * saved question by its order number or draws a new one and saves it under the next number,
 * Previous walks back through saved ones, and closing records the score and leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;

using QuestionMain.QuesModel;
using QuestionMain.QuesDAL;
using QuestionMain.Properties;
using BaseView;
using System.IO;
using System.Drawing.Imaging;
using LogLib;
namespace QuestionMain.QuesView
{
    /// <summary>
    /// Screen whose fields below hold the session state shared by every handler; _exam is replaced
    /// each time another question is shown.
    /// </summary>
    public class QuesRespond : BaseView.V_Screen
    {
        /// <summary>
        /// Column id passed to every data-access call in this screen and copied onto each question
        /// model shown.
        /// </summary>
        private  String _columnID;
        /// <summary>
        /// Identifies the saved session: new questions are inserted under it and saved ones are
        /// read back by it with an order number.
        /// </summary>
        private   String _examid;
        private   String _infoStr;
        private  String _subject;
        /// <summary>
        /// Used only by getEspecialExam when drawing a new question; starts as an empty string.
        /// </summary>
        private  String _paklessid = "";
        /// <summary>
        /// Question currently on screen; LoadInfo dereferences it at once, so it must be set before
        /// the form loads or LoadData is called.
        /// </summary>
        private  QuestionModel _exam;
        /// <summary>
        /// Moment the current countdown began; TimerDoing_Tick measures elapsed time from here.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Seconds the current countdown starts from: 30 for a fresh question, or the last
        /// remainderTimes when a saved unanswered question is shown again.
        /// </summary>
        private int doTimes = 0;
        /// <summary>
        /// Seconds left as of the most recent tick.
        /// </summary>
        private int remainderTimes = 0;
        /// <summary>
        /// How many questions Next has added to the session; saved order numbers run up to this
        /// value.
        /// </summary>
        int questCount=0;
        /// <summary>
        /// Order number of the question on screen; Previous never takes it below 0.
        /// </summary>
        int CurrentIndex = 0;
        /// <summary>
        /// Sum of the points of every submitted question, right or wrong; the denominator in
        /// RecordUserPoint.
        /// </summary>
        int allPoint=0;
        /// <summary>
        /// Sum of the points earned on right answers; SubmitForm keeps it at 9999 or below.
        /// </summary>
        int totalPoint = 0;
        public string Paklessid
        {
            get { return _paklessid; }
            set { _paklessid = value; }
        }
        public  String ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        public  String ExamID
        {
            get { return _examid; }
            set { _examid = value; }
        }
        public  String InfoStr
        {
            get { return _infoStr; }
            set { _infoStr = value; }
        }
        public  String Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        public QuestionModel Exam
        {
            get { return _exam; }
            set { _exam = value; }
        }
        public QuesRespond()
        {
            InitializeComponent();
            // Makes panel1 a child of the picture box, so the panel's transparent background shows
            // the picture box's background image.
            panel1.Parent = pictureBox1;
        }
        private void QuesRespond_Load(object sender, EventArgs e)
        {
            if (F_Context.IsLogin)
            {
                this.SetEntryPositon(new Point(this.Width - 30, 140));
                this.ShowNetTools();
            }
            // Starts the first question as a fresh one with a 30-second countdown.
            LoadInfo(false);
        }
        /// <summary>
        /// Lets the caller reload the current Exam after changing it; works like the load handler
        /// but skips the logged-in setup.
        /// </summary>
        public void LoadData()
        {
            LoadInfo(false);
        }
        /// <summary>
        /// isFirst true means the question was read back from the session by ShowExistQuest, and
        /// its saved IsDo flag chooses between showing the answer tabs and resuming the timer.
        /// False means a fresh question: the countdown restarts at 30 and the answer and
        /// explanation tabs are hidden.
        /// </summary>
        private void LoadInfo(bool isFirst)
        {
            lblPoint.Text = _exam.Point.ToString();
            lblQueType.Text = _exam.Subtype;
            QuestionModel eq =null;
            // ShowType "3" questions come from the HTML lookup, and their Result and Parser hold
            // file paths that are read below.
            if (_exam.ShowType == "3")
            {
                eq = PackageDal.GetQuestionHtml(_exam.Id, _columnID);
            }
            else
            {
                eq = PackageDal.GetQuestion(_exam.Id, _columnID);
            }
            // With no question found, the three texts become empty strings, so the screen shows
            // blank text and, for ShowType "1", the explanation tab stays hidden.
            if (eq == null)
            {

                _exam.Content = "";
                _exam.Result = "";
                _exam.Parser = "";
            }
            else
            {
                _exam.Content = eq.Content;
                //单选，多选这里也要判断结果是否全为数字或标志是否包括“|”，否则就不显示
                if (_exam.ShowType.Equals("2") && (QuesTypes.GetResult(_exam.Subtype) == 1 || QuesTypes.GetResult(_exam.Subtype) == 2 || QuesTypes.GetResult(_exam.Subtype) == 3))
                {
                    _exam.Result = QuestionUtil.GetRichTextBoxText(eq.Result).Trim();
                }
                else
                    if (_exam.ShowType.Equals("3"))
                    {
                        _exam.Result = QuestionUtil.GetFilecontentByPath(eq.Result).Trim();
                        eq.Parser = QuestionUtil.GetFilecontentByPath(eq.Parser).Trim();
                    }
                    else
                    {
                        // Other answers are flattened by dropping every "|" and ",": for example,
                        // "A|B,C" becomes "ABC".
                        _exam.Result = eq.Result.Replace("|", "").Replace(",", "").Trim();
                    }
                _exam.Parser = eq.Parser;
            }
            // The display always opens on the content tab ("0").
            quesInfoShow1.ShowType = "0";
            if (isFirst)
            {
                //标志当前题是否做过
                if (_exam.IsDo)
                {
                    TimerDoing.Enabled = false;
                    lblResult.Visible = true;
                    btnNext.Enabled = true;
                    //判断是否有解析
                    if (_exam.ShowType.Equals("1"))
                    {
                        if (_exam.Parser.Equals(""))
                        {
                            lblParser.Visible = false;
                        }
                        else
                        {
                            lblParser.Visible = true;
                        }
                    }
                    else
                        if (QuestionUtil.CheckRtfIsNull(_exam.Parser))
                        {
                            lblParser.Visible = true;
                        }
                        else
                        {
                            lblParser.Visible = false;
                        }
                    quesInfoShow1.IsDo = true;
                }
                else
                {
                    startTime = DateTime.Now;
                    // A saved unanswered question resumes from the last tick's remainderTimes
                    // rather than from a fresh 30.
                    doTimes = remainderTimes;
                    TimerDoing.Enabled = true;
                    lblResult.Visible = false;
                    lblParser.Visible = false;

                    btnNext.Enabled = false;
                    lblSubmit.Enabled = true;
                }
                RefeshRadio("content");
            }
            else
            {
                startTime = DateTime.Now;
                // Fresh questions always get 30 seconds.
                doTimes = 30;
                TimerDoing.Enabled = true;
                lblResult.Visible = false;
                lblParser.Visible = false;
                RefeshRadio("content");
            }
            quesInfoShow1.Exam = _exam;
            quesInfoShow1.InitData();
        }
      
        //刷新右边复选框显示
        private void RefeshRadio(string typeName)
        {
            // Marks the named tab with the selected image and the others with the plain one. Names
            // are compared case-insensitively, and an unknown name changes nothing. The answer and
            // explanation tabs are repainted only while Enabled, which is separate from their
            // Visible flag.
            if (typeName.ToLower().Equals("content"))
            {
                lblContent.Image = Resources.BPtab1;
                if (lblResult.Enabled)
                {
                    lblResult.Image = Resources.BPTab0;
                }
                if (lblParser.Enabled)
                {
                    lblParser.Image = Resources.BPTab0;
                }
            }
            else
                if (typeName.ToLower().Equals("result"))
                {
                    lblResult.Image = Resources.BPtab1;
                    lblContent.Image = Resources.BPTab0;
                    if (lblParser.Enabled)
                    {
                        lblParser.Image = Resources.BPTab0;
                    }
                }
                else
                    if (typeName.ToLower().Equals("parser"))
                    {
                        lblParser.Image = Resources.BPtab1;
                        lblContent.Image = Resources.BPTab0;
                        if (lblResult.Enabled)
                        {
                            lblResult.Image = Resources.BPTab0;
                        }
                    }
        }
        /// <summary>
        /// 题文
        /// </summary>
        private void lblContent_Click(object sender, EventArgs e)
        {
            ShowInfo("content", "0");
        }
        /// <summary>
        /// 答案
        /// </summary>
        private void lblResult_Click(object sender, EventArgs e)
        {
            ShowInfo("result", "1");
        }
        /// <summary>
        /// 解析
        /// </summary>
        private void lblParser_Click(object sender, EventArgs e)
        {
            ShowInfo("parser", "2");
        }
        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="tabname"></param>
        /// <param name="showtype"></param>
        private void ShowInfo(string tabname, string showtype)
        {
            // Repaints the tabs first, then tells quesInfoShow1 which part to render ("0" content,
            // "1" answer, "2" explanation) and rebuilds it from _exam.
            RefeshRadio(tabname);
            quesInfoShow1.ShowType = showtype;
            quesInfoShow1.Exam = _exam;
            quesInfoShow1.InitData();
        }
       

        private void TimerDoing_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now.Subtract(startTime);
            // Takes the Seconds component of the elapsed span. For example, with doTimes 30 and 12
            // seconds passed, remainderTimes becomes 18.
            int tt = ts.Seconds;
            remainderTimes = doTimes - tt;
            string strtime = QuestionUtil.getTimeStr(remainderTimes, false);
            // Characters 0–1 and 3–4 of the formatted time go to the two digit labels, and index 2
            // is skipped. The string needs at least five characters, or Substring throws.
            lblTime.Text = strtime.Substring(0, 1) + "  " + strtime.Substring(1, 1);
            lbltimer2.Text = strtime.Substring(3, 1) + "  " + strtime.Substring(4, 1);
            // At zero or below, the timer stops before submitting so that a later tick does not
            // submit a second time.
            if (remainderTimes <= 0)
            {
                TimerDoing.Stop();
                SubmitForm();
            }
        }
        /// <summary>
        /// Shared by the submit click and the timeout.
        /// </summary>
        private void SubmitForm()
        {
            lblSubmit.Enabled = false;
            btnNext.Enabled = true;
            TimerDoing.Enabled = false;

            // Takes the model back from quesInfoShow1 before saving, so the record written and the
            // IsRight test below both use the displayed model.
            _exam = quesInfoShow1.Exam;
            QuesDal.UpDateDoExamRecord(_exam, _examid, "", _columnID, F_Context.IsLogin);

            lblResult.Visible = true;
            if (_exam.ShowType.Equals("1"))
            {
                if (_exam.Parser.Equals(""))
                {
                    lblParser.Visible = false;
                }
                else
                {
                    lblParser.Visible = true;
                }
            }
            else if (QuestionUtil.CheckRtfIsNull(_exam.Parser))
            {
                lblParser.Visible = true;
            }
            else
            {
                lblParser.Visible = false;
            }
            // allPoint grows on every submit, but totalPoint grows only on right answers.
            allPoint += _exam.Point;
            if (_exam.IsRight)
            {
                totalPoint += _exam.Point;
                //目前页面最大只能显示9999分
                if (totalPoint > 9999)
                {
                    MessageBoxForm.Show("你的得分已超出可以显示的最大值，继续答题已经不能得到积分了！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Only what was left under the cap is added, and the total stays at 9999.
                    int left = 9999 - (totalPoint - _exam.Point);
                    // Example: a total of 9990 before a 20-point right answer gives 10010, so left
                    // is 9 and totalPoint becomes 9999. Once the total sits at 9999, each further
                    // right answer gives left 0, shows the message again and leaves the label
                    // unchanged.
                    totalPoint = 9999;
                    AddPoint(left);
                }
                else
                {
                    AddPoint(_exam.Point);
                }
            }
            // The answer tab is then selected and quesInfoShow1 is rebuilt in answer mode with
            // IsDo false.
            RefeshRadio("result");
            quesInfoShow1.ShowType = "1";
            quesInfoShow1.IsDo = false;
            quesInfoShow1.Exam = _exam;
            quesInfoShow1.InitData();
        }
        /// <summary>
        /// 加分
        /// </summary>
        /// <param name="addPoint"></param>
        private void AddPoint(int addPoint)
        {
            if (addPoint > 0)
            {
                lblTotalPoint.Text = totalPoint.ToString();
            }
        }
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            SubmitForm();
        }

        private void lblSubmit_MouseEnter(object sender, EventArgs e)
        {
            lblSubmit.Image = Resources.BPsubmit1;
            // The sound comes from an embedded resource stream, which is closed once PlaySound
            // returns.
            UnmanagedMemoryStream stream = Resources.move;
            QuestionUtil.PlaySound(stream);
            stream.Close();
        }
        /// <summary>
        /// 下一题
        /// </summary>
        private void lblNext_Click(object sender, EventArgs e)
        {
            // If CurrentIndex is at or below questCount, a question is already saved at that
            // number; past it, a new one is drawn and saved under questCount. Example: starting at
            // 0/0, the first Next makes both 1 and saves order 1. After Previous back to 0, Next
            // returns to 1 and replays that question.
            CurrentIndex += 1;
            //标志当前Index是否已存在
            if (CurrentIndex <= questCount)
            {
                ShowExistQuest();
            }
            else
            {
                questCount += 1;
                //读取专项题
                QuestionModel eq = QuesDal.getEspecialExam(_infoStr, _subject, _columnID, _paklessid);
                if (eq != null)
                {
                    eq.ColumnID = _columnID;
                    // Only a successful insert commits the new question; otherwise both counters
                    // roll back, so the session numbering is left unchanged.
                    if (QuesDal.InsertExaminationByQuest(eq, _examid, questCount, _columnID))
                    {
                        _exam = eq;
                        if (CurrentIndex == 0)
                        {
                            btnBef.Enabled = false;
                        }
                        else
                        {
                            btnBef.Enabled = true;
                        }
                        //清空控件
                        quesInfoShow1.ClearControls();
                        //隐藏下一题，显示提交按钮

                        btnNext.Enabled = false;
                        lblSubmit.Enabled = true;
                        LoadInfo(false);
                    }
                    else
                    {
                        CurrentIndex -= 1;
                        questCount -= 1;
                        MessageBoxForm.Show("您选择的知识点里的专项训练的题目已经做完！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    CurrentIndex -= 1;
                    questCount -= 1;
                    // When no question comes back, Next is also disabled.
                    btnNext.Enabled = false;
                    MessageBoxForm.Show("您选择的知识点里的专项训练的题目已经做完！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void lblBef_Click(object sender, EventArgs e)
        {
            // At 0 the index stays where it is, and the question at order 0 is reloaded.
            if (CurrentIndex > 0)
            {
                CurrentIndex -= 1;
            }
            ShowExistQuest();
        }
        /// <summary>
        /// 显示已经保存过的题目
        /// </summary>
        private void ShowExistQuest()
        {
            // Looks up the saved question at the current order number. If none is found, the
            // screen is left unchanged, even though the caller has already moved CurrentIndex.
            QuestionModel saved = QuesDal.GetExamByExamidAndOrderNo(_examid, CurrentIndex, _columnID);
            if (saved == null)
            {
                return;
            }
            _exam = saved;
            _exam.ColumnID = _columnID;
            if (CurrentIndex == 0)
            {
                btnBef.Enabled = false;
            }
            else
            {
                btnBef.Enabled = true;
            }
            //清空控件
            quesInfoShow1.ClearControls();
            //显示下一题，隐藏提交按钮
            lblSubmit.Enabled = false;

            LoadInfo(true);
        }
        /// <summary>
        /// 记录用户所获积分
        /// </summary>
        private void RecordUserPoint()
        {
            // Guards the division. Example: totalPoint 80 out of allPoint 100 gives i = 80.
            if (allPoint > 0)
            {
                int i = totalPoint * 100 / allPoint;

                if (i >= 60)
                {
                    // Integer arithmetic runs left to right: with i = 80 and totalPoint 80, 80 ×
                    // 80 / 100 = 64, then 64 × 10 / 100 = 6.
                    int MusicTimes = totalPoint * i / 100 * 10/100;
                }
            }
        }
        private void lblClose_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with OK.
            if (MessageBoxForm.Show("确定要退出本次测试吗", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                RecordUserPoint();
                QuesDal.UpdateQuestsIsChoose(_columnID);
                // Resets the zoom value held by QuestionUtil to 1.5 before the screen closes.
                QuestionUtil.RTFZOOM = 1.5f;
                CloseMe();
            }
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            // Each click opens a new modeless help window; earlier ones stay open.
            FormQuestHelp QuestHelp = new FormQuestHelp();
            QuestHelp.Show();
        }

        private void lblHelp_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.Image = Resources.Btnhelp1;
        }

        private void lblHelp_MouseEnter(object sender, EventArgs e)
        {
            lblHelp.Image = Resources.Btnhelp;
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components, including TimerDoing, before the base
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSubmit = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblQueType = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.lblTotalPoint = new System.Windows.Forms.Label();
            this.TimerDoing = new System.Windows.Forms.Timer(this.components);
            this.lblParser = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.btnBef = new UtilControl.Other.ImageButton();
            this.btnNext = new UtilControl.Other.ImageButton();
            this.lblHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbltimer2 = new System.Windows.Forms.Label();
            this.lalfen = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.quesInfoShow1 = new QuestionMain.QuesView.QuesInfoShow();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubmit
            // 
            this.lblSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmit.Image = global::QuestionMain.Properties.Resources.BPsubmit0;
            this.lblSubmit.Location = new System.Drawing.Point(774, 669);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(120, 38);
            this.lblSubmit.TabIndex = 10;
            this.lblSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            this.lblSubmit.MouseEnter += new System.EventHandler(this.lblSubmit_MouseEnter);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTime.Image = global::QuestionMain.Properties.Resources.BPtimerBg;
            this.lblTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.Location = new System.Drawing.Point(804, 125);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(72, 44);
            this.lblTime.TabIndex = 11;
            this.lblTime.Text = "0  0";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQueType
            // 
            this.lblQueType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQueType.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblQueType.Location = new System.Drawing.Point(264, 137);
            this.lblQueType.Name = "lblQueType";
            this.lblQueType.Size = new System.Drawing.Size(97, 32);
            this.lblQueType.TabIndex = 12;
            this.lblQueType.Text = "题型";
            this.lblQueType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPoint
            // 
            this.lblPoint.Font = new System.Drawing.Font("幼圆", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoint.ForeColor = System.Drawing.Color.IndianRed;
            this.lblPoint.Location = new System.Drawing.Point(59, 414);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(44, 41);
            this.lblPoint.TabIndex = 13;
            this.lblPoint.Text = "0";
            this.lblPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalPoint
            // 
            this.lblTotalPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPoint.Font = new System.Drawing.Font("幼圆", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalPoint.ForeColor = System.Drawing.Color.Firebrick;
            this.lblTotalPoint.Location = new System.Drawing.Point(82, 184);
            this.lblTotalPoint.Name = "lblTotalPoint";
            this.lblTotalPoint.Size = new System.Drawing.Size(138, 75);
            this.lblTotalPoint.TabIndex = 14;
            this.lblTotalPoint.Text = "0";
            this.lblTotalPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TimerDoing
            // 
            this.TimerDoing.Interval = 1000;
            this.TimerDoing.Tick += new System.EventHandler(this.TimerDoing_Tick);
            // 
            // lblParser
            // 
            this.lblParser.BackColor = System.Drawing.Color.Transparent;
            this.lblParser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblParser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblParser.ForeColor = System.Drawing.Color.White;
            this.lblParser.Image = global::QuestionMain.Properties.Resources.BPTab0;
            this.lblParser.Location = new System.Drawing.Point(635, 133);
            this.lblParser.Name = "lblParser";
            this.lblParser.Size = new System.Drawing.Size(91, 35);
            this.lblParser.TabIndex = 7;
            this.lblParser.Text = "解析";
            this.lblParser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblParser.Click += new System.EventHandler(this.lblParser_Click);
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.Transparent;
            this.lblResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResult.ForeColor = System.Drawing.Color.White;
            this.lblResult.Image = global::QuestionMain.Properties.Resources.BPTab0;
            this.lblResult.Location = new System.Drawing.Point(530, 134);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(91, 35);
            this.lblResult.TabIndex = 6;
            this.lblResult.Text = "答案";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResult.Click += new System.EventHandler(this.lblResult_Click);
            // 
            // lblContent
            // 
            this.lblContent.BackColor = System.Drawing.Color.Transparent;
            this.lblContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContent.ForeColor = System.Drawing.Color.White;
            this.lblContent.Image = global::QuestionMain.Properties.Resources.BPtab1;
            this.lblContent.Location = new System.Drawing.Point(425, 134);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(91, 35);
            this.lblContent.TabIndex = 5;
            this.lblContent.Text = "题文";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContent.Click += new System.EventHandler(this.lblContent_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1024, 768);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Btn_Text = "";
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.BPcloseOn;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.BPclose0;
            this.btnClose.Location = new System.Drawing.Point(954, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 39);
            this.btnClose.TabIndex = 26;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // btnBef
            // 
            this.btnBef.BackColor = System.Drawing.Color.Transparent;
            this.btnBef.Btn_Text = "";
            this.btnBef.DisableImage = global::QuestionMain.Properties.Resources.BPbef0;
            this.btnBef.DownImage = global::QuestionMain.Properties.Resources.BPbef1;
            this.btnBef.ImageEnter = global::QuestionMain.Properties.Resources.BPbef2;
            this.btnBef.ImageLeave = global::QuestionMain.Properties.Resources.BPbef0;
            this.btnBef.Location = new System.Drawing.Point(695, 669);
            this.btnBef.Name = "btnBef";
            this.btnBef.Size = new System.Drawing.Size(63, 38);
            this.btnBef.TabIndex = 25;
            this.btnBef.ToopTip_Text = "上一题";
            this.btnBef.Click += new System.EventHandler(this.lblBef_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Btn_Text = "";
            this.btnNext.DisableImage = global::QuestionMain.Properties.Resources.BPnext0;
            this.btnNext.DownImage = global::QuestionMain.Properties.Resources.BPnext1;
            this.btnNext.ImageEnter = global::QuestionMain.Properties.Resources.BPnext2;
            this.btnNext.ImageLeave = global::QuestionMain.Properties.Resources.BPnext0;
            this.btnNext.Location = new System.Drawing.Point(910, 669);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(61, 38);
            this.btnNext.TabIndex = 24;
            this.btnNext.ToopTip_Text = "下一题";
            this.btnNext.Click += new System.EventHandler(this.lblNext_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelp.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHelp.Image = global::QuestionMain.Properties.Resources.Btnhelp1;
            this.lblHelp.Location = new System.Drawing.Point(903, 60);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(39, 39);
            this.lblHelp.TabIndex = 21;
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            this.lblHelp.MouseEnter += new System.EventHandler(this.lblHelp_MouseEnter);
            this.lblHelp.MouseLeave += new System.EventHandler(this.lblHelp_MouseLeave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(876, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 41);
            this.label1.TabIndex = 20;
            this.label1.Text = "：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltimer2
            // 
            this.lbltimer2.BackColor = System.Drawing.Color.Transparent;
            this.lbltimer2.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltimer2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbltimer2.Image = global::QuestionMain.Properties.Resources.BPtimerBg;
            this.lbltimer2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbltimer2.Location = new System.Drawing.Point(896, 125);
            this.lbltimer2.Name = "lbltimer2";
            this.lbltimer2.Size = new System.Drawing.Size(82, 44);
            this.lbltimer2.TabIndex = 18;
            this.lbltimer2.Text = "0  0";
            this.lbltimer2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lalfen
            // 
            this.lalfen.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lalfen.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lalfen.Location = new System.Drawing.Point(62, 321);
            this.lalfen.Name = "lalfen";
            this.lalfen.Size = new System.Drawing.Size(40, 88);
            this.lalfen.TabIndex = 16;
            this.lalfen.Text = "本题分数";
            this.lalfen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::QuestionMain.Properties.Resources.BPbg_2;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.lblTotalPoint);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnBef);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.lblHelp);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.quesInfoShow1);
            this.panel1.Controls.Add(this.lbltimer2);
            this.panel1.Controls.Add(this.lblTime);
            this.panel1.Controls.Add(this.lalfen);
            this.panel1.Controls.Add(this.lblContent);
            this.panel1.Controls.Add(this.lblParser);
            this.panel1.Controls.Add(this.lblPoint);
            this.panel1.Controls.Add(this.lblQueType);
            this.panel1.Controls.Add(this.lblSubmit);
            this.panel1.Controls.Add(this.lblResult);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 768);
            this.panel1.TabIndex = 27;
            // 
            // quesInfoShow1
            // 
            this.quesInfoShow1.Exam = null;
            this.quesInfoShow1.IsDo = false;
            this.quesInfoShow1.Location = new System.Drawing.Point(252, 198);
            this.quesInfoShow1.Name = "quesInfoShow1";
            this.quesInfoShow1.ShowType = null;
            this.quesInfoShow1.Size = new System.Drawing.Size(720, 459);
            this.quesInfoShow1.TabIndex = 19;
            // 
            // QuesRespond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "QuesRespond";
            this.Load += new System.EventHandler(this.QuesRespond_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Label lblSubmit;
        private Label lblResult;
        private Label lblParser;
        private Label lblContent;
        private Label lblTime;
        private Label lblQueType;
        private Label lblPoint;
        private Label lblTotalPoint;
        /// <summary>
        /// Ticks every 1000 ms, as set in InitializeComponent; LoadInfo and SubmitForm switch it on
        /// and off.
        /// </summary>
        private System.Windows.Forms.Timer TimerDoing;
        private PictureBox pictureBox1;
        private Label lalfen;
        private Label lbltimer2;
        /// <summary>
        /// Renders the part of the question that ShowType selects; this screen sets ShowType, IsDo
        /// and Exam, then calls InitData.
        /// </summary>
        private QuesInfoShow quesInfoShow1;
        private Label label1;
        private Label lblHelp;
        private UtilControl.Other.ImageButton btnNext;
        private UtilControl.Other.ImageButton btnBef;
        private UtilControl.Other.ImageButton btnClose;
        private Panel panel1;

        #endregion
    }
}
