/*
 * A timed practice screen that shows one question at a time, counts down 30 seconds, records the
 * answer and keeps a running score. LoadInfo fetches the current question's content, answer and
 * explanation, resets the tabs and starts TimerDoing, which ticks each second until time runs out
 * and calls SubmitForm. Submitting, whether by timeout or click, saves the record, adds points and
 * switches to the answer tab. Next and previous move through questions stored under ExamID by
 * order number, fetching and inserting a new question past the end. Exam and ColumnID must be set
 * before the control loads, since loading dereferences _exam at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using QuestionMain.QuesModel;
using QuestionMain.QuesDAL;

namespace QuestionMain.QuesView
{
    public partial class QuesRespond1600 : V_Screen
    {
        private string _paklessid = "";
        /// <summary>
        /// 设置套餐ID
        /// </summary>
        public string Paklessid
        {
            set { _paklessid = value; }
            get { return _paklessid; }
        }
        /// <summary>
        /// Passed to every data call on this screen and copied onto each question it loads or
        /// fetches.
        /// </summary>
        private string _columnID;
        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }

        /// <summary>
        /// Key under which this session's questions are inserted, saved and looked up by order
        /// number.
        /// </summary>
        private string _examid;
        private string _infoStr;
        private string _subject;

        public string ExamID
        {
            get { return _examid; }
            set { _examid = value; }
        }
        public string InfoStr
        {
            get { return _infoStr; }
            set { _infoStr = value; }
        }
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        private QuestionModel _exam;
        public QuestionModel Exam
        {
            get { return _exam; }
            set { _exam = value; }
        }
        /// <summary>
        /// Countdown state: the timer subtracts the seconds elapsed since startTime from doTimes,
        /// and stores the result in remainderTimes.
        /// </summary>
        private DateTime startTime;
        private int doTimes = 0;

        private int remainderTimes = 0;

        /// <summary>
        /// Order number of the newest question in this session; CurrentIndex stays between 0 and
        /// this value, so the first question is order 0.
        /// </summary>
        private int questCount; //显示的考题总数
        private int CurrentIndex = 0;//当前显示的考题为第一次加载的考题
        /// <summary>
        /// Adds the points of every submitted question, right or wrong, while totalPoint adds only
        /// those answered right and is capped at 9999.
        /// </summary>
        private int allPoint;//总分
        private int totalPoint;//总分

        public QuesRespond1600()
        {
            InitializeComponent();
            // Reparenting lets the panel's transparent background draw over the picture box's
            // image instead of over the form.
            panel1.Parent = pictureBox1;
        }

        private void QuesRespond_Load(object sender, EventArgs e)
        {
            // The network tools are placed and shown only for a logged-in user; the question loads
            // either way.
            if (F_Context.IsLogin)
            {
                SetEntryPositon(new Point(this.Width - 30, 140));
                ShowNetTools();
            }
            LoadInfo(false);
        }

        /// <summary>
        /// Reloads the current _exam and restarts the 30-second countdown.
        /// </summary>
        public void LoadData()
        {
            LoadInfo(false);
        }
        private void LoadInfo(bool isFirst)
        {
            lblPoint.Text = _exam.Point.ToString();
            lblQueType.Text = _exam.Subtype;
            QuestionModel questModel = null;
            // Show type "3" is fetched through the HTML query, all others through the plain one; a
            // null result blanks content, answer and explanation.
            if (_exam.ShowType == "3")
            {
                questModel = PackageDal.GetQuestionHtml(_exam.Id, _columnID);
            }
            else
            {
                questModel = PackageDal.GetQuestion(_exam.Id, _columnID);
            }
            if (questModel == null)
            {
                _exam.Content = "";
                _exam.Result = "";
                _exam.Parser = "";
            }
            else
            {
                _exam.Content = questModel.Content;
                // The answer is normalized per show type: rich text reduced to plain text for type
                // "2" with result kinds 1 to 3, file contents read for type "3", otherwise
                // separators stripped, so "A|B,C" becomes "ABC".
                if (_exam.ShowType.Equals("2") //网页显示
                    && (QuesTypes.GetResult(_exam.Subtype) == 1 || QuesTypes.GetResult(_exam.Subtype) == 2
                        || QuesTypes.GetResult(_exam.Subtype) == 3))  //(单选、多选)
                {
                    _exam.Result = QuestionUtil.GetRichTextBoxText(questModel.Result).Trim();
                }
                else if (_exam.ShowType.Equals("3"))//文件显示
                {
                    _exam.Result = QuestionUtil.GetFilecontentByPath(questModel.Result).Trim();
                    // For type "3" the explanation is also a file path, so it is read here before
                    // being copied onto _exam below.
                    questModel.Parser = QuestionUtil.GetFilecontentByPath(questModel.Parser).Trim();
                }
                else
                {
                    _exam.Result = questModel.Result.Replace("|", "").Replace(",", "").Trim();
                }
                _exam.Parser = questModel.Parser;
            }
            // Type "0" makes the display control open on the question text.
            quesInfoShow1.ShowType = "0";
            // isFirst is true only when revisiting a stored question; there, an answered question
            // shows its answer and unlocks Next, and an unanswered one resumes the countdown.
            if (isFirst)
            {
                if (_exam.IsDo) //判断是否做过此题
                {
                    TimerDoing.Enabled = false;
                    lblResult.Visible = true;
                    btnNext.Enabled = true;
                    // Types "1" and "3" show the explanation tab when the text is non-empty; other
                    // types show it when CheckRtfIsNull returns true.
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
                    else if (_exam.ShowType.Equals("3"))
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
                    {
                        if (QuestionUtil.CheckRtfIsNull(_exam.Parser))
                        {
                            lblParser.Visible = true;
                        }
                        else
                        {
                            lblParser.Visible = false;
                        }
                    }
                    quesInfoShow1.IsDo = true;
                }
                else
                {
                    //统计考题所花费的时间
                    startTime = DateTime.Now;
                    // Resumes from remainderTimes, the value the last tick left, rather than a
                    // fresh 30 seconds.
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
                // A new question always gets a 30-second limit.
                doTimes = 30;
                TimerDoing.Enabled = true;
                lblResult.Visible = false;
                lblParser.Visible = false;
                RefeshRadio("content");
            }
            quesInfoShow1.Exam = _exam;
            quesInfoShow1.InitData();

        }
        //决定是否刷新题目类型的按钮是当前被选中的状态
        private void RefeshRadio(string typeName)
        {
            if (typeName.ToLower().Equals("content"))
            {
                lblContent.Image = Properties.Resources.BPtab1;
                if (lblResult.Enabled)
                {
                    lblResult.Image = Properties.Resources.BPTab0;
                }
                if (lblParser.Enabled)
                {
                    lblParser.Image = Properties.Resources.BPTab0;
                }
            }
            else if (typeName.ToLower().Equals("result"))
            {
                lblResult.Image = Properties.Resources.BPtab1;
                lblContent.Image = Properties.Resources.BPTab0;
                if (lblParser.Enabled)
                {
                    lblParser.Image = Properties.Resources.BPTab0;
                }
            }
            else if (typeName.ToLower().Equals("parser"))
            {
                lblParser.Image = Properties.Resources.BPtab1;
                lblContent.Image = Properties.Resources.BPTab0;
                if (lblResult.Enabled)
                {
                    lblResult.Image = Properties.Resources.BPTab0;
                }
            }
        }

        private void lblContent_Click(object sender, EventArgs e)
        {
            ShowInfo("content", "0");
        }

        private void lblResult_Click(object sender, EventArgs e)
        {
            ShowInfo("result", "1");
        }

        private void lblParser_Click(object sender, EventArgs e)
        {
            ShowInfo("parser", "2");
        }
        /// <summary>
        /// Sets the tab image, then tells the display control which part to draw: "0" content, "1"
        /// answer, "2" explanation.
        /// </summary>
        private void ShowInfo(string tabname, string showtype)
        {
            RefeshRadio(tabname);
            quesInfoShow1.ShowType = showtype;
            quesInfoShow1.Exam = _exam;
            quesInfoShow1.InitData();
        }

        private void TimerDoing_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now.Subtract(startTime);
            // ts.Seconds is only the seconds part of the elapsed time, which is enough while
            // doTimes is under a minute; after 12 seconds of a 30-second limit, remainderTimes is
            // 18.
            int seconds = ts.Seconds;

            remainderTimes = doTimes - seconds;

            //计时用
            string timer = QuestionUtil.getTimeStr(remainderTimes, false);
            // Characters 0 and 1 of the formatted time go to the first box and characters 3 and 4
            // to the second, so the string must be at least five characters long.
            lblTime.Text = timer.Substring(0, 1) + "  " + timer.Substring(1, 1);
            lbltimer2.Text = timer.Substring(3, 1) + "  " + timer.Substring(4, 1);
            // Stopping the timer before SubmitForm keeps a later tick from submitting twice.
            if (remainderTimes <= 0)
            {
                TimerDoing.Stop();
                SubmitForm();
            }
        }
        /// <summary>
        /// 提交试题信息
        /// </summary>
        private void SubmitForm()
        {
            // Disabling submit and the timer first means a click and an expiring timer cannot both
            // save the same question.
            lblSubmit.Enabled = false;
            btnNext.Enabled = true;
            TimerDoing.Enabled = false;
            // The exam is read back from the display control before saving, so the record stores
            // the answer and score that its answer control holds.
            _exam = quesInfoShow1.Exam;
            //将数据更新到本地数据库 
            QuesDal.UpDateDoExamRecord(_exam, _examid, "", _columnID, F_Context.IsLogin);
            lblResult.Visible = true;
            // Only type "1" tests the explanation as a plain string here; every other type, "3"
            // included, goes through CheckRtfIsNull.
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
            {
                if (QuestionUtil.CheckRtfIsNull(_exam.Parser))
                {
                    lblParser.Visible = true;
                }
                else
                {
                    lblParser.Visible = false;
                }
            }
            allPoint = allPoint + _exam.Point;
            if (_exam.IsRight)
            {

                totalPoint = totalPoint + _exam.Point;
                // Example: with 9990 points and a right answer worth 20, the total would be 10010,
                // so left is 9 and the total becomes 9999; once at the cap, left is 0 and the
                // label stays unchanged.
                if (totalPoint > 9999)
                {
                    MessageBoxForm.Show("你的得分已超出可以显示的最大值，继续答题已经不能得到积分了！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Only what was left under the cap is added, and the total stays at 9999.
                    int left = 9999 - (totalPoint - _exam.Point);
                    totalPoint = 9999;
                    AddPoint(left);
                }
                else
                {
                    AddPoint(_exam.Point);
                }
            }

            RefeshRadio("result");
            // Type "1" with IsDo false redraws the question on its answer view after saving.
            quesInfoShow1.ShowType = "1";
            quesInfoShow1.IsDo = false;
            quesInfoShow1.Exam = _exam;
            quesInfoShow1.InitData();
        }
        private void AddPoint(int addPoint)
        {

            // The label is refreshed only when something was added; the argument is not otherwise
            // used, since totalPoint already holds the new value.
            if (addPoint > 0)
            {
                lblTotalPoint.Text = totalPoint.ToString();

            }
        }
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            SubmitForm();
        }
        /// <summary>
        /// 鼠标悬浮
        /// </summary>
        private void lblSubmit_MouseEnter(object sender, EventArgs e)
        {
            lblSubmit.Image = Properties.Resources.BPsubmit1;
            // The sound stream is closed right after PlaySound returns.
            System.IO.UnmanagedMemoryStream stream = Properties.Resources.move;
            QuestionUtil.PlaySound(stream);
            stream.Close();
        }

        private void lblNext_Click(object sender, EventArgs e)
        {

            // Moves forward; an index within questCount replays a stored question, one past it
            // fetches a new one and stores it at order questCount.
            CurrentIndex = CurrentIndex + 1;
            if (CurrentIndex <= questCount)
            {
                ShowExistQuest();
            }
            else
            {
                questCount = questCount + 1;
                QuestionModel quest = QuesDal.getEspecialExam(_infoStr, _subject, _columnID, _paklessid);
                // With no question left, or if the insert fails, both counters are put back so
                // CurrentIndex still points at the shown question.
                if (quest == null)
                {
                    CurrentIndex = CurrentIndex - 1;
                    questCount = questCount - 1;
                    btnNext.Enabled = false;
                    MessageBoxForm.Show("您选择的知识点里的专项训练的题目已经做完！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                quest.ColumnID=_columnID;
                if (QuesDal.InsertExaminationByQuest(quest, _examid, questCount, _columnID))
                {
                    _exam = quest;
                    if (CurrentIndex == 0)
                    {
                        btnBef.Enabled = false;
                    }
                    else
                    {
                        btnBef.Enabled = true;
                    }
                    quesInfoShow1.ClearControls();//清理原来页面上的东西
                    // Next stays disabled until this new question is submitted.
                    btnNext.Enabled = false;
                    lblSubmit.Enabled = true;
                    LoadInfo(false);
                }
                else
                {
                    CurrentIndex = CurrentIndex - 1;
                    questCount = questCount - 1;
                    MessageBoxForm.Show("您选择的知识点里的专项训练的题目已经做完！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        /// <summary>
        /// 上一题的点击事件
        /// </summary>
        private void lblBef_Click(object sender, EventArgs e)
        {
            // At order 0 the index stays put and the first question is reloaded.
            if (CurrentIndex > 0)
            {
                CurrentIndex = CurrentIndex - 1;
            }
            ShowExistQuest();

        }
        private void ShowExistQuest()
        {
            QuestionModel saved = QuesDal.GetExamByExamidAndOrderNo(_examid, CurrentIndex,_columnID);
            // A missing record leaves the screen as it was, though the caller has already moved
            // CurrentIndex.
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
            quesInfoShow1.ClearControls();//清理原来页面上的东西
            // Submit is disabled here; LoadInfo(true) enables it again only if the stored question
            // was never answered.
            lblSubmit.Enabled = false;
            LoadInfo(true);
        }
        /// <summary>
        /// 记录用户本次的成绩
        /// </summary>
        private void RecordUserPoint()
        {
            // The guard avoids dividing by zero when nothing was submitted; the percentage uses
            // integer division, so 70 of 100 points gives 70.
            if (allPoint > 0)
            {
                int result = totalPoint * 100 / allPoint;
                if (result >= 60)
                {
                    int addPoint = totalPoint * result / 100 * 10 / 100;
                }
            }

        }
        private void lblClose_Click(object sender, EventArgs e)
        {
            if (MessageBoxForm.Show("确定要退出本次测试吗", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                RecordUserPoint();
                // The session's choices for this column are updated, then the shared RTF zoom is
                // set to 1.5 before the screen closes.
                QuesDal.UpdateQuestsIsChoose(_columnID);
                QuestionUtil.RTFZOOM = 1.5f;
                this.CloseMe();
            }

        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            FormQuestHelp frm = new FormQuestHelp();
            frm.Show();
        }

        private void lblHelp_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.Image = Properties.Resources.Btnhelp1;
        }

        /// <summary>
        /// The help icon swaps between two images on enter and leave.
        /// </summary>
        private void lblHelp_MouseEnter(object sender, EventArgs e)
        {
            lblHelp.Image = Properties.Resources.Btnhelp;
        }
    }
}
