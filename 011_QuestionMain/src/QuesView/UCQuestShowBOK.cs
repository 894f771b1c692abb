/*
 * Shows a list of practice questions one at a time. The top strip (scrollListCtrl) picks a
 * question, whose content appears on the left pane; a question with sub-questions also gets the
 * right pane, where a second strip (panelMiddle) picks a sub-question. Content, answer and
 * analysis come from PackageDal and are written back into the QuestionModel held in the list, so a
 * later visit reuses them. The field q records single question (0) or big question (1), and
 * panelVisable combines it with a step number to lay out the panes. A countdown on timer1 keeps
 * the "can't do"/"can do" buttons greyed; clicking one opens the analysis pane, where the answer,
 * analysis and skill buttons act as tabs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MarkerForm.GUI;
using QuestionMain.BaseForm;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;

namespace QuestionMain.QuesView
{
    public partial class UCQuestShowBOK : BaseView.V_View
    {
        /// <summary>
        /// Column ID passed to every data call and to each SetContent; InitData calls IndexOf on
        /// it, so it must be set before the control loads.
        /// </summary>
        private string _columnsID;

        //子题索引
        private int Subindex = -1;
        /// <summary>
        /// Main question currently shown; its Content, Result and Parser are filled in on first
        /// display.
        /// </summary>
        private QuestionModel indexExam;
        /// <summary>
        /// Sub-question last picked from panelMiddle; the judgment and tab handlers read it
        /// whenever q is 1.
        /// </summary>
        private QuestionModel subIndexExam;
        //题目列表
        private ArrayList item;
        /// <summary>
        /// Sub-questions of the current big question, taken from indexExam.SubItems; loadSubData
        /// indexes it with Subindex.
        /// </summary>
        private ArrayList SubItem;
        /// <summary>
        /// Position of indexExam in item; loadData(int) and scrollListCtrl_OnClick compare against
        /// it to skip reloading the same question.
        /// </summary>
        private int index;

        /// <summary>
        /// Filled by reference from QuesDal.getExamListByID; blank hides lblSkill, otherwise it is
        /// the text FormShowSkill shows.
        /// </summary>
        private string skillInfo = "";
        private int doTimer;

        private DateTime startTime;
        /// <summary>
        /// Tab button (lbljie, lblda or lblJQ) currently drawn as pressed, so the next tab click
        /// can restore its normal image.
        /// </summary>
        private Label lbltem;
        /// <summary>
        /// Countdown value; panelVisable sets it to 9 and timer1_Tick decrements it once per tick.
        /// </summary>
        private int j;
        /// <summary>
        /// 0 while showing a single question, 1 while showing a big question; panelVisable and the
        /// tab handlers branch on it.
        /// </summary>
        private int q;
        public string ColumnsID
        {
            get { return _columnsID; }
            set { _columnsID = value; }
        }


        //构造函数
        public UCQuestShowBOK()
        {
            // Creates empty models and lists so the fields are non-null before Load, which resets
            // them again.
            InitializeComponent();
            indexExam = new QuestionModel(); subIndexExam = new QuestionModel();
            item = new ArrayList();
            SubItem = new ArrayList();
            doTimer = 0;
        }


        #region 加载试题预览数据

        /// <summary>
        /// Fetches the question list and shows the first question; with an empty list it returns
        /// before anything is displayed.
        /// </summary>
        private void InitData()
        {
            WrapperContent.Assistant.SetUserBackColor(Color.FromArgb(245, 239, 125));
            WrapperPaser.Assistant.SetUserBackColor(Color.FromArgb(234, 232, 233));
            WrapperSubContent.Assistant.SetUserBackColor(Color.FromArgb(234, 232, 233));
            // Column IDs containing the QuestionUtil.CHIANESE marker start with the skill button
            // hidden.
            if (_columnsID.IndexOf(QuestionUtil.CHIANESE) >= 0)
            {
                lblSkill.Visible = false;
                
            }

            // Replaces the list created in Load; skillInfo is filled in by the same call.
            item = QuesDal.getExamListByID(_columnsID, "3", ref skillInfo);

            if (item.Count == 0)
            {
                return;
            }
            // Visibility is then set from skillInfo alone, whatever the check above decided.
            if (skillInfo.Trim().Equals(""))
            {
                lblSkill.Visible = false;
            }
            else
            {
                lblSkill.Visible = true;
            }
            // Starts at the first question; loadData() reads indexExam and relies on index
            // matching it.
            index = 0;
            indexExam = (QuestionModel)item[0];

            if (indexExam != null)
            {
                #region 获取试题
                loadData();
                #endregion
            }
        }

        //根据q的值来确定当前是单题还是大题
        private void panelVisable(int k)
        {
            // Layout is suspended while several panels move and change visibility, and resumed
            // before the countdown is restarted.
            SuspendLayout();

            // Records whether this call arms a countdown; the timer is started only after layout
            // resumes.
            bool b = false;
            // Each call starts with the analysis pane, sub-question viewer and sub-question strip
            // hidden; the branches below turn back on what they need.
            panelJX.Visible = false;
            WrapperSubContent.Visible = false;
            panelMiddle.Visible = false;
            if (q == 0)
            {
                panel2.Visible = true;
                panel2.Location = new Point(167, 520);
                lblTS.Visible = true;
                lblTS.Location = new Point(167, 490 + 4);

                // Adding panel2 and lblTS to panelLeft takes them out of their current parent
                // (panel2 starts inside panelJX), so for a single question the judgment buttons
                // sit under the content on the left pane.
                panelLeft.Controls.Add(panel2);
                panelLeft.Controls.Add(lblTS);
                panel2.BringToFront();
                lblTS.BringToFront();
                switch (k)
                {
                    // Step 0, question just shown: the prompt appears, both judgment buttons are
                    // greyed and disabled, and a countdown from 9 is armed.
                    case 0:
                        VisableTS();
                        panelLeft.BringToFront();
                        lblNo.Enabled = false;
                        lblNo.Image = Properties.Resources.不会做灰度;
                        lblYes.Enabled = false;
                        lblYes.Image = Properties.Resources.会做灰度;
                        timer1.Stop();
                        j = 9;
                        b = true;
                        break;
                    // Step 1, after a judgment: the right pane is raised and panelJX is stretched
                    // to 730x535 at (40,46), filling the space the sub-question viewer uses for a
                    // big question.
                    case 1:
                        lblTS.Visible = false;
                        lblYes.Image = Properties.Resources.会做灰度;
                        lblNo.Image = Properties.Resources.不会做灰度;
                        lblNo.Enabled = false;
                        lblYes.Enabled = false;
                        panelRight.BringToFront();
                        panelJX.Visible = true;
                        panelMiddle.Visible = false;
                        WrapperSubContent.Visible = false;
                        panel4.Visible = false;
                        panelRight.Visible = true;
                        panelLeft.Location = new Point(21, 16);
                        panelRight.Location = new Point(137, 16);
                        panelJX.Size = new Size(730, 535);
                        panelJX.Location = new Point(40, 46);
                        break;
                }


            }
            else if (q == 1)
            {
                // For a big question panelJX is put back to 730x272 at (40,310), undoing the
                // stretch that step 1 of a single question applies.
                lblTS.Location = new Point(320, 319);
                panel2.Location = new Point(320, 342);
                panel2.BringToFront();
                lblTS.BringToFront();
                WrapperSubContent.Visible = true;
                panelMiddle.Visible = true;
                panel4.Visible = true;
                panelJX.Size = new Size(730, 272);
                panelJX.Location = new Point(40, 310);
                switch (k)
                {
                    // Step 0: only the content and sub-question strip remain; no judgment is asked
                    // until a sub-question is picked.
                    case 0:
                        panelJX.Visible = false;
                        WrapperSubContent.Visible = false;
                        panel2.Visible = false;
                        lblTS.Visible = false;
                        panelLeft.Location = new Point(21, 16);
                        panelRight.Location = new Point(137, 16);

                        break;
                    // Step 1: the analysis pane opens and the judgment buttons are hidden and
                    // greyed.
                    case 1:
                        panel2.Visible = false;
                        lblTS.Visible = false;
                        panelJX.Visible = true;
                        lblYes.Image = Properties.Resources.会做灰度;
                        lblNo.Image = Properties.Resources.不会做灰度;
                        lblNo.Enabled = false;
                        lblYes.Enabled = false;
                        break;
                    // Step 2, a sub-question was picked: its viewer and the judgment buttons
                    // appear and a countdown is armed as for a single question.
                    case 2:
                        panel2.Visible = true;
                        VisableTS();
                        panelJX.Visible = false;
                        WrapperSubContent.Visible = true;
                        lblNo.Enabled = false;
                        lblNo.Image = Properties.Resources.不会做灰度;
                        lblYes.Enabled = false;
                        lblYes.Image = Properties.Resources.会做灰度;
                        timer1.Stop();
                        j = 9;
                        b = true;

                        break;


                }


            }
            ResumeLayout(false);
            PerformLayout();
            if (b)
            {
                timer1.Start();
            }
        }
        //加载数据
        private void loadData()
        {
            // Sizes the question strip to the whole list.
            scrollListCtrl.setItemCount(item.Count);
            // Unlike loadData(int), this always fetches, even if Content is already set.
            QuestionModel model = PackageDal.GetQuestion(indexExam.Id, _columnsID);
            if (model == null)
            {
                indexExam.Content = "";
                indexExam.Result = "";
                indexExam.Parser = "";
            }
            else
            {
                indexExam.Content = model.Content;
                // ShowType "2" with a result kind of 1, 2 or 3 passes the stored result through
                // GetRichTextBoxText (untrimmed here); ShowType "3" reads the file named by the
                // stored result; any other type uses the result as stored.
                if (indexExam.ShowType.Equals("2") &&
                    (QuesTypes.GetResult(indexExam.Subtype) == 1 || QuesTypes.GetResult(indexExam.Subtype) == 2 ||
                     QuesTypes.GetResult(indexExam.Subtype) == 3))
                {
                    indexExam.Result = QuestionUtil.GetRichTextBoxText(model.Result);
                }
                else if (indexExam.ShowType.Equals("3"))//导入方式
                {
                    indexExam.Result = QuestionUtil.GetFilecontentByPath(model.Result).Trim();
                }
                else
                {
                    indexExam.Result = model.Result;
                }
                indexExam.Parser = model.Parser;
            }

            //试题显示
            WrapperContent.SetContent(indexExam.Content, indexExam.Id, _columnsID);
            // Clears the analysis and sub-question viewers so nothing from a previous question
            // stays visible.
            WrapperPaser.SetContent("", "", "");
            WrapperSubContent.SetContent("", "", "");
            
            //是否存在子试题(0是单试题，1是大题)
            if (indexExam.SubOwner.Equals("0"))
            {
                // Single question: step 0 arms the countdown, then the left pane is centred at
                // (60,16) and the right pane hidden.
                q = 0;
                panelVisable(0);
                panelLeft.Location = new Point(60, 16);
                panelRight.Visible = false;
            }
            else
            {
                // On first load a big question uses step 0, so no judgment or analysis pane shows
                // until a sub-question is chosen.
                q = 1;//大题（子试题）
                panelVisable(0);
                panelLeft.Location = new Point(21, 16);
                panelRight.Location = new Point(137, 16);
                panelRight.Visible = true;
                panelLeft.BringToFront();
                SubItem = indexExam.SubItems;
                // -1 means no sub-question selected; loadSubData must not run until a strip click
                // sets Subindex.
                Subindex = -1;
                panelMiddle.setItemCount(SubItem.Count);
            }
            // Tab buttons stay hidden until a judgment click decides which apply.
            lbljie.Visible = false;
            lblda.Visible = false;
            lblJQ.Visible = false;
        }

        #endregion


        #region 加载数据以及相关事件
        //加载数据
        private void FormQuestShowUD_Load(object sender, EventArgs e)
        {
            panelMiddle.BackColor = Color.FromArgb(184, 221, 238);
            // Start time of this viewing session.
            startTime = DateTime.Now;
            indexExam = new QuestionModel(); subIndexExam = new QuestionModel();
            item = new ArrayList();
            SubItem = new ArrayList();
            doTimer = 0;
            // Loads the list and first question with the freshly reset fields.
            InitData();
        }

        //根据题目得到数据
        private void loadData(int questNo)
        {
            // Ignores the question already shown and any index at or past the end of the list.
            if (questNo == index||questNo>=item.Count)//当前题与选择题相同则直接退出
            {
                return;
            }
            index = questNo;
            indexExam = (QuestionModel)item[index];
            if (indexExam != null)
            {
                // Fetches only while Content is still empty; the values are stored on the model
                // inside item, so a later visit skips PackageDal.
                if (indexExam.Content == null || indexExam.Content.Equals(""))
                {
                    //get title and content from the answerfilecontent by id
                    QuestionModel model = PackageDal.GetQuestion(indexExam.Id, _columnsID);
                    if (model == null)
                    {
                        indexExam.Content = "";
                        indexExam.Result = "";
                        indexExam.Parser = "";
                    }
                    else
                    {
                        indexExam.Content = model.Content;
                        if (indexExam.ShowType.Equals("2") &&
                            (QuesTypes.GetResult(indexExam.Subtype) == 1 || QuesTypes.GetResult(indexExam.Subtype) == 2 || QuesTypes.GetResult(indexExam.Subtype) == 3))
                        {
                            // Same result rules as loadData(), but this path trims the rich-text
                            // result.
                            indexExam.Result = QuestionUtil.GetRichTextBoxText(model.Result).Trim();
                        }
                        else if (indexExam.ShowType.Equals("3"))//导入方式
                        {
                            indexExam.Result = QuestionUtil.GetFilecontentByPath(model.Result).Trim();
                        }
                        else
                        {
                            indexExam.Result = model.Result;
                        }
                        indexExam.Parser = model.Parser;
                    }
                }



                //试题显示
                WrapperContent.SetContent(indexExam.Content, indexExam.Id, _columnsID);
                WrapperSubContent.SetContent("", "", "");
                WrapperPaser.SetContent("", "", "");
                //是否存在子试题(0是单试题，1是大题)
                if (indexExam.SubOwner.Equals("0"))
                {
                    q = 0;
                    panelVisable(0);
                    panelLeft.Location = new Point(60, 16);
                    panelRight.Visible = false;
                }
                else
                {
                    q = 1;//大题（子试题）
                    // Choosing a big question from the strip uses step 1 rather than the step 0 of
                    // the first load: with q = 1 that opens panelJX and hides the judgment
                    // buttons.
                    panelVisable(1);
                    panelLeft.Location = new Point(21, 16);
                    panelRight.Location = new Point(137, 16);
                    panelRight.Visible = true;
                    panelLeft.BringToFront();
                    SubItem = indexExam.SubItems;
                    Subindex = -1;
                    panelMiddle.setItemCount(SubItem.Count);
                }
                lbljie.Visible = false;
                lblda.Visible = false;
                lblJQ.Visible = false;

            }

            
        }

        //加载小题数据
        private void loadSubData()
        {
            // Subindex must be a valid position in SubItem; the callers set it first. The same
            // fetch-once caching as for main questions applies.
            subIndexExam = (QuestionModel)SubItem[Subindex];
            //get title and content from the answerfilecontent by id
            if (subIndexExam.Content == null || subIndexExam.Content.Equals(""))
            {
                QuestionModel q = PackageDal.GetQuestion(subIndexExam.Id, _columnsID);
                if (q == null)
                {
                    subIndexExam.Content = "";
                    subIndexExam.Result = "";
                    subIndexExam.Parser = "";
                }
                else
                {
                    subIndexExam.Content = q.Content;
                    if (subIndexExam.ShowType.Equals("2") &&
                        (QuesTypes.GetResult(subIndexExam.Subtype) == 1 || QuesTypes.GetResult(subIndexExam.Subtype) == 2 || QuesTypes.GetResult(subIndexExam.Subtype) == 3))
                    {
                        subIndexExam.Result = QuestionUtil.GetRichTextBoxText(q.Result);
                    }
                    else if (subIndexExam.ShowType.Equals("3"))//导入方式
                    {
                        subIndexExam.Result = QuestionUtil.GetFilecontentByPath(q.Result).Trim();
                    }
                    else
                    {
                        subIndexExam.Result = q.Result;
                    }

                    subIndexExam.Parser = q.Parser;
                }
            }

            //试题显示
            WrapperSubContent.SetContent(subIndexExam.Content, subIndexExam.Id, _columnsID);
            // Clears the analysis pane so the previous sub-question's answer or analysis is not
            // left showing.
            WrapperPaser.SetContent("", "", "");
        }

        private void lblSub_Click(object sender, EventArgs e)
        {
            if (indexExam.SubOwner.Equals("0"))
            {
                return;
            }
            // The sender's Tag must hold a boxed int sub-question index, or this cast throws.
            int labelIndex = (int)((Label)sender).Tag;
            q = 1;
            panelVisable(2);

            Subindex = labelIndex;
            // Every child of panelMiddle is cast to Label here, so a non-Label child would throw.
            foreach (var a in panelMiddle.Controls)
            {
                ((Label)a).Image = Properties.Resources.小题按钮正常;
            }
            ((Label)sender).Image = Properties.Resources.小题按钮选中;
            loadSubData();
        }

        private void scrollListCtrl_OnClick(object sender, EventArgs e)
        {
            // Selected question index in the top strip; reselecting the current one does nothing.
            int k = scrollListCtrl.selectedIndex;
            if (k==index)
            {
                return;
            }
            loadData(k);
        }

        //解题技巧
        private void lblSkill_MouseEnter(object sender, EventArgs e)
        {
            lblSkill.Image = Properties.Resources.技巧选中last;
        }

        private void lblSkill_MouseLeave(object sender, EventArgs e)
        {
            lblSkill.Image = Properties.Resources.技巧正常last;
        }

        //关闭按钮
        private void lblClose_MouseEnter(object sender, EventArgs e)
        {
            lblClose.Image = Properties.Resources.ExamConfirm;
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
            // The close label shows no image at rest; only hovering draws ExamConfirm.
            lblClose.Image = null;
        }

        private void lblSkill_Click(object sender, EventArgs e)
        {
            // The popup is created hidden, handed to FormUtil.ShowPopup, then made visible.
            var formShowSkill = new FormShowSkill()
                                    {
                                        Visible = false,ShowInfo = skillInfo,
                                        StartPosition = FormStartPosition.CenterScreen,
                                    };
            FormUtil.ShowPopup(formShowSkill);
            formShowSkill.Visible = true;
        }
        private void lblClose_Click(object sender, EventArgs e)
        {
            CloseMe();
        }

        //显示试题内容
        private void lblContent_Click(object sender, EventArgs e)
        {
            // Redisplays the main question and clears the analysis pane.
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
        #endregion
        private void timerShow_Tick(object sender, EventArgs e)
        {
        }
        private void VisableTS()
        {
            lblTS.Visible = true;
            // Prompt asks the user to think about the question above and judge below.
            lblTS.Text = "请认真思考以上试题，在下面做出你的判断：";
        }

        /// <summary>
        /// "Can't do" judgment: opens the analysis pane and leads with the analysis tab when there
        /// is one, otherwise the answer.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            panelVisable(1);
            // The skill tab is offered from indexExam.Skill in both modes.
            if (indexExam.Skill == null || indexExam.Skill.Trim() == "")
            {
                lblJQ.Visible = false;
            }
            else
            {
                lblJQ.Visible = true;
            }
            // Takes the main or sub-question according to q, which is 0 or 1 once a question is
            // loaded.
            QuestionModel m=null;
            if (q == 0)
            {
                m = indexExam;
            }
            else if (q == 1)
            {
                m = subIndexExam;
            }

            // Example: Parser "x", Result "y" shows the analysis tab selected and the answer tab
            // available; empty Parser hides the analysis tab and shows the answer directly.
            if (m.Parser != null && m.Parser != "")
            {
                lbljie.Visible = true;
                label8_Click(lbljie, e);
                if (m.Result != null && m.Result != "")
                {
                    lblda.Visible = true;
                }
            }
            else
            {
                lbljie.Visible = false;
                lblda_Click(lblda, e);
            }

        }

        /// <summary>
        /// "Can do" judgment: leads with the answer when there is one, otherwise with the analysis.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {

            panelVisable(1);
            // Resets the answer button to its normal look before another tab may be pressed.
            lblda.Image = Properties.Resources.按钮正常;
            lblda.Tag = "0";
            if (indexExam.Skill == null || indexExam.Skill.Trim() == "")
            {
                lblJQ.Visible = false;
            }
            else
            {
                lblJQ.Visible = true;
            }
            QuestionModel m = null;
            if (q == 0)
            {
                m = indexExam;
            }
            else if (q == 1)
            {
                m = subIndexExam;
            }
            // Empty Result: the analysis tab is shown and selected; otherwise the analysis tab is
            // hidden and the answer shown.
            if (m.Result == null || m.Result == "")
            {
                lbljie.Visible = true;
                label8_Click(lbljie, e);
                if (m.Parser != null && m.Parser != "")
                {
                    lbljie.Visible = true;

                }
            }
            else
            {
                lbljie.Visible = false;
                lblda_Click(lblda, e);
            }
        }

        /// <summary>
        /// Same popup as lblSkill_Click, showing skillInfo.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {
            var formShowSkill = new FormShowSkill()
            {
                Visible = false,
                ShowInfo = skillInfo,
                StartPosition = FormStartPosition.CenterScreen,
            };
            FormUtil.ShowPopup(formShowSkill);
            formShowSkill.Visible = true;
        }

        /// <summary>
        /// Analysis tab: restores the previous tab's image, marks lbljie as pressed whoever the
        /// sender is, and shows the Parser of the sub or main question by q.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            if (lbltem!=null)
            {
                lbltem.Image = Properties.Resources.按钮正常;
            }
            lbltem = lbljie;
            lbltem.Image = Properties.Resources.按钮按下;
            if (q == 1)
            {
                WrapperPaser.SetContent(subIndexExam.Parser, indexExam.Id, _columnsID);
            }
            else
            {
                WrapperPaser.SetContent(indexExam.Parser, indexExam.Id, _columnsID);
            }
        }

        /// <summary>
        /// Runs every 1000 ms. With j = 9 the label shows 9, 8, ..., 1 over nine ticks; the tenth
        /// tick finds j = 0, enables both judgment buttons with their normal images, stops the
        /// timer and hides the number.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (j <= 0)
            {
                lblNo.Image = Properties.Resources.不会做正常;
                lblNo.Enabled = true;
                lblYes.Image = Properties.Resources.会做正常;
                lblYes.Enabled = true;
                timer1.Stop();
                lblNum.Visible = false;
            }
            else
            {
                lblNum.Visible = true;
                lblNum.Text = j.ToString();
                // While counting, both buttons are kept disabled and greyed each tick.
                if (lblNo.Enabled)
                {
                    lblNo.Enabled = false;
                }
                lblNo.Image = Properties.Resources.不会做灰度;
                if (lblYes.Enabled)
                {
                    lblYes.Enabled = false;
                }
                lblYes.Image = Properties.Resources.会做灰度;
                j--;
            }


        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hover images for the judgment buttons.
        /// </summary>
        private void lblNo_MouseEnter(object sender, EventArgs e)
        {
            lblNo.Image = Properties.Resources.不会做选中;
        }

        private void lblNo_MouseLeave(object sender, EventArgs e)
        {
            lblNo.Image = Properties.Resources.不会做正常;
        }

        private void lblYes_MouseEnter(object sender, EventArgs e)
        {
            lblYes.Image = Properties.Resources.会做选中;
        }

        private void lblYes_MouseLeave(object sender, EventArgs e)
        {
            lblYes.Image = Properties.Resources.会做正常;
        }

        /// <summary>
        /// The two panes overlap, so clicking one pane or its viewer raises it above the other.
        /// </summary>
        private void panelLeft_Click(object sender, EventArgs e)
        {
            panelLeft.BringToFront();
        }

        private void panelRight_Click(object sender, EventArgs e)
        {
            panelRight.BringToFront();
        }

        /// <summary>
        /// Picking a sub-question: ignored for a single question, otherwise switches to step 2 and
        /// loads the chosen sub-question.
        /// </summary>
        private void panelMiddle_OnClick(object sender, EventArgs e)
        {
            if (indexExam.SubOwner.Equals("0"))
            {
                return;
            }
            int k = panelMiddle.selectedIndex;
            q = 1;
            panelVisable(2);
            Subindex = k;
            foreach (Control a in panelMiddle.Controls)
            {
                Label b = a as Label;
                // Only Label children whose name contains "lbl" are reset to the normal
                // sub-question image.
                if (b != null && b.Name.Contains("lbl"))
                {
                    ((Label)a).Image = Properties.Resources.小题按钮正常;
                }
            }
            // The sender may not be a Label; then no button is highlighted but the sub-question
            // still loads.
            Label l = sender as Label;
            if (l != null) l.Image = Properties.Resources.小题按钮选中;
            loadSubData();
        }

        /// <summary>
        /// Answer tab: same pressed-button handling as the analysis tab, showing the Result of the
        /// sub or main question by q.
        /// </summary>
        private void lblda_Click(object sender, EventArgs e)
        {
            if (lbltem != null)
            {
                lbltem.Image = Properties.Resources.按钮正常;
            }
            lbltem = lblda;
            lbltem.Image = Properties.Resources.按钮按下;
            if (q == 1)
            {
                WrapperPaser.SetContent(subIndexExam.Result, indexExam.Id, _columnsID);
            }
            else
            {
                WrapperPaser.SetContent(indexExam.Result, indexExam.Id, _columnsID);
            }
        }

        /// <summary>
        /// Skill tab: same pressed-button handling, showing the Skill of the sub or main question
        /// by q.
        /// </summary>
        private void lblJQ_Click(object sender, EventArgs e)
        {
            if (lbltem != null)
            {
                lbltem.Image = Properties.Resources.按钮正常;
            }
            lbltem = lblJQ;
            lbltem.Image = Properties.Resources.按钮按下;
            if (q == 1)
            {
                WrapperPaser.SetContent(subIndexExam.Skill, indexExam.Id, _columnsID);
            }
            else
            {
                WrapperPaser.SetContent(indexExam.Skill, indexExam.Id, _columnsID);
            }
        }
    }
}
