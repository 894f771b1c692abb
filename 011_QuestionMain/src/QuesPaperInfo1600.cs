/*
 * Runs a timed question-paper session on a 1600×900 screen. It loads a list of question models,
 * fetches any missing content through PackageDal, and shows one question at a time in
 * quesPaperConCtrl with previous/next navigation. A one-second timer shows the time elapsed since
 * the screen loaded. On submit it builds a result summary and saves answers and time through
 * QuesDal, or first sends the user to a self-scoring screen when subjective questions exist. The
 * fields items, index, indexExmodel and realPoint are shared by all handlers. A caller loads data
 * with SetItemArray or setExamID, and each of these runs InitQuestion and then ShowQuestion.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using QuestionMain.QuesView;
using QuestionMain.Properties;
using UtilControl.Other;
using BaseView;
using ToolLib.Bug;

namespace QuestionMain
{
    /// <summary>
    /// One instance holds one paper session. items is the question list, index is the zero-based
    /// position in it, and realPoint is the score added up by the summary builders and then passed
    /// to the save and refresh calls.
    /// </summary>
    public class QuesPaperInfo1600 : V_Screen
    {
        /// <summary>
        /// The question now on screen. ShowQuestion sets it from items[index], and GetAnswer sets
        /// it again from the control. It is null until the first ShowQuestion call.
        /// </summary>
        QuestionModel indexExmodel;
        private string _columnID = "";
        private int index = 0;
        /// <summary>
        /// beginTime is set in the Load handler, and the timer measures from it. endTime is set
        /// only when the user confirms submission.
        /// </summary>
        private DateTime beginTime;
        private DateTime endTime;
        /// <summary>
        /// Holds QuestionModel entries. An entry whose SubOwner is "1" is a composite, and its
        /// parts are in SubItems.
        /// </summary>
        private ArrayList items;
        private string _examid = "";
        private string _examType = "";
        /// <summary>
        /// The paper's total score, used in the points label and as the divisor of the percentage
        /// shown for exam type "4".
        /// </summary>
        private int examTotalPoint;
        private string _userID = "";
        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }

        public ArrayList Items
        {
            get { return items; }
            set { items = value; }
        }

        public string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        /// <summary>
        /// Raised with the exam id, realPoint as text and the column id once results are handled,
        /// so the owner can update its view.
        /// </summary>
        public event Action<String, String, String> OnRefresh;

        /// <summary>
        /// Only ever added to in this class and never reset. Each summary call with showPoint true
        /// adds the scores of its list again.
        /// </summary>
        float realPoint = 0;
        int _doTime = 0;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCollectBtn;
        private System.Windows.Forms.Label lblBeforeBtn;
        private System.Windows.Forms.Label lblNextBtn;
        private System.Windows.Forms.Timer timerDoing;
        private System.Windows.Forms.Label lblQuesNum;
        private System.Windows.Forms.Label lblPoints;
        private System.Windows.Forms.ToolTip toolTip1;
        private QuesPaperCon quesPaperConCtrl;
        private System.Windows.Forms.Label lblWrongTimes;
        /// <summary>
        /// Holds the current question's IsSelect value. The collect button flips it.
        /// </summary>
        private bool checkFlag = false;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ImageButton btnClose;
        private ImageButton btnHelp;
        private ImageButton btnPrint;
        private ImageButton btnSubmit;
        private ImageButton btnFindWrong;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlAll;
        /// <summary>
        /// Moving pnlAll into pictureBox1 lets the panel, whose back colour is transparent, show
        /// the picture box's background image behind it.
        /// </summary>
        public QuesPaperInfo1600()
        {
            InitializeComponent();
            pnlAll.Parent = this.pictureBox1;
            _userID = "";
            index = 0;
            _doTime = 0;

            items = new ArrayList();
            checkFlag = false;
        }

        /// <summary>
        /// The entry position and network tools are set up only for a logged-in user. beginTime is
        /// set here for every user, so the elapsed-time display counts from this event.
        /// </summary>
        private void QuesPaperInfo_Load(object sender, EventArgs e)
        {
            if (F_Context.IsLogin)
            {
                this.SetEntryPositon(new Point(this.Width - 30, 140));
                ShowNetTools();
            }
            beginTime = DateTime.Now;
        }

        /// <summary>
        /// Clear empties the list object held before, not examList, and then the field is pointed
        /// at examList. index is not reset, so the screen opens at whatever position it already
        /// held.
        /// </summary>
        public void SetItemArray(ArrayList examList, String examid,int totalPoint,string examType)
        {
            items.Clear();
            items = examList;
            _examid = examid;
            _examType = examType;
            examTotalPoint = totalPoint;
            InitQuestion();
            ShowQuestion();
            
        }

        /// <summary>
        /// Fills in questions whose Content is empty, for both top-level entries and the
        /// sub-questions of composites. A question that already has content is not fetched again.
        /// </summary>
        private void InitQuestion()
        {
            for (int i = 0; i < items.Count; i++)
            {
                QuestionModel exmodel = (QuestionModel)items[i];
                // The fetch runs only when Content is null or "". A list that arrives already
                // filled skips the data layer entirely.
                if (exmodel.Content == null || exmodel.Content.Equals(""))
                {
                    QuestionModel exmodel_all = null;
                        String lessonID = F_Context.NowLessonid;
                        // ShowType "3" is loaded with GetQuestionHtml. Every other ShowType is
                        // loaded with GetQuestion. Both use the current _columnID.
                        if (exmodel.ShowType == "3")
                        {
                            exmodel_all = PackageDal.GetQuestionHtml(exmodel.Id, _columnID);
                        }
                        else
                        {
                            exmodel_all = PackageDal.GetQuestion(exmodel.Id, _columnID);
                        }
                    // When the fetch returns nothing, the text fields are set to "" instead of
                    // null, so later Equals and Trim calls on them do not fail.
                    if (exmodel_all == null)
                    {
                        exmodel.Content = "";
                        exmodel.Result = "";
                        exmodel.Parser = "";
                    }
                    else
                    {
                        exmodel.Content = exmodel_all.Content;
                        // For ShowType "2" with a result category of 1, 2 or 3, the stored answer
                        // is treated as rich text and reduced to plain, trimmed text.
                        if (exmodel.ShowType.Equals("2") && (QuesTypes.GetResult(exmodel.Subtype) == 1 || QuesTypes.GetResult(exmodel.Subtype) == 2 || QuesTypes.GetResult(exmodel.Subtype) == 3))
                        {
                            exmodel.Result = (QuestionUtil.GetRichTextBoxText(exmodel_all.Result)).Trim();
                        }
                        else if (exmodel.ShowType.Equals("3"))
                        {
                            // For ShowType "3", the result field holds a path, and the file's
                            // contents become the trimmed answer.
                            exmodel.Result = (QuestionUtil.GetFilecontentByPath(exmodel_all.Result)).Trim();
                        }
                        else
                        {
                            exmodel.Result = exmodel_all.Result;
                        }
                        exmodel.Parser = exmodel_all.Parser;
                    }
                }

                // Sub-questions are checked whenever the entry is a composite, whether or not the
                // parent itself needed fetching.
                if (exmodel.SubOwner.Equals("1"))
                {
                    for (int sub = 0; sub < exmodel.SubItems.Count; sub++)
                    {
                        QuestionModel subitems = (QuestionModel)exmodel.SubItems[sub];
                        if (subitems.Content == null || subitems.Content.Equals(""))
                        {
                            QuestionModel subexmodel_all = null;
                            if (subitems.ShowType == "3")
                            {
                                subexmodel_all = PackageDal.GetQuestionHtml(subitems.Id, _columnID);
                            }
                            else
                            {
                                subexmodel_all = PackageDal.GetQuestion(subitems.Id, _columnID);
                            }
                            if (subexmodel_all == null)
                            {
                                subitems.Content = "";
                                subitems.Result = "";
                                subitems.Parser = "";
                            }
                            else
                            {
                                subitems.Content = subexmodel_all.Content;
                                if (subitems.ShowType.Equals("2") && (QuesTypes.GetResult(subitems.Subtype) == 1 || QuesTypes.GetResult(subitems.Subtype) == 2 || QuesTypes.GetResult(subitems.Subtype) == 3))
                                {
                                    subitems.Result = (QuestionUtil.GetRichTextBoxText(subexmodel_all.Result)).Trim();
                                }
                                else if (subitems.ShowType.Equals("3"))
                                {
                                    subitems.Result = (QuestionUtil.GetFilecontentByPath(subexmodel_all.Result)).Trim();
                                }
                                else
                                {
                                    // Unlike the top-level default branch, this branch trims the
                                    // answer.
                                    subitems.Result = subexmodel_all.Result.Trim();
                                }
                                subitems.Parser = subexmodel_all.Parser;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders items[index]. It returns without changing anything when index is past the end or
        /// the entry is null. It fills in a missing ColumnID from the screen's column.
        /// </summary>
        private void ShowQuestion()
        {
            if (index >= items.Count)
                return;
            indexExmodel = (QuestionModel)items[index];
            if (indexExmodel == null)
            {
                return;
            }
            if (indexExmodel.ColumnID == null || indexExmodel.ColumnID.Equals(""))
            {
                indexExmodel.ColumnID = _columnID;
            }
            ShowQuesDo();
            
            // The control's children are cleared before the new question is assigned, so nothing
            // from the previous question remains.
            quesPaperConCtrl.Controls.Clear();
            quesPaperConCtrl.Ques = indexExmodel;
            checkFlag = quesPaperConCtrl.Ques.IsSelect;
            if (checkFlag)
            {
                lblCollectBtn.Image = Resources.ExamColSelect;
            }
            else
            {
                lblCollectBtn.Image = Resources.collect;
            }
            // The buttons are greyed by position. With 5 items, index 0 disables Previous and
            // index 4 disables Next. With a single item, both are disabled.
            if (index == 0)
            {
                lblBeforeBtn.Image = global::QuestionMain.Properties.Resources.bbkpre1灰度;
                lblBeforeBtn.Enabled = false;
            }
            else
            {
                lblBeforeBtn.Image = global::QuestionMain.Properties.Resources.bbkpre1;
                lblBeforeBtn.Enabled = true;
            }
            if (index == items.Count - 1)
            {
                lblNextBtn.Image = global::QuestionMain.Properties.Resources.bbknext1灰度;
                lblNextBtn.Enabled = false;
            }
            else
            {
                lblNextBtn.Image = global::QuestionMain.Properties.Resources.bbknext1;
                lblNextBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the header labels. A plain question shows its own Point, and a composite shows the
        /// sum of its sub-question Points. For example, sub-points 3 and 2 with a total of 100 give
        /// "     (5分/共100分)", and a sum of 0 leaves the label empty.
        /// </summary>
        private void ShowQuesDo()
        {
            int point = 0;
            if (indexExmodel.SubOwner.Equals("0"))
            {
                point = indexExmodel.Point;
            }
            else
            {
                for (int sub = 0; sub < indexExmodel.SubItems.Count; sub++)
                {
                    point += ((QuestionModel)indexExmodel.SubItems[sub]).Point;
                }
            }
            string quesPointstr = "";
            if (point == 0)
            {
                quesPointstr = "";
            }
            else
            {
                quesPointstr = "     (" + Convert.ToString(point) + "分/共" + examTotalPoint + "分)";
            }
            lblPoints.Text = quesPointstr;
            // Shows the position as a 1-based count, so index 2 of 5 items shows "3/5".
            lblQuesNum.Text = Convert.ToString(index + 1) + "/" + Convert.ToString(items.Count);
            // The label is written only when WrongTimes is above 0. Otherwise the text it already
            // held stays in place.
            if (indexExmodel.WrongTimes > 0)
            {
                lblWrongTimes.Text = "做错：" + indexExmodel.WrongTimes + " 次";
            }
        }

        /// <summary>
        /// Recomputes the elapsed seconds on each tick instead of counting ticks, so a delayed tick
        /// does not make the display drift.
        /// </summary>
        private void timerDoing_Tick(object sender, EventArgs e)
        {
            TimeSpan span = DateTime.Now.Subtract(beginTime);
            _doTime = (int)span.TotalSeconds;
            String timeStr = QuestionUtil.getTimeStr(_doTime);
            if (timeStr.Length> 0 && timeStr.Length <= 8)
            {
                // Reads characters 0, 1, 3, 4, 6 and 7, skipping positions 2 and 5, where label7
                // and label8 show fixed colons. A string such as "01:02:05" puts 0, 1, 0, 2, 0 and
                // 5 into the six digit labels.
                label1.Text = timeStr.Substring(0, 1);
                label2.Text = timeStr.Substring(1, 1);
                label3.Text = timeStr.Substring(3, 1);
                label4.Text = timeStr.Substring(4, 1);
                label5.Text = timeStr.Substring(6, 1);
                label6.Text = timeStr.Substring(7, 1);
            }
        }

        private void lblNextBtn_Click(object sender, EventArgs e)
        {
            if (index == items.Count - 1)
            {
                MessageBoxForm.Show("已经是最后一题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The current answer's length is checked before moving. If the check fails, index
                // stays unchanged and the same question remains shown.
                if (!this.GetAnswer())
                {
                    MessageBoxForm.Show("输入的内容过长，请减少输入的内容！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                index += 1;
                ShowQuestion();
            }
        }

        private void lblBeforeBtn_Click(object sender, EventArgs e)
        {
            if (index == 0)
            {
                MessageBoxForm.Show("已是第一题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (!this.GetAnswer())
                {
                    MessageBoxForm.Show("输入的内容过长，请减少输入的内容！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                index -= 1;
                ShowQuestion();
            }
        }

        /// <summary>
        /// Returns false if any answer on the current question, trimmed, is longer than 1024 * 1024
        /// = 1,048,576 characters. For a composite, it checks each sub-question and stops at the
        /// first one that is too long. It saves nothing.
        /// </summary>
        private bool GetAnswer()
        {
            indexExmodel = quesPaperConCtrl.Ques;
            if (indexExmodel.SubOwner.Equals("0"))
            {
                if (indexExmodel.DoResult.Trim().Length > 1024 * 1024)
                {
                    return false;
                }
            }
            else
            {
                for (int i = 0; i < indexExmodel.SubItems.Count; i++)
                {
                    if (((QuestionModel)indexExmodel.SubItems[i]).DoResult.Trim().Length > 1024 * 1024)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// After confirmation and the length check, this stops the clock and records endTime. If no
        /// subjective questions remain, it closes, sums the points, saves and shows the final
        /// result. Otherwise it shows a summary without points and asks the user to score
        /// themselves.
        /// </summary>
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            if (MessageBoxForm.Show("确定要提交吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!this.GetAnswer())
                {
                    MessageBoxForm.Show("输入的内容过长，请减少输入的内容！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                endTime = DateTime.Now;
                timerDoing.Enabled = false;
                FormQuesAnsResult formAnsResult = new FormQuesAnsResult();
                // Counts only questions marked "否". The summary builders count every value other
                // than "是" as subjective.
                int subjectiveCount = GetSubjectiveCount();
                if (subjectiveCount == 0)
                {
                    // CloseMe is called before the summary is built and saved. The rest of this
                    // branch still runs in this method.
                    this.CloseMe();
                    string quesPointInfo = ShowQuesInfo(items, true);
                    SaveQstDoInfo(items);
                    if (OnRefresh != null)
                    {
                        OnRefresh(_examid, realPoint.ToString(), _columnID);
                    }

                    formAnsResult.IsEnd = true;
                    formAnsResult.Examid = _examid;
                    formAnsResult.StartPosition = FormStartPosition.CenterScreen;
                    formAnsResult.ShowInfo = quesPointInfo;
                    formAnsResult.ShowDialog();
                    // ReturnInfo "0" ends the flow. "1" opens the follow-up screen over the same
                    // items. Any other value shows a notice.
                    if (!formAnsResult.ReturnInfo.Equals("0"))
                    {
                        if (formAnsResult.ReturnInfo.Equals("1"))
                        {
                            FormQuesAnsNext formOtherSubjective = new FormQuesAnsNext();
                            formOtherSubjective.ColumnID = _columnID;
                            formOtherSubjective.Examid = _examid;
                            formOtherSubjective.Items = items;
                            formOtherSubjective.loadInfo();
                            ShowScreen(formOtherSubjective);
                        }
                        else
                        {
                            MessageBoxForm.Show("全部为客观题,不需自己打分！");
                        }
                    }
                }
                else
                {
                    // Passing false means realPoint is not added to here. The summary lists only
                    // counts and marks subjective questions as needing self-scoring.
                    string allPointInfo = ShowResultInfo(false);
                    formAnsResult.IsEnd = false;
                    formAnsResult.Examid = _examid;
                    formAnsResult.StartPosition = FormStartPosition.CenterScreen;
                    formAnsResult.ShowInfo = allPointInfo;
                    formAnsResult.ShowDialog();
                    // Only "2" opens the self-scoring screen. Any other choice shows a notice, and
                    // the screen stays open with the timer already stopped.
                    if (formAnsResult.ReturnInfo == "2")
                    {
                        FormQuesMyPoint formMyPoint = new FormQuesMyPoint();
                        formMyPoint.ColumnID = _columnID;
                        formMyPoint.Examid = _examid;
                        formMyPoint.InitItems = items;
                        // realPoint is passed as it stands at this moment. This branch has added
                        // nothing to it, so it holds only what earlier summary calls added.
                        formMyPoint.SetData(_examid, _examType, _userID, beginTime, endTime, realPoint, examTotalPoint);
                        formMyPoint.OnComitDafen += f_OnComitDafen;
                        ShowScreen(formMyPoint);
                    }
                    else
                    {
                        MessageBoxForm.Show("先给自己打分，再进行其他操作！");
                    }
                }
            }
        }

        /// <summary>
        /// Handles the result of the self-scoring screen. When arg2 is true, it adds arg1's scores
        /// into realPoint and shows the final result. It saves the whole paper only if ReturnInfo
        /// is "0" or "1". When arg2 is false, it marks arg1's questions as not right. In both cases
        /// it then raises OnRefresh and closes.
        /// </summary>
        void f_OnComitDafen(ArrayList arg1, bool arg2)
        {
            if (arg2)
            {
                string quesPointInfo = ShowQuesInfo(arg1, true);
                // Applies only to a single question with no exam id. The question is marked right
                // only when both Point and RealPoint equal 1; for example, Point 1 with RealPoint
                // 0 marks it wrong.
                if (arg1.Count == 1 && this._examid.Length == 0)
                {
                    QuestionModel quesModel = (QuestionModel)arg1[0];
                    if (quesModel.Point == 1 && quesModel.RealPoint == 1)
                        SaveQuestionInfo(arg1, true);
                    else
                        SaveQuestionInfo(arg1, false);

                }

                FormQuesAnsResult formAnsResult = new FormQuesAnsResult();
                formAnsResult.IsEnd = true;
                formAnsResult.Examid = _examid;
                formAnsResult.StartPosition = FormStartPosition.CenterScreen;
                formAnsResult.ShowInfo = quesPointInfo;
                formAnsResult.ShowDialog();
                if (formAnsResult.ReturnInfo.Equals("0"))
                {
                    SaveQstDoInfo(items);
                }
                else if (formAnsResult.ReturnInfo.Equals("1"))
                {
                    SaveQstDoInfo(items);
                    FormQuesAnsNext formOtherSubjective = new FormQuesAnsNext();
                    formOtherSubjective.ColumnID = _columnID;
                    formOtherSubjective.Examid = _examid;
                    formOtherSubjective.Items = items;
                    formOtherSubjective.loadInfo();
                    ShowScreen(formOtherSubjective);
                }
                else
                {
                    MessageBoxForm.Show("全部为客观题,不需要自己打分！");
                }
            }
            else
            {
                SaveQuestionInfo(arg1, false);
            }
            if (OnRefresh != null)
            {
                OnRefresh(_examid, realPoint.ToString(), _columnID);
            }
            this.CloseMe();
        }

        /// <summary>
        /// Sends one status update per plain question, or one per sub-question for a composite.
        /// Every update carries the same AllRight flag and the ColumnID property.
        /// </summary>
        private void SaveQuestionInfo(ArrayList listitems, bool AllRight)
        {
            for (int i = 0; i < listitems.Count; i++)
            {
                QuestionModel exmodel = (QuestionModel)listitems[i];
                if (exmodel.SubOwner.Equals("0"))
                {
                    QuesDal.UpdateWrongQuestStatus(exmodel.Id, ColumnID, AllRight);
                }
                else
                {
                    for (int sub = 0; sub < exmodel.SubItems.Count; sub++)
                    {
                        QuesDal.UpdateWrongQuestStatus(((QuestionModel)exmodel.SubItems[sub]).Id, ColumnID, AllRight);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the answers first and then the time record. realPoint is truncated to int, so 37.5
        /// is saved as 37.
        /// </summary>
        private void SaveQstDoInfo(ArrayList listitems)
        {
            QuesDal.SaveExamInfo(listitems, _examid, UserID, _columnID, F_Context.IsLogin);
            QuesDal.SaveExamTime(UserID, _examid, beginTime, endTime, (int)realPoint, _columnID);
        }

        /// <summary>
        /// Counts over items: a question marked "是" is objective and is split into right or wrong
        /// by IsRight. Every other value counts as subjective. A composite contributes one count
        /// per sub-question, not one for itself.
        /// </summary>
        private string ShowResultInfo(bool showPoint)
        {
            int judgeCount = 0;                 //客观题
            int noJudgeCount = 0;                 //主观题
            int judgeRightCount = 0;                //完全正确客观题
            int judgeWrongCount = 0;                //不完全正确客观题
            for (int i = 0; i < items.Count; i++)
            {
                QuestionModel exmodel = (QuestionModel)items[i];
                if (exmodel.SubOwner.Equals("0"))
                {
                    if (exmodel.PlumplyJudge.Equals("是"))
                    {
                        judgeCount++;
                        if (exmodel.IsRight)
                        {
                            judgeRightCount++;
                        }
                        else
                        {
                            judgeWrongCount++;
                        }
                    }
                    else
                    {
                        noJudgeCount++;
                    }
                    if (showPoint)
                    {
                        realPoint += exmodel.RealPoint;
                    }
                }
                else
                {
                    for (int sub = 0; sub < exmodel.SubItems.Count; sub++)
                    {
                        QuestionModel subitems = (QuestionModel)exmodel.SubItems[sub];
                        if (subitems.PlumplyJudge.Equals("是"))
                        {
                            judgeCount++;
                            if (subitems.IsRight)
                            {
                                judgeRightCount++;
                            }
                            else
                            {
                                judgeWrongCount++;
                            }
                        }
                        else
                        {
                            noJudgeCount++;
                        }
                        if (showPoint)
                        {
                            realPoint += subitems.RealPoint;
                        }
                    }
                }
            }
            string strRet = "您的答题结果如下：";
            if (showPoint)
            {
                if (_examType.Equals("4"))
                {
                    // The cast applies to realPoint before multiplying, and the division is
                    // integer. realPoint 37.5 with a total of 50 gives 37 * 100 / 50 = 74.
                    strRet += "\n\n你的正确率：\\fcent" + (int)realPoint * 100 / examTotalPoint + "%\\ftext";
                }
                else
                {
                    strRet += "\n\n总得分：\\fcent" + ((int)realPoint) + "\\ftext";
                }
            }
            strRet += "\n\n客观题目数：" + judgeCount + "个";
            if (showPoint)
            {
                strRet += "\n\n主观题目数：" + noJudgeCount + "个";
            }
            else
            {
                strRet += "\n\n主观题目数：" + noJudgeCount + "个 【主观题目需要自己打分】";
            }
            strRet += "\n\n客观题做对数：" + judgeRightCount + "个";
            strRet += "\n\n客观题做错数：" + judgeWrongCount + "个";
            return strRet;
        }

        /// <summary>
        /// Counts questions, including sub-questions, whose PlumplyJudge is exactly "否".
        /// lblSubmit_Click uses a count of 0 to skip self-scoring.
        /// </summary>
        private int GetSubjectiveCount()
        {
            int noJudgeCount = 0;                 //主观题
            for (int i = 0; i < items.Count; i++)
            {
                QuestionModel exmodel = (QuestionModel)items[i];
                if (exmodel.SubOwner.Equals("0"))
                {
                    if (exmodel.PlumplyJudge.Equals("否"))
                    {
                        noJudgeCount++;
                    }
                }
                else
                {
                    for (int sub = 0; sub < exmodel.SubItems.Count; sub++)
                    {
                        QuestionModel subitems = (QuestionModel)exmodel.SubItems[sub];
                        if (subitems.PlumplyJudge.Equals("否"))
                        {
                            noJudgeCount++;
                        }
                    }
                }
            }
            return noJudgeCount;
        }

        /// <summary>
        /// Uses the same counting and text as ShowResultInfo, except that it works on any given
        /// list, such as the self-scored list in f_OnComitDafen, and has a different heading line.
        /// </summary>
        private string ShowQuesInfo(ArrayList listitems, bool showPoint)
        {
            int judgeCount = 0;                 //客观题
            int noJudgeCount = 0;                 //主观题
            int judgeRightCount = 0;                //完全正确客观题
            int judgeWrongCount = 0;                //不完全正确客观题
            for (int i = 0; i < listitems.Count; i++)
            {
                QuestionModel exmodel = (QuestionModel)listitems[i];
                if (exmodel.SubOwner.Equals("0"))
                {
                    if (exmodel.PlumplyJudge.Equals("是"))
                    {
                        judgeCount++;
                        if (exmodel.IsRight)
                        {
                            judgeRightCount++;
                        }
                        else
                        {
                            judgeWrongCount++;
                        }
                    }
                    else
                    {
                        noJudgeCount++;
                    }
                    if (showPoint)
                    {
                        realPoint += exmodel.RealPoint;
                    }
                }
                else
                {
                    for (int sub = 0; sub < exmodel.SubItems.Count; sub++)
                    {
                        QuestionModel subitems = (QuestionModel)exmodel.SubItems[sub];
                        if (subitems.PlumplyJudge.Equals("是"))
                        {
                            judgeCount++;
                            if (subitems.IsRight)
                            {
                                judgeRightCount++;
                            }
                            else
                            {
                                judgeWrongCount++;
                            }
                        }
                        else
                        {
                            noJudgeCount++;
                        }
                        if (showPoint)
                        {
                            realPoint += subitems.RealPoint;
                        }
                    }
                }
            }
            string strRet = "您的做题结果如下：";
            if (showPoint)
            {
                if (_examType.Equals("4"))
                {
                    strRet += "\n\n你的正确率：\\fcent" + (int)realPoint * 100 / examTotalPoint + "%\\ftext";
                }
                else
                {
                    strRet += "\n\n总得分：\\fcent" + ((int)realPoint) + "\\ftext";
                }
            }
            strRet += "\n\n客观题目数：" + judgeCount + "个";
            if (showPoint)
            {
                strRet += "\n\n主观题目数：" + noJudgeCount + "个";
            }
            else
            {
                strRet += "\n\n主观题目数：" + noJudgeCount + "个 【主观题目需要自己打分】";
            }
            strRet += "\n\n客观题做对数：" + judgeRightCount + "个";
            strRet += "\n\n客观题做错数：" + judgeWrongCount + "个";
            return strRet;
        }

        /// <summary>
        /// Gives the whole item list and column to the print view, not just the current question.
        /// </summary>
        private void lblPrint_Click(object sender, EventArgs e)
        {
            PrintUI pu = new PrintUI();
            pu.Columnid = ColumnID;
            pu.InitItems = items;
            ShowView(pu);
        }

        /// <summary>
        /// Opens an error-report form for the question now shown, keyed by its id and column, with
        /// report type "4".
        /// </summary>
        private void lblFindWrong_Click(object sender, EventArgs e)
        {
            FormBug ff = new FormBug();
            ff.Bugname = indexExmodel.Id;
            ff.CatalogID = indexExmodel.ColumnID;
            ff.StartPosition = FormStartPosition.CenterScreen;
            ff.Bugtype = "4";
            ff.Show();
        }

        /// <summary>
        /// Toggles the favourite state. Adding or removing the record in the data store follows the
        /// new flag, and the flag is written back to both the screen's question and the control's
        /// question.
        /// </summary>
        private void lblCollectBtn_Click(object sender, EventArgs e)
        {
            if (checkFlag)
            {
                checkFlag = false;
                lblCollectBtn.Image = Resources.collect;
                QuesDal.DeleteFromSelectedQuest(indexExmodel.Id, indexExmodel.ColumnID);
            }
            else
            {
                checkFlag = true;
                lblCollectBtn.Image = Resources.ExamColSelect;
                QuesDal.InsertIntoSelectedQuest(indexExmodel.Id, indexExmodel.ColumnID);
            }
            indexExmodel.IsSelect = checkFlag;
            this.quesPaperConCtrl.Ques.IsSelect = checkFlag;
        }

        /// <summary>
        /// Looks up the total through QuesDal when an exam id is given and uses 100 when it is
        /// empty. With a non-empty id, reLoadData looks the total up again.
        /// </summary>
        public void setExamID(String examid)
        {
            _examid = examid;
            if (_examid.Length > 0)
            {
                examTotalPoint = QuesDal.getExamTotalPointExamID(_examid, _columnID);
            }
            else
            {
                examTotalPoint = 100;
            }
            reLoadData();
        }

        /// <summary>
        /// Does not set examTotalPoint itself. With an empty id, the previous total is kept; with a
        /// non-empty id, reLoadData fetches it.
        /// </summary>
        public void setExamID(String examid, string examtype)
        {
            _examid = examid;
            _examType = examtype;
            reLoadData();
        }

        /// <summary>
        /// With a non-empty exam id, it replaces items with the paper's question list. If that list
        /// is empty or null, it warns and returns without rendering. With an empty id, it keeps the
        /// current items. index is not reset in either case.
        /// </summary>
        private void reLoadData()
        {
            if (_examid != null && _examid.Length > 0)
            {
                items = QuesDal.getExamListByExamID(_examid, _columnID);
                if (items == null || items.Count == 0)
                {
                    MessageBoxForm.Show("没有题目！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                examTotalPoint = QuesDal.getExamTotalPointExamID(_examid, _columnID);
            }
            InitQuestion();
            ShowQuestion();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.CloseMe();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            FormQuestHelp formQuestHelp = new FormQuestHelp();
            formQuestHelp.Show();
        }

        /// <summary>
        /// The components container owns the timer and the tooltip, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 1600×900 layout. The timer is enabled here with a 1000 ms interval, so it is
        /// already running when the constructor finishes. Six digit labels and two colon labels
        /// form the clock, and the submit button sits in the bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerDoing = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblCollectBtn = new System.Windows.Forms.Label();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFindWrong = new UtilControl.Other.ImageButton();
            this.btnPrint = new UtilControl.Other.ImageButton();
            this.btnHelp = new UtilControl.Other.ImageButton();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.lblQuesNum = new System.Windows.Forms.Label();
            this.lblPoints = new System.Windows.Forms.Label();
            this.lblWrongTimes = new System.Windows.Forms.Label();
            this.quesPaperConCtrl = new QuestionMain.QuesView.QuesPaperCon();
            this.lblNextBtn = new System.Windows.Forms.Label();
            this.lblBeforeBtn = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSubmit = new UtilControl.Other.ImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlAll.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timerDoing
            // 
            this.timerDoing.Enabled = true;
            this.timerDoing.Interval = 1000;
            this.timerDoing.Tick += new System.EventHandler(this.timerDoing_Tick);
            // 
            // lblCollectBtn
            // 
            this.lblCollectBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblCollectBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCollectBtn.Image = QuestionMain.Properties.Resources.collect;
            this.lblCollectBtn.Location = new System.Drawing.Point(226, 776);
            this.lblCollectBtn.Name = "lblCollectBtn";
            this.lblCollectBtn.Size = new System.Drawing.Size(74, 38);
            this.lblCollectBtn.TabIndex = 6;
            this.toolTip1.SetToolTip(this.lblCollectBtn, "收藏试题");
            this.lblCollectBtn.Click += new System.EventHandler(this.lblCollectBtn_Click);
            // 
            // pnlAll
            // 
            this.pnlAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlAll.BackgroundImage = QuestionMain.Properties.Resources.dtbg1600;
            this.pnlAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlAll.Controls.Add(this.label8);
            this.pnlAll.Controls.Add(this.label7);
            this.pnlAll.Controls.Add(this.label6);
            this.pnlAll.Controls.Add(this.label5);
            this.pnlAll.Controls.Add(this.label4);
            this.pnlAll.Controls.Add(this.label3);
            this.pnlAll.Controls.Add(this.label2);
            this.pnlAll.Controls.Add(this.label1);
            this.pnlAll.Controls.Add(this.btnFindWrong);
            this.pnlAll.Controls.Add(this.btnPrint);
            this.pnlAll.Controls.Add(this.btnHelp);
            this.pnlAll.Controls.Add(this.btnClose);
            this.pnlAll.Controls.Add(this.lblQuesNum);
            this.pnlAll.Controls.Add(this.lblPoints);
            this.pnlAll.Controls.Add(this.lblWrongTimes);
            this.pnlAll.Controls.Add(this.quesPaperConCtrl);
            this.pnlAll.Controls.Add(this.lblNextBtn);
            this.pnlAll.Controls.Add(this.lblBeforeBtn);
            this.pnlAll.Controls.Add(this.lblCollectBtn);
            this.pnlAll.Controls.Add(this.panel2);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Location = new System.Drawing.Point(0, 0);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(1600, 900);
            this.pnlAll.TabIndex = 38;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label8.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(814, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 50);
            this.label8.TabIndex = 37;
            this.label8.Text = ":";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label7.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(724, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 50);
            this.label7.TabIndex = 36;
            this.label7.Text = ":";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label6.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label6.Image = global::QuestionMain.Properties.Resources.timebg;
            this.label6.Location = new System.Drawing.Point(871, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 50);
            this.label6.TabIndex = 35;
            this.label6.Text = "0";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label5.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Image = global::QuestionMain.Properties.Resources.timebg;
            this.label5.Location = new System.Drawing.Point(837, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 50);
            this.label5.TabIndex = 34;
            this.label5.Text = "0";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label4.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label4.Image = global::QuestionMain.Properties.Resources.timebg;
            this.label4.Location = new System.Drawing.Point(781, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 50);
            this.label4.TabIndex = 33;
            this.label4.Text = "0";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label3.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Image = global::QuestionMain.Properties.Resources.timebg;
            this.label3.Location = new System.Drawing.Point(747, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 50);
            this.label3.TabIndex = 32;
            this.label3.Text = "0";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Image = global::QuestionMain.Properties.Resources.timebg;
            this.label2.Location = new System.Drawing.Point(690, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 50);
            this.label2.TabIndex = 31;
            this.label2.Text = "0";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Image = global::QuestionMain.Properties.Resources.timebg;
            this.label1.Location = new System.Drawing.Point(656, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 50);
            this.label1.TabIndex = 30;
            this.label1.Text = "0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.btnFindWrong.Location = new System.Drawing.Point(305, 780);
            this.btnFindWrong.Name = "btnFindWrong";
            this.btnFindWrong.Size = new System.Drawing.Size(34, 32);
            this.btnFindWrong.TabIndex = 28;
            this.btnFindWrong.ToopTip_Text = "纠错或建议";
            this.btnFindWrong.Click += new System.EventHandler(this.lblFindWrong_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.btnPrint.Btn_Text = "";
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.DisableImage = null;
            this.btnPrint.DownImage = null;
            this.btnPrint.ImageEnter = global::QuestionMain.Properties.Resources.btnPrint1;
            this.btnPrint.ImageLeave = global::QuestionMain.Properties.Resources.btnPrint;
            this.btnPrint.Location = new System.Drawing.Point(1223, 83);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 39);
            this.btnPrint.TabIndex = 26;
            this.btnPrint.ToopTip_Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.lblPrint_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.btnHelp.Btn_Text = "";
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.DisableImage = null;
            this.btnHelp.DownImage = null;
            this.btnHelp.ImageEnter = global::QuestionMain.Properties.Resources.Btnhelp1;
            this.btnHelp.ImageLeave = global::QuestionMain.Properties.Resources.Btnhelp;
            this.btnHelp.Location = new System.Drawing.Point(1280, 83);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(39, 39);
            this.btnHelp.TabIndex = 25;
            this.btnHelp.ToopTip_Text = "答题帮助";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.btnClose.Btn_Text = "";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.BPcloseOn;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.BPclose0;
            this.btnClose.Location = new System.Drawing.Point(1352, 83);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 39);
            this.btnClose.TabIndex = 24;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblQuesNum
            // 
            this.lblQuesNum.AutoSize = true;
            this.lblQuesNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lblQuesNum.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQuesNum.ForeColor = System.Drawing.Color.White;
            this.lblQuesNum.Location = new System.Drawing.Point(212, 85);
            this.lblQuesNum.Name = "lblQuesNum";
            this.lblQuesNum.Size = new System.Drawing.Size(52, 31);
            this.lblQuesNum.TabIndex = 10;
            this.lblQuesNum.Text = "4/5";
            this.lblQuesNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPoints
            // 
            this.lblPoints.AutoSize = true;
            this.lblPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lblPoints.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoints.ForeColor = System.Drawing.Color.White;
            this.lblPoints.Location = new System.Drawing.Point(295, 93);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new System.Drawing.Size(62, 21);
            this.lblPoints.TabIndex = 11;
            this.lblPoints.Text = "10/100";
            this.lblPoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWrongTimes
            // 
            this.lblWrongTimes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lblWrongTimes.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWrongTimes.ForeColor = System.Drawing.Color.White;
            this.lblWrongTimes.Location = new System.Drawing.Point(432, 91);
            this.lblWrongTimes.Name = "lblWrongTimes";
            this.lblWrongTimes.Size = new System.Drawing.Size(138, 27);
            this.lblWrongTimes.TabIndex = 21;
            this.lblWrongTimes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // quesPaperConCtrl
            // 
            this.quesPaperConCtrl.BackColor = System.Drawing.Color.White;
            this.quesPaperConCtrl.Location = new System.Drawing.Point(238, 165);
            this.quesPaperConCtrl.Name = "quesPaperConCtrl";
            this.quesPaperConCtrl.Ques = null;
            this.quesPaperConCtrl.Size = new System.Drawing.Size(1132, 587);
            this.quesPaperConCtrl.TabIndex = 20;
            // 
            // lblNextBtn
            // 
            this.lblNextBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblNextBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNextBtn.Image = QuestionMain.Properties.Resources.bbknext1灰度;
            this.lblNextBtn.Location = new System.Drawing.Point(864, 776);
            this.lblNextBtn.Name = "lblNextBtn";
            this.lblNextBtn.Size = new System.Drawing.Size(160, 44);
            this.lblNextBtn.TabIndex = 8;
            this.lblNextBtn.Click += new System.EventHandler(this.lblNextBtn_Click);
            // 
            // lblBeforeBtn
            // 
            this.lblBeforeBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblBeforeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBeforeBtn.Image = QuestionMain.Properties.Resources.bbkpre1灰度;
            this.lblBeforeBtn.Location = new System.Drawing.Point(639, 776);
            this.lblBeforeBtn.Name = "lblBeforeBtn";
            this.lblBeforeBtn.Size = new System.Drawing.Size(157, 44);
            this.lblBeforeBtn.TabIndex = 7;
            this.lblBeforeBtn.Click += new System.EventHandler(this.lblBeforeBtn_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::QuestionMain.Properties.Resources.bottomBG;
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Location = new System.Drawing.Point(200, 823);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 55);
            this.panel2.TabIndex = 29;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.Btn_Text = "";
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.DisableImage = null;
            this.btnSubmit.DownImage = global::QuestionMain.Properties.Resources.examSub2;
            this.btnSubmit.ImageEnter = global::QuestionMain.Properties.Resources.examSub1;
            this.btnSubmit.ImageLeave = global::QuestionMain.Properties.Resources.examSub0;
            this.btnSubmit.Location = new System.Drawing.Point(1034, 9);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(118, 36);
            this.btnSubmit.TabIndex = 27;
            this.btnSubmit.ToopTip_Text = "";
            this.btnSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = QuestionMain.Properties.Resources.pubBG1600;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1600, 900);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // QuesPaperInfo1600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.pictureBox1);
            this.Name = "QuesPaperInfo1600";
            this.Size = new System.Drawing.Size(1600, 900);
            this.Load += new System.EventHandler(this.QuesPaperInfo_Load);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pnlAll, 0);
            this.pnlAll.ResumeLayout(false);
            this.pnlAll.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
