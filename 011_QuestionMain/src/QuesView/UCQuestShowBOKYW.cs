/*
 * Shows one column of practice questions in a control. InitData fetches the question list for
 * ColumnsID, and the horizontal scroll list picks which question is shown. Each question's stem,
 * answer and explanation text is pulled on demand from PackageDal into the QuestionModel objects
 * held in item. For a question whose SubOwner is not "0", numbered labels are built in
 * panelMiddle, and clicking one loads that sub-question into WrapperSubContent. Before the learner
 * may judge a question, timer1 runs a countdown that keeps the two judging labels disabled;
 * clicking either one then opens panelJX with the explanation or answer in WrapperPaser, and the
 * field q tells every step whether to use the main question or the sub-question.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using QuestionMain.BaseForm;
using BaseView;
using QuestionMain.QuesModel;
using QuestionMain.QuesDAL;

namespace QuestionMain.QuesView
{
    public partial class UCQuestShowBOKYW : V_View
    {
        private string _columnsID;
        /// <summary>
        /// Column key passed to QuesDal, PackageDal and every SetContent call. It must be set
        /// before InitData runs, because InitData calls IndexOf on it and a null value throws
        /// NullReferenceException.
        /// </summary>
        public string ColumnsID
        {
            get { return _columnsID; }
            set { _columnsID = value; }
        }

        /// <summary>
        /// Question currently shown. The loaders write fetched Content, Result and Parser back into
        /// this same object taken from item, so loadData(int) can skip the fetch when the question
        /// is shown again.
        /// </summary>
        private QuestionModel indexExam;
        /// <summary>
        /// Sub-question last loaded by loadSubData; the answer and explanation handlers read it
        /// whenever q is 1.
        /// </summary>
        private QuestionModel subIndexExam;
        /// <summary>
        /// Questions returned by QuesDal for the column; index points into this list.
        /// </summary>
        private System.Collections.ArrayList item;
        /// <summary>
        /// SubItems of the current question; Subindex points into this list.
        /// </summary>
        private System.Collections.ArrayList SubItem;
        private int index;
        /// <summary>
        /// Whole seconds since Load, recomputed on every timerShow tick.
        /// </summary>
        private int doTimer;
        private DateTime startTime;
        /// <summary>
        /// -1 means no sub-question label has been clicked yet; it is reset to -1 each time a
        /// question with sub-items is loaded.
        /// </summary>
        private int Subindex = -1;// 子题型index
        /// <summary>
        /// Tab label (lblJQ, lblJie or lblDA) last drawn as pressed, so the next tab click can
        /// restore its normal image.
        /// </summary>
        private Label lbltem;
        /// <summary>
        /// Filled by QuesDal.getExamListByID through its ref argument; an empty or blank value
        /// hides lblSkill.
        /// </summary>
        String skillInfo = "";
        /// <summary>
        /// Countdown value for timer1, put back to 9 each time panelVisable(0) starts the judging
        /// phase.
        /// </summary>
        int readtime = 9;
        /// <summary>
        /// 0 while a question without sub-items is shown and 1 for one with sub-items. The loaders
        /// and lblSub_Click set it; panelVisable and the answer handlers read it.
        /// </summary>
        int q;
        public UCQuestShowBOKYW()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
            // Start with empty objects so these fields are not null before InitData fills them.
            indexExam = new QuestionModel();
            subIndexExam = new QuestionModel();
            item = new ArrayList();
            SubItem = new ArrayList();
            doTimer = 0;
        }

        public void InitData()
        {
            WrapperContent.Assistant.SetUserBackColor(Color.FromArgb(245, 239, 125));
            WrapperPaser.Assistant.SetUserBackColor(Color.FromArgb(234, 232, 233));
            WrapperSubContent.Assistant.SetUserBackColor(Color.FromArgb(234, 232, 233));
            //加载数据
            if (_columnsID.IndexOf(QuestionUtil.CHIANESE) >= 0)
            {
                lblSkill.Visible = false;
            }
            // Fetches the question list and fills skillInfo. On an empty list the method returns
            // before any question is selected, so the viewers stay blank.
            item = QuesDal.getExamListByID(_columnsID, "3", ref skillInfo);

            if (item.Count == 0)
                return;

            if (skillInfo.Trim().Equals(""))
            {
                lblSkill.Visible = false;
            }
            else
            {
                lblSkill.Visible = true;
            }

            // Always opens at the first question. loadData() fetches its text from PackageDal on
            // every call, unlike loadData(int).
            index = 0;
            indexExam = (QuestionModel)item[0];
            if (indexExam == null)
                return;
            loadData();

        }
        #region  面板
        /// <summary>
        /// 显示提示文本
        /// </summary>
        private void VisableTS()
        {
            this.lblTS.Visible = true;
            this.lblTS.Text = "请认真思考以上试题，在下面作出你的判断：";
        }
        /// <summary>
        /// 无子集的
        /// </summary>
        /// <param name="k">0 会不会做加载button 1结果与解析的加载结果</param>
        private void panelVisable(int k)
        {
            // k 0 resets the judging phase with both judging labels disabled and restarts the
            // countdown; k 1 shows the answer panel. q chooses between two layouts: with no
            // sub-items, panelJX and panel2 move up into the space left by the hidden panelMiddle
            // and WrapperSubContent; with sub-items, they sit below WrapperSubContent. Any other
            // value of q or k changes nothing.
            if (q == 0)
            {
                this.lblTS.Location = new Point(488, 88);

                this.WrapperPaser.Size = new Size(428, 285);
                this.panelJX.Location = new Point(465, 190);
                this.panelJX.Size = new Size(434, 357);
                this.panel2.Location = new Point(466, 103);
                this.panelMiddle.Visible = false;
                this.WrapperSubContent.Visible = false;
                switch (k)
                {
                    case 0:
                        this.panelJX.Visible = false;
                        VisableTS();
                        this.panel2.Visible = true;
                        this.lblNo.Enabled = false;
                        this.lblNo.Image = Properties.Resources.不会做灰度;
                        this.lblYes.Enabled = false;
                        this.lblYes.Image = Properties.Resources.会做灰度;
                        // Stopping before the restart lets a repeated call begin a fresh
                        // countdown. readtime goes back to 9 and, at 1000 ms per tick, the labels
                        // are enabled on the tenth tick, about ten seconds later.
                        this.timer1.Stop();
                        readtime = 9;
                        this.timer1.Start();
                        break;
                    case 1:
                        this.lblTS.Visible = false;
                        this.panelJX.Visible = true;
                        this.panel2.Visible = true;
                        this.lblYes.Image = Properties.Resources.会做灰度;
                        this.lblNo.Image = Properties.Resources.不会做灰度;
                        this.lblNo.Enabled = false;
                        this.lblYes.Enabled = false;
                        break;
                }
            }
            else if (q == 1)
            {
                this.lblTS.Location = new Point(463, 307);
                this.panelMiddle.Location = new System.Drawing.Point(460, 65);
                this.WrapperPaser.Size = new Size(428, 190);
                this.panelJX.Location = new System.Drawing.Point(465, 302);
                this.panelJX.Size = new System.Drawing.Size(434, 262);
                this.panel2.Location = new Point(466, 330);
                switch (k)
                {
                    case 0:
                        this.panelMiddle.Visible = true;
                        this.panel2.Visible = true;
                        this.panelJX.Visible = false;
                        this.WrapperSubContent.Visible = true;
                        VisableTS();
                        this.lblNo.Enabled = false;
                        this.lblNo.Image = Properties.Resources.不会做灰度;
                        this.lblYes.Enabled = false;
                        this.lblYes.Image = Properties.Resources.会做灰度;

                        
                        this.timer1.Stop();
                        readtime = 9;
                        this.timer1.Start();
                        break;
                    case 1:
                        this.panelMiddle.Visible = true;
                        this.lblTS.Visible = false;
                        this.panelJX.Visible = true;
                        this.lblYes.Image = Properties.Resources.会做灰度;
                        this.lblNo.Image = Properties.Resources.不会做灰度;
                        this.lblNo.Enabled = false;
                        this.lblYes.Enabled = false;
                        break;
                }
            }
        }
        #endregion
        #region data load
        private void loadData()
        {
            // Tells the scroll list how many questions exist. loadData(int) does not do this.
            scrollListCtrl.setItemCount(item.Count);
            // Re-fetches the text every time. A null result leaves empty text, so the viewers show
            // nothing rather than the previous question.
            QuestionModel tempModel = PackageDal.GetQuestion(indexExam.Id, _columnsID);
            if (tempModel == null)
            {
                indexExam.Content = "";
                indexExam.Result = "";
                indexExam.Parser = "";
            }
            else
            {
                indexExam.Content = tempModel.Content;
                // How Result is stored depends on ShowType. With "2" and a subtype whose
                // QuesTypes.GetResult value is 1, 2 or 3, it is passed through GetRichTextBoxText.
                // With "3", Result holds a path and the trimmed file content replaces it.
                // Otherwise it is copied unchanged.
                if (indexExam.ShowType.Equals("2"))
                {
                    if (QuesTypes.GetResult(indexExam.Subtype) == 1
                        || QuesTypes.GetResult(indexExam.Subtype) == 2
                        || QuesTypes.GetResult(indexExam.Subtype) == 3)
                        indexExam.Result = QuestionUtil.GetRichTextBoxText(tempModel.Result);
                    else
                        indexExam.Result = tempModel.Result;
                }
                else if (indexExam.ShowType.Equals("3"))
                    indexExam.Result = QuestionUtil.GetFilecontentByPath(tempModel.Result).Trim();//被包含答案文件内容
                else
                    indexExam.Result = tempModel.Result;
                indexExam.Parser = tempModel.Parser;
            }
            //加载题干
            this.WrapperContent.SetContent(indexExam.Content, indexExam.Id, _columnsID);
            // A SubOwner of "0" shows the question alone and starts the judging phase at once. Any
            // other value hides the judging and answer panels until a sub-question is picked.
            if (indexExam.SubOwner.Equals("0"))//非多题
            {
                q = 0;
                panelVisable(0);
            }
            else
            {//小题
                q = 1;
                this.WrapperSubContent.Visible = false;
                this.panelJX.Visible = false;
                this.panel2.Visible = false;
                this.panelMiddle.Visible = true;
                SubItem = indexExam.SubItems;
                Subindex = -1;
                // Clearing also removes the designer's label10. Afterwards panelMiddle holds only
                // the labels built here, which lblSub_Click relies on when it casts every child to
                // Label.
                panelMiddle.Controls.Clear();
                for (int i = 0; i < indexExam.SubItems.Count; i++)
                {
                    Label lbl = new Label();
                    lbl.Name = "lblSub" + i;
                    lbl.BackColor = Color.Transparent;
                    lbl.Image = Properties.Resources.小题按钮正常;
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    lbl.Size = new Size(30, 27);
                    lbl.AutoSize = false;
                    lbl.Cursor = Cursors.Hand;
                    // This later Size replaces the one set a few lines above.
                    lbl.Size = new System.Drawing.Size(35, 20);
                    // Tag carries the zero-based position that lblSub_Click copies into Subindex,
                    // while Text is one-based: the third sub-question has Tag 2 and Text "3".
                    lbl.Tag = i;
                    lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lbl.BorderStyle = BorderStyle.FixedSingle;
                    lbl.Text = Convert.ToString(i + 1);
                    lbl.Click += new EventHandler(lblSub_Click);
                    panelMiddle.Controls.Add(lbl);
                }
            }
        }
        /// <summary>
        /// Starts the elapsed-time clock; timerShow_Tick measures from startTime.
        /// </summary>
        private void FormQuestShowUD_Load(object sender, EventArgs e)
        {
            panelMiddle.BackColor = Color.FromArgb(184, 221, 238);
            startTime = DateTime.Now;
            timerShow.Enabled = true;
        }

        private void loadData(int questNo)
        {
            // Ignores a repeat of the current question and any number past the end of item.
            if (questNo == index || questNo >= item.Count)
            {
                return;
            }

            index = questNo;
            indexExam = (QuestionModel)item[index];
            if (indexExam == null)
                return;

            // Fetches only when Content is empty, so text filled in on an earlier visit is reused
            // without another PackageDal call.
            if (indexExam.Content == null || indexExam.Content.Equals(""))
            {
                QuestionModel tempModel = PackageDal.GetQuestion(indexExam.Id, _columnsID);
                if (tempModel == null)
                {
                    indexExam.Content = "";
                    indexExam.Result = "";
                    indexExam.Parser = "";
                }
                else
                {
                    indexExam.Content = tempModel.Content;
                    if (indexExam.ShowType.Equals("2"))
                    {
                        if (QuesTypes.GetResult(indexExam.Subtype) == 1
                            || QuesTypes.GetResult(indexExam.Subtype) == 2
                            || QuesTypes.GetResult(indexExam.Subtype) == 3)
                            indexExam.Result = QuestionUtil.GetRichTextBoxText(tempModel.Result);
                        else
                            indexExam.Result = tempModel.Result;
                    }
                    else if (indexExam.ShowType.Equals("3"))
                        indexExam.Result = QuestionUtil.GetFilecontentByPath(tempModel.Result).Trim();//被包含答案文件内容
                    else
                        indexExam.Result = tempModel.Result;
                    indexExam.Parser = tempModel.Parser;
                }
            }
            //加载题干
            this.WrapperContent.SetContent(indexExam.Content, indexExam.Id, _columnsID);
            // Clears the previous question's answer or explanation from the answer viewer.
            this.WrapperPaser.SetContent("", "", "");
            if (indexExam.SubOwner.Equals("0"))
            {
                q = 0;
                panelVisable(0);
            }
            else
            {
                q = 1;
                this.WrapperSubContent.Visible = false;
                this.panelJX.Visible = false;
                this.panel2.Visible = false;
                this.panelMiddle.Visible = true;
                SubItem = indexExam.SubItems;
                Subindex = -1;
                panelMiddle.Controls.Clear();
                // Unlike the labels built in loadData(), these get no image until lblSub_Click
                // assigns one.
                for (int i = 0; i < indexExam.SubItems.Count; i++)
                {
                    Label lbl = new Label();
                    lbl.Name = "lblSub" + i;
                    lbl.AutoSize = false;
                    lbl.Cursor = Cursors.Hand;
                    lbl.Size = new System.Drawing.Size(35, 20);
                    lbl.Tag = i;
                    lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lbl.BorderStyle = BorderStyle.FixedSingle;
                    lbl.Text = Convert.ToString(i + 1);
                    lbl.Click += new EventHandler(lblSub_Click);
                    panelMiddle.Controls.Add(lbl);
                }
            }
        }

        private void loadSubData()
        {
            // Subindex must already hold a valid position in SubItem; lblSub_Click sets it from
            // the clicked label's Tag before calling here.
            subIndexExam = (QuestionModel)SubItem[Subindex];
            // Same fetch-once rule and Result handling as loadData(int), applied to the
            // sub-question.
            if (subIndexExam.Content == null || subIndexExam.Content.Equals(""))
            {
                QuestionModel tempModel = PackageDal.GetQuestion(subIndexExam.Id, _columnsID);
                if (tempModel == null)
                {
                    subIndexExam.Content = "";
                    subIndexExam.Result = "";
                    subIndexExam.Parser = "";
                }
                else
                {
                    subIndexExam.Content = tempModel.Content;
                    if (subIndexExam.ShowType.Equals("2"))
                    {
                        if (QuesTypes.GetResult(subIndexExam.Subtype) == 1
                            || QuesTypes.GetResult(subIndexExam.Subtype) == 2
                            || QuesTypes.GetResult(subIndexExam.Subtype) == 3)
                            subIndexExam.Result = QuestionUtil.GetRichTextBoxText(tempModel.Result);
                        else
                            subIndexExam.Result = tempModel.Result;
                    }
                    else if (subIndexExam.ShowType.Equals("3"))
                        subIndexExam.Result = QuestionUtil.GetFilecontentByPath(tempModel.Result).Trim();//被包含答案文件内容
                    else
                        subIndexExam.Result = tempModel.Result;
                    subIndexExam.Parser = tempModel.Parser;
                }
            }
            //加载题干
            this.WrapperSubContent.SetContent(subIndexExam.Content, subIndexExam.Id, _columnsID);
            // Clears any earlier answer so the new sub-question starts without one.
            this.WrapperPaser.SetContent("", ""
                                         , "");
        }
        #endregion

        #region control click
        private void lblSub_Click(object sender, EventArgs e)
        {
            // Does nothing while a question without sub-items is current.
            if (indexExam.SubOwner.Equals("0"))
                return;
            Label myLabel = (Label)sender;
            int tag = (int)myLabel.Tag;
            Subindex = tag;
            // Resets every sub-question label to the normal image before marking the clicked one
            // as selected.
            foreach (object o in panelMiddle.Controls)
            {
                Control c = (Control)o;
                Label lbl = (Label)c;
                lbl.Image = Properties.Resources.小题按钮正常;
            }
            myLabel.Image = Properties.Resources.小题按钮选中;
            loadSubData();

            // Restarts the judging phase for the chosen sub-question, including a fresh countdown
            // from 9.
            q = 1;
            panelVisable(0);

        }
        private void scrollListCtrl_OnClick(Object sender, EventArgs e)
        {
            // An unchanged choice returns early. loadData(int) repeats the same check and also
            // rejects numbers beyond the list.
            int questNo = scrollListCtrl.selectedIndex;
            if (questNo == this.index)
            {
                return;
            }

            loadData(questNo);
        }

        private void lblSkill_MouseEnter(object sender, EventArgs e)
        {
            lblSkill.Image = QuestionMain.Properties.Resources.Redo0;
        }

        private void lblSkill_MouseLeave(object sender, EventArgs e)
        {
            lblSkill.Image = QuestionMain.Properties.Resources.Redo1;
        }

        private void lblClose_MouseEnter(object sender, EventArgs e)
        {
            lblClose.Image = QuestionMain.Properties.Resources.ExamConfirm;
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
            lblClose.Image = null;
        }

        /// <summary>
        /// Pops up skillInfo, the text fetched together with the question list, not the
        /// per-question Skill.
        /// </summary>
        private void lblSkill_Click(object sender, EventArgs e)
        {
            FormShowSkill frmSkill = new FormShowSkill();
            frmSkill.Visible = false;
            frmSkill.ShowInfo = skillInfo;
            frmSkill.StartPosition = FormStartPosition.CenterScreen;
            FormUtil.ShowPopup(frmSkill);
            frmSkill.Visible = true;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.CloseMe();
        }
        #endregion
        #region 解析
        /// <summary>
        /// Redisplays the main question's stem, or blanks it when none is loaded, and empties the
        /// answer viewer.
        /// </summary>
        private void lblContent_Click(object sender, EventArgs e)
        {
            if (indexExam == null)
            {
                WrapperContent.SetContent("", "", "");
            }
            else
            {
                WrapperContent.SetContent(indexExam.Content, indexExam.Id, _columnsID);

            }
            WrapperPaser.SetContent("", "", "");
        }

        private void timerShow_Tick(object sender, EventArgs e)
        {
            // Computed from startTime instead of being counted per tick, so delayed ticks do not
            // add up as error. The cast truncates: 90.7 seconds gives 90.
            TimeSpan ts = DateTime.Now.Subtract(startTime);
            doTimer = (int)ts.TotalSeconds;
            lblTimer.Text = QuestionUtil.getTimeStr(doTimer);
        }

        /// <summary>
        /// Handler for lblNo. It shows the explanation (Parser) first. Each tab label is shown only
        /// when the current question or sub-question has that part. lblJie is then selected when
        /// Parser is non-empty; otherwise the answer tab is selected.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            bool isValid = false;
            panelVisable(1);
            QuestionModel tempModel = null;
            
            if (q == 1)
            {
                WrapperPaser.SetContent(this.subIndexExam.Parser, indexExam.Id, _columnsID);
                tempModel = subIndexExam;
            }
            else
            {
                WrapperPaser.SetContent(this.indexExam.Parser, indexExam.Id, _columnsID);
                tempModel = indexExam;
            }

            if (tempModel.Parser == null || tempModel.Parser == "")
            {
                this.lblJie.Visible = false;
            }
            else
            {
                this.lblJie.Visible = true;
                isValid = true;
            }

            if (tempModel.Result != null && tempModel.Result != "")
            {
                this.lblDA.Visible = true;
            }
            else
            {
                this.lblDA.Visible = false;
            }

            // Skill is trimmed first, so a value of only whitespace also hides lblJQ.
            if (tempModel.Skill == null || tempModel.Skill.Trim() == "")
            {
                this.lblJQ.Visible = false;
            }
            else
            {
                this.lblJQ.Visible = true;
            }
            // Selecting a tab repaints WrapperPaser again, either with the same explanation or
            // with the answer.
            if (isValid)
            {
                lblJie_Click(lblJie, e);
            }
            else
            {
                label8_Click(lblDA, e);
            }
        }

        /// <summary>
        /// Handler for lblYes. It mirrors label5_Click but shows the answer (Result) first. It
        /// selects lblDA when Result is non-empty and falls back to the explanation tab otherwise.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            bool isValid = false;
            panelVisable(1);
            QuestionModel tempModel = null;
            
            if (q == 1)
            {
                WrapperPaser.SetContent(this.subIndexExam.Result, indexExam.Id, _columnsID);
                tempModel = subIndexExam;
            }
            else
            {
                WrapperPaser.SetContent(this.indexExam.Result, indexExam.Id, _columnsID);
                tempModel = indexExam;
            }

            if (tempModel.Parser == null || tempModel.Parser == "")
            {
                this.lblJie.Visible = false;
            }
            else
            {
                this.lblJie.Visible = true;
            }

            if (tempModel.Result != null && tempModel.Result != "")
            {
                this.lblDA.Visible = true;
                isValid = true;
            }
            else
            {
                this.lblDA.Visible = false;
            }

            if (tempModel.Skill == null || tempModel.Skill.Trim() == "")
            {
                this.lblJQ.Visible = false;
            }
            else
            {
                this.lblJQ.Visible = true;
            }
            if (!isValid)
            {
                lblJie_Click(lblJie, e);
            }
            else
            {
                label8_Click(lblDA, e);
            }
        }

        /// <summary>
        /// Handler for lblJQ. It marks that label as the pressed tab and shows skillInfo in a
        /// popup; WrapperPaser is left unchanged.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            if (lbltem != null)
            {
                lbltem.Image = Properties.Resources.按钮正常;
            }
            lbltem = sender as Label;
            lbltem.Image = Properties.Resources.按钮按下;
            FormShowSkill frmSkill = new FormShowSkill();
            frmSkill.Visible = false;
            frmSkill.ShowInfo = skillInfo;
            frmSkill.StartPosition = FormStartPosition.CenterScreen;
            FormUtil.ShowPopup(frmSkill);
            frmSkill.Visible = true;
        }

        /// <summary>
        /// Handler for lblDA, also called by the judging handlers. It marks the tab as pressed and
        /// shows the Result of the sub-question when q is 1, otherwise of the main question. The
        /// main question's Id is passed in both cases.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            if (lbltem != null)
            {
                lbltem.Image = Properties.Resources.按钮正常;
            }
            lbltem = sender as Label;
            lbltem.Image = Properties.Resources.按钮按下;
            if (q == 1)
            {
                WrapperPaser.SetContent(this.subIndexExam.Result, indexExam.Id, _columnsID);
            }
            else
            {
                WrapperPaser.SetContent(this.indexExam.Result, indexExam.Id, _columnsID);
            }
        }

        /// <summary>
        /// While readtime is positive, each tick shows the number, keeps both judging labels
        /// disabled with their disabled images, then counts down. Starting from 9, the number reads
        /// 9 down to 1 over nine ticks. The tenth tick, with readtime at 0, enables the labels,
        /// swaps in their normal images, hides the number and stops the timer. panelJX is hidden on
        /// every tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            panelJX.Visible = false;
            if (readtime <= 0)
            {
                this.lblNo.Image = Properties.Resources.不会做正常;
                this.lblNo.Enabled = true;
                this.lblYes.Image = Properties.Resources.会做正常;
                this.lblYes.Enabled = true;
                this.timer1.Stop();
                lblNum.Visible = false;
            }
            else
            {
                this.lblNum.Visible = true;
                this.lblNum.Text = readtime.ToString();
                if (this.lblNo.Enabled == true)
                {
                    this.lblNo.Enabled = false;
                }
                this.lblNo.Image = Properties.Resources.不会做灰度;
                if (this.lblYes.Enabled == true)
                {
                    this.lblYes.Enabled = false;
                }
                this.lblYes.Image = Properties.Resources.会做灰度;
                readtime--;
            }

        }

        /// <summary>
        /// Reloads the current question through the overload that always re-fetches.
        /// </summary>
        private void label9_Click(object sender, EventArgs e)
        {
            loadData();
        }

        /// <summary>
        /// Hover images for the judging labels; leaving always restores the normal enabled image.
        /// </summary>
        private void lblNo_MouseEnter(object sender, EventArgs e)
        {
            this.lblNo.Image = Properties.Resources.不会做选中;
        }

        private void lblNo_MouseLeave(object sender, EventArgs e)
        {
            this.lblNo.Image = Properties.Resources.不会做正常;
        }

        private void lblYes_MouseEnter(object sender, EventArgs e)
        {
            this.lblYes.Image = Properties.Resources.会做选中;
        }

        private void lblYes_MouseLeave(object sender, EventArgs e)
        {
            this.lblYes.Image = Properties.Resources.会做正常;
        }

        private void lblJQ_MouseEnter(object sender, EventArgs e)
        {

        }

        private void lblJQ_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handler for lblJie, also called by label5_Click and label6_Click. It marks the tab as
        /// pressed and shows the Parser of the sub-question when q is 1, otherwise of the main
        /// question.
        /// </summary>
        private void lblJie_Click(object sender, EventArgs e)
        {
            if (lbltem != null)
            {
                lbltem.Image = Properties.Resources.按钮正常;
            }
            lbltem = sender as Label;
            lbltem.Image = Properties.Resources.按钮按下;
            if (q == 1)
            {
                WrapperPaser.SetContent(this.subIndexExam.Parser, indexExam.Id, _columnsID);
            }
            else
            {
                WrapperPaser.SetContent(this.indexExam.Parser, indexExam.Id, _columnsID);

            }
        }

        #endregion

        /// <summary>
        /// Empties all three viewers and stops both timers, so neither tick handler keeps updating
        /// the labels.
        /// </summary>
        public void ReleaseRes()
        {
            WrapperContent.SetContent("", "", "");
            WrapperPaser.SetContent("", "", "");
            WrapperSubContent.SetContent("", "", "");
            this.timer1.Stop();
            timerShow.Stop();
        }

    }
}
