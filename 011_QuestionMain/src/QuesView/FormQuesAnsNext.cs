/*
 * Shows a list of question models one at a time on a screen form, with previous and next
 * navigation, a toggle that adds or removes the current question from the collected set, an
 * error-report window and a close button. Callers set ColumnID, Items and Examid and then call
 * InitQuestInfo. That method fills the empty content, answer and parser text of every item and its
 * sub-items through PackageDal, then calls loadInfo, which shows the first question. ShowQuestion
 * keeps the counter, the collect image and the navigation buttons in step with index, and every
 * handler that changes index or the collect flag depends on it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BaseView;
using QuestionMain.QuesModel;
using QuestionMain.QuesDAL;
using System.Drawing.Drawing2D;
using ToolLib.Bug;

namespace QuestionMain.QuesView
{
    public class FormQuesAnsNext : BaseView.V_Screen
    {
        /// <summary>
        /// Column identifier copied onto every item and sub-item in InitQuestInfo and passed to
        /// PackageDal for each fetch.
        /// </summary>
        private string _columnID;
        public string ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        private IContainer components;

        /// <summary>
        /// Question currently on screen; the collect and error-report handlers act on it, and it is
        /// only assigned from _items once ShowQuestion runs.
        /// </summary>
        QuestionModel indexExmodel;
        /// <summary>
        /// Zero-based position in _items; the click handlers keep it within 0 to Count-1, because
        /// ShowQuestion indexes _items with it directly.
        /// </summary>
        int index;
        /// <summary>
        /// Elements are cast to QuestionModel in InitQuestInfo and ShowQuestion, so any other
        /// element type throws InvalidCastException; an empty list makes ShowQuestion throw when it
        /// reads element 0.
        /// </summary>
        private ArrayList _items ;
        public ArrayList Items
        {
            get { return _items; }
            set { _items = value; ; }
        }
        /// <summary>
        /// Exam identifier handed to ucLessQuesTab.RefreshForm when the form closes.
        /// </summary>
        private string _examid;
        public string Examid
        {
            get { return _examid; }
            set { _examid = value; }
        }
        private Label IndexAndCount;
        private Label lblNextBtn;
        private Label lblBeforeBtn;
        private Label lblCollectBtn;
        /// <summary>
        /// Mirrors IsSelect of the shown question; ShowQuestion loads it and lblCollectBtn_Click
        /// flips it.
        /// </summary>
        private bool checkFlag;
        private QuesShow quesShow1;
        private PictureBox pictureBox1;
        private UtilControl.Other.ImageButton btnClose;
        private UtilControl.Other.ImageButton btnFindWrong;
        private ToolTip toolTip1;

        public FormQuesAnsNext()
        {
            InitializeComponent();
            checkFlag = false;
            // Runs after InitializeComponent because it moves and resizes the controls created
            // there.
            esize1600();
        }

        /// <summary>
        /// In Size1600 mode the form becomes 1600x900 and x centres a 1200-wide area: (1600-1200)/2
        /// = 200, so the counter sits at 205, the close button at 1600-200-45 = 1355, and the
        /// previous and next buttons at 640 and 870; other modes keep the designer layout.
        /// </summary>
        private void esize1600()
        {
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.Width = 1600;
                this.Height = 900;
                this.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG1600;
                this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.dtbg1600;

                int x = (this.Width - 1200) / 2;

                this.IndexAndCount.Location = new System.Drawing.Point(x + 5, 88);
                this.lblCollectBtn.Location = new System.Drawing.Point(x + 25, 775);
                this.btnFindWrong.Location = new System.Drawing.Point(x + 105, 775);
                this.lblBeforeBtn.Location = new System.Drawing.Point(this.Width / 2 - 160, 775);
                this.lblNextBtn.Location = new System.Drawing.Point(this.Width / 2 + 70, 775);
                this.btnClose.Location = new System.Drawing.Point(this.Width - x - 45, 82);
                this.quesShow1.Location = new System.Drawing.Point(x + 36, 160);
                this.quesShow1.Size = new System.Drawing.Size(1135, 600);
                return;
            }
        }


        /// <summary>
        /// Only items whose Content is null or empty are fetched; ShowType "3" uses GetQuestionHtml
        /// and every other type uses GetQuestion, both keyed by item Id and _columnID.
        /// </summary>
        public void InitQuestInfo()
        {
            for (int i = 0; i < _items.Count; i++)
            {
                QuestionModel exmodel = (QuestionModel)_items[i];
                exmodel.ColumnID = _columnID;
                if (exmodel.Content == null || exmodel.Content.Equals(""))
                {
                    QuestionModel queryModel = null;
                    if (exmodel.ShowType == "3")
                    {
                        queryModel = PackageDal.GetQuestionHtml(exmodel.Id,this._columnID);
                    }
                    else
                    {
                        queryModel = PackageDal.GetQuestion(exmodel.Id, this._columnID);
                    }
                    if (queryModel == null)
                    {
                        // With no record found, the three texts are set to empty, so a later call
                        // to InitQuestInfo would query this item again.
                        exmodel.Content = "";
                        exmodel.Result = "";
                        exmodel.Parser = "";
                    }
                    else
                    {
                        exmodel.Content = queryModel.Content;
                        if (exmodel.ShowType.Equals("2"))
                        {
                            // For ShowType "2", subtypes whose GetResult category is 1, 2 or 3
                            // have their answer converted with GetRichTextBoxText and trimmed;
                            // other categories keep the raw stored answer.
                            if (QuesTypes.GetResult(exmodel.Subtype) == 1 || QuesTypes.GetResult(exmodel.Subtype) == 2 || QuesTypes.GetResult(exmodel.Subtype) == 3)
                            {
                                exmodel.Result = QuestionUtil.GetRichTextBoxText( queryModel.Result).Trim();
                            }
                            else
                            {
                                exmodel.Result = queryModel.Result;
                            }
                        }
                        else
                        {
                            if (exmodel.ShowType.Equals("3"))
                            {
                                // For ShowType "3", Result and Parser hold paths whose file
                                // contents are read and trimmed; Parser is written back into
                                // queryModel so that the shared assignment below picks up the file
                                // text.
                                exmodel.Result = QuestionUtil.GetFilecontentByPath(queryModel.Result).Trim();
                                queryModel.Parser = QuestionUtil.GetFilecontentByPath(queryModel.Parser).Trim();
                            }
                            else
                            {
                                exmodel.Result = queryModel.Result;
                            }
                        }
                        exmodel.Parser = queryModel.Parser;
                    }
                }

                // Sub-items are checked even when the parent already had content, using the same
                // fetch and conversion rules; only one level of SubItems is walked.
                if (exmodel.SubOwner.Equals("1"))
                {
                    for (int n = 0; n < exmodel.SubItems.Count; n++)
                    {
                        QuestionModel subExm = (QuestionModel)exmodel.SubItems[n];
                        subExm.ColumnID = _columnID;
                        if (subExm.Content == null || subExm.Content.Equals(""))
                        {
                            QuestionModel subQuery = null;
                            if (subExm.ShowType == "3")
                            {
                                subQuery = PackageDal.GetQuestionHtml(subExm.Id,this._columnID);
                            }
                            else
                            {
                                subQuery = PackageDal.GetQuestion(subExm.Id,this._columnID);
                            }
                            if (subQuery == null)
                            {
                                subExm.Content = "";
                                subExm.Result = "";
                                subExm.Parser = "";
                            }
                            else
                            {
                                subExm.Content = subQuery.Content;
                                if (subExm.ShowType.Equals("2"))
                                {
                                    if (QuesTypes.GetResult(subExm.Subtype) == 1 || QuesTypes.GetResult(subExm.Subtype) == 2 || QuesTypes.GetResult(subExm.Subtype) == 3)
                                    {
                                        subExm.Result = QuestionUtil.GetRichTextBoxText( subQuery.Result).Trim();
                                    }
                                    else
                                    {
                                        subExm.Result = subQuery.Result;
                                    }
                                }
                                else
                                {
                                    if (subExm.ShowType.Equals("3"))
                                    {
                                        subExm.Result = QuestionUtil.GetFilecontentByPath(subQuery.Result).Trim();
                                        subQuery.Parser = QuestionUtil.GetFilecontentByPath(subQuery.Parser).Trim();
                                    }
                                    else
                                    {
                                        subExm.Result = subQuery.Result;
                                    }
                                }
                                subExm.Parser = subQuery.Parser;
                            }
                        }
                    }
                }
            }
            // Shows the first question once every item has been filled.
            this.loadInfo();
        }
        private void FormQuesAnsNext_Load(object sender, EventArgs e)
        {
            // Only for a logged-in user: places the entry point 30 px from the right edge at y 140
            // and shows the network tools.
            if (F_Context.IsLogin)
            {
                this.SetEntryPositon(new Point(this.Width - 30, 140));
                this.ShowNetTools();
            }
        }

        public void loadInfo()
        {
            indexExmodel = new QuestionModel();
            // Resets to the first question, so calling InitQuestInfo again always restarts the
            // navigation.
            index = 0;
            ShowQuestion();// 显示试题
        }

        private void ShowIndex()
        {// 显示索引
            // The counter is one-based: index 2 in a list of 5 items shows "3/5".
            this.IndexAndCount.Text = Convert.ToString(this.index + 1) + "/" + Convert.ToString(this._items.Count);
        }
        /// <summary>
        /// 显示试题
        /// </summary>
        private void ShowQuestion()
        {
            ShowIndex();
            indexExmodel = (QuestionModel)_items[index];
            // Removes the previous question's child controls before the new model is assigned.
            this.quesShow1.Controls.Clear();
            this.quesShow1.IsShowRealPoint = true;
            this.quesShow1.IsShowWrongCheck = true;
            this.quesShow1.Exam = indexExmodel;
            // Restores the collect state stored on the model, so revisiting a question shows the
            // image that matches its last toggle.
            checkFlag = quesShow1.Exam.IsSelect;
            if (checkFlag == true)
                lblCollectBtn.Image = global::QuestionMain.Properties.Resources.ExamColSelect;
            else
                lblCollectBtn.Image = global::QuestionMain.Properties.Resources.collect;

            // Grays out and disables the button at either end; with a single item both buttons are
            // disabled.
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
            if (index == _items.Count - 1)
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
        /// 上一题
        /// </summary>
        private void lblBeforeBtn_Click(object sender, EventArgs e)
        {
            // Guards the first position in case the click arrives while the button is still
            // enabled.
            if (index == 0)
            {
                MessageBoxForm.Show("已经是第一题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            index--;
            ShowQuestion();
        }

        /// <summary>
        /// 下一题
        /// </summary>
        private void lblNextBtn_Click(object sender, EventArgs e)
        {
            // Same guard for the last position; without it index would move past the end and
            // ShowQuestion would throw.
            if (index == _items.Count - 1)
            {
                MessageBoxForm.Show("已经是最后一题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            index++;
            ShowQuestion();
        }
        private void lblCollectBtn_Click(object sender, EventArgs e)
        {

            // Toggling off deletes the question from the selected set through QuesDal, toggling on
            // inserts it; both calls use the shown question's Id and ColumnID.
            if (checkFlag == true)
            {

                checkFlag = false;
                lblCollectBtn.Image = global::QuestionMain.Properties.Resources.collect;
                QuesDal.DeleteFromSelectedQuest(indexExmodel.Id, indexExmodel.ColumnID);
            }
            else
            {
                checkFlag = true;
                lblCollectBtn.Image = global::QuestionMain.Properties.Resources.ExamColSelect;
                QuesDal.InsertIntoSelectedQuest(indexExmodel.Id, indexExmodel.ColumnID);
            }
            // Writes the new flag onto the model and onto quesShow1.Exam, which ShowQuestion set
            // to the same question, so ShowQuestion reads it back on the next visit.
            indexExmodel.IsSelect = checkFlag;
            quesShow1.Exam.IsSelect = checkFlag;
        }

        private void btnFindWrong_Click(object sender, EventArgs e)
        {
            // Opens the error-report form without blocking, keyed by the shown question's Id and
            // ColumnID with report type "4".
            FormBug bug = new FormBug();
            bug.Bugname = this.indexExmodel.Id;
            bug.CatalogID = indexExmodel.ColumnID;
            bug.StartPosition = FormStartPosition.CenterScreen;
            bug.Bugtype = "4";
            bug.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // When the lesson question tab exists, it is refreshed with _examid before this screen
            // closes.
            if (ComForms.ucLessQuesTab != null)
            {
                ComForms.ucLessQuesTab.RefreshForm(this._examid);
            }
            this.CloseMe();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, including the tooltip registered with it, only on
            // an explicit Dispose and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.IndexAndCount = new global::System.Windows.Forms.Label();
            this.lblNextBtn = new global::System.Windows.Forms.Label();
            this.lblBeforeBtn = new global::System.Windows.Forms.Label();
            this.lblCollectBtn = new global::System.Windows.Forms.Label();
            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.btnFindWrong = new UtilControl.Other.ImageButton();
            this.quesShow1 = new global::QuestionMain.QuesView.QuesShow();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            // IndexAndCount
            //
            this.IndexAndCount.AutoSize = true;
            this.IndexAndCount.BackColor = global::System.Drawing.Color.FromArgb(77, 175, 123);
            this.IndexAndCount.Font = new global::System.Drawing.Font("微软雅黑", 18F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IndexAndCount.ForeColor = global::System.Drawing.Color.White;
            this.IndexAndCount.Location = new global::System.Drawing.Point(37, 86);
            this.IndexAndCount.Name = "IndexAndCount";
            this.IndexAndCount.Size = new global::System.Drawing.Size(55, 31);
            this.IndexAndCount.TabIndex = 8;
            this.IndexAndCount.Text = "1/2";

            // lblNextBtn
            //
            this.lblNextBtn.BackColor = System.Drawing.Color.FromArgb(241, 242, 246);
            this.lblNextBtn.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.lblNextBtn.Image = global::QuestionMain.Properties.Resources.bbknext1灰度;
            this.lblNextBtn.Location = new global::System.Drawing.Point(581, 644);
            this.lblNextBtn.Name = "lblNextBtn";
            this.lblNextBtn.Size = new global::System.Drawing.Size(167, 43);
            this.lblNextBtn.TabIndex = 10;
            this.lblNextBtn.Click += new global::System.EventHandler(this.lblNextBtn_Click);

            // lblBeforeBtn
            //
            this.lblBeforeBtn.BackColor = System.Drawing.Color.FromArgb(241, 242, 246);
            this.lblBeforeBtn.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.lblBeforeBtn.Image = global::QuestionMain.Properties.Resources.bbkpre1灰度;
            this.lblBeforeBtn.Location = new global::System.Drawing.Point(301, 643);
            this.lblBeforeBtn.Name = "lblBeforeBtn";
            this.lblBeforeBtn.Size = new global::System.Drawing.Size(165, 43);
            this.lblBeforeBtn.TabIndex = 9;
            this.lblBeforeBtn.Click += new global::System.EventHandler(this.lblBeforeBtn_Click);

            // lblCollectBtn
            //
            this.lblCollectBtn.BackColor = System.Drawing.Color.FromArgb(241, 242, 246);
            this.lblCollectBtn.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.lblCollectBtn.Image = global::QuestionMain.Properties.Resources.collect;
            this.lblCollectBtn.Location = new global::System.Drawing.Point(51, 643);
            this.lblCollectBtn.Name = "lblCollectBtn";
            this.lblCollectBtn.Size = new global::System.Drawing.Size(63, 36);
            this.lblCollectBtn.TabIndex = 20;
            this.toolTip1.SetToolTip(this.lblCollectBtn, "收藏试题");
            this.lblCollectBtn.Click += new global::System.EventHandler(this.lblCollectBtn_Click);

            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::QuestionMain.Properties.Resources.dtbg1;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1024, 768);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(77, 175, 123);
            this.btnClose.Btn_Text = "";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.BPcloseOn;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.BPclose0;
            this.btnClose.Location = new System.Drawing.Point(951, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 39);
            this.btnClose.TabIndex = 25;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFindWrong
            // 
            this.btnFindWrong.BackColor = System.Drawing.Color.FromArgb(241, 242, 246);
            this.btnFindWrong.Btn_Text = "";
            this.btnFindWrong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindWrong.DisableImage = null;
            this.btnFindWrong.DownImage = global::QuestionMain.Properties.Resources.jiucuo1;
            this.btnFindWrong.ImageEnter = global::QuestionMain.Properties.Resources.jiucuo1;
            this.btnFindWrong.ImageLeave = global::QuestionMain.Properties.Resources.jiucuo;
            this.btnFindWrong.Location = new System.Drawing.Point(127, 646);
            this.btnFindWrong.Name = "btnFindWrong";
            this.btnFindWrong.Size = new System.Drawing.Size(34, 32);
            this.btnFindWrong.TabIndex = 29;
            this.toolTip1.SetToolTip(this.btnFindWrong, "纠错或建议");
            this.btnFindWrong.ToopTip_Text = "";
            this.btnFindWrong.Click += new System.EventHandler(this.btnFindWrong_Click);
            // 
            // quesShow1
            // 
            this.quesShow1.AddRemark = false;
            this.quesShow1.AutoScroll = true;
            this.quesShow1.BackColor = System.Drawing.Color.White;
            this.quesShow1.Exam = null;
            this.quesShow1.IsShow = false;
            this.quesShow1.IsShowMark = false;
            this.quesShow1.IsShowRealPoint = false;
            this.quesShow1.IsShowRemark = false;
            this.quesShow1.IsShowWrongCheck = false;
            this.quesShow1.IsTeacher = false;
            this.quesShow1.Location = new System.Drawing.Point(50, 169);
            this.quesShow1.Name = "quesShow1";
            this.quesShow1.Size = new System.Drawing.Size(925, 456);
            this.quesShow1.TabIndex = 23;
            // 
            // FormQuesAnsNext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::QuestionMain.Properties.Resources.pubBG;
            this.Controls.Add(this.btnFindWrong);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.quesShow1);
            this.Controls.Add(this.lblCollectBtn);
            this.Controls.Add(this.lblNextBtn);
            this.Controls.Add(this.lblBeforeBtn);
            this.Controls.Add(this.IndexAndCount);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormQuesAnsNext";
            this.Load += new System.EventHandler(this.FormQuesAnsNext_Load);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.IndexAndCount, 0);
            this.Controls.SetChildIndex(this.lblBeforeBtn, 0);
            this.Controls.SetChildIndex(this.lblNextBtn, 0);
            this.Controls.SetChildIndex(this.lblCollectBtn, 0);
            this.Controls.SetChildIndex(this.quesShow1, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnFindWrong, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
