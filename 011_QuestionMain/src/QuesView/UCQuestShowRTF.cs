/*
 * Shows one question at a time from a list loaded for a column, with the question text in one
 * read-only rich text box and the analysis or reference answer in another. Set ColumnsID, let the
 * Load handler create both rich text boxes, then call InitData; ShowQuesContent writes to a box
 * that only exists after Load. loadData fills a question's text, answer, analysis and skill from
 * PackageDal, then BtnHide(0) starts a countdown in timer2 that keeps the "can do" and "can't do"
 * labels disabled. Clicking either label calls BtnHide(1) to bring up the result panel, and the
 * state field records whether it shows analysis ("j") or answer ("d"). pictureBox2 switches
 * between the two, and the navigation bar jumps to another question through loadData(int).
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Base.Util;
using QuestionMain.BaseForm;
using System.Drawing;
using BaseView;
using Base.Log;
using System.Collections;
using Package;
using QuestionMain.QuesModel;
using QuestionMain.Properties;
using QuestionMain.QuesDAL;

namespace QuestionMain.QuesView
{
    public partial class UCQuestShowRTF : V_View 
    {
        /// <summary>
        /// Backing field for ColumnsID. Every list, package and sound-file lookup here is keyed by
        /// it, so it must be set before InitData.
        /// </summary>
        private string _columnsID;
        public  string ColumnsID
        {
            get
            {
                return _columnsID;
            }
            set
            {
                _columnsID = value;
            }
        }

        /// <summary>
        /// The question on display, always item[index] once a load has succeeded. Its Content,
        /// Result, Parser and Skill are filled in place, so later visits reuse them.
        /// </summary>
        QuestionModel indexExam;
        ArrayList item;
        int index = 0;                   //被选中试题的序号
        /// <summary>
        /// Passed by ref to QuesDal.getExamListByID, which fills it in.
        /// </summary>
        String skillInfo = "";      //目录下技巧归纳的属性，用于判断文件夹下是否存在归纳文件
        /// <summary>
        /// "j" means the result panel shows the analysis and "d" means it shows the answer;
        /// pictureBox2_Click flips between them.
        /// </summary>
        String state = "j";           //区分解析和答案

        DateTime startTime;
        UtilControl.RichTextBoxShow.RTFShow rtfcontent;
        UtilControl.RichTextBoxShow.RTFShow rtfanswer;
        /// <summary>
        /// Seconds left before the answer labels unlock. BtnHide(0) resets it from
        /// QuestionUtil.readtime and timer2_Tick counts it down.
        /// </summary>
        int readtime;

        public UCQuestShowRTF()
        {
            InitializeComponent();
        }

        private void UCQuestShowRTF_Load(object sender, EventArgs e)
        {
            startTime = DateTime.Now;
            // Both rich text boxes are built here instead of in the designer. Their Click events
            // use the panel handlers, so clicking the text also raises its panel above the other
            // one.
            rtfcontent = new UtilControl.RichTextBoxShow.RTFShow();
            rtfcontent.Location = new System.Drawing.Point(53, 106);
            rtfcontent.Size = new System.Drawing.Size(727, 366);
            rtfcontent.BackColor = Color.FromArgb(245, 239, 122);
            rtfcontent.ReadOnly = true;
            rtfcontent.Click +=new EventHandler(pnlQuesContent_Click);
            this.pnlQuesContent.Controls.Add(rtfcontent);

            rtfanswer = new UtilControl.RichTextBoxShow.RTFShow();
            rtfanswer.Location = new System.Drawing.Point(42, 59);
            rtfanswer.Size = new System.Drawing.Size(726, 370);
            rtfanswer.BackColor = Color.FromArgb(234, 232, 233);
            rtfanswer.ReadOnly = true;
            rtfanswer.Click += new EventHandler(pnlQuesRes_Click);
            this.pnlQuesRes.Controls.Add(rtfanswer);
        }

        //初始化
        public void InitData()
        {
            // An empty or null list returns early and leaves the previous question, index and
            // display as they were.
            item = QuesDal.getExamListByID(_columnsID, "3", ref skillInfo);
            if (item == null || item.Count == 0)
            {
                return;
            }
            index = 0;
            indexExam = (QuestionModel)item[0];
            if (indexExam == null) { return; }
            loadData();
        }

        //加载数据
        void loadData()
        {
            //加载导航中的数据
            this.hScrollUC1.setItemCount(item.Count);

            // Always refetched, unlike loadData(int), which fetches only when Content is still
            // empty. When nothing is found, all four text fields become "" so the display and
            // skill checks see empty strings, not nulls.
            QuestionModel XandP = PackageDal.GetQuestion(indexExam.Id, _columnsID);
            if (XandP == null)
            {
                indexExam.Content = "";
                indexExam.Result = "";
                indexExam.Parser = "";
                indexExam.Skill = "";
            }
            else
            {
                indexExam.Content = XandP.Content;
                
                // How Result is derived: for ShowType "2" with a subtype code of 1, 2 or 3, the
                // stored result goes through QuestionUtil.GetRichTextBoxText. For ShowType "3",
                // the stored result is a path whose file contents, trimmed, become the answer. For
                // any other type it is used as stored.
                if (indexExam.ShowType.Equals("2"))
                {
                    if (QuesTypes.GetResult(indexExam.Subtype) == 1 || QuesTypes.GetResult(indexExam.Subtype) == 2 || QuesTypes.GetResult(indexExam.Subtype) == 3)
                    {
                        indexExam.Result = QuestionUtil.GetRichTextBoxText(XandP.Result);
                    }
                    else
                    {
                        indexExam.Result = XandP.Result;
                    }
                }
                else if (indexExam.ShowType.Equals("3"))
                {
                    indexExam.Result = QuestionUtil.GetFilecontentByPath(XandP.Result).Trim();
                }
                else
                {
                    indexExam.Result = XandP.Result;
                }
                indexExam.Parser = XandP.Parser;
                indexExam.Skill = XandP.Skill;

                // Sound files are named from the question id, so Id "42" looks up "42.parser.mp3"
                // and "42.skill.mp3".
                indexExam.ParserSoundFile = PkgGeter.GetFile(indexExam.Id, _columnsID, indexExam.Id + ".parser.mp3");
                indexExam.SkillSoundFile = PkgGeter.GetFile(indexExam.Id, _columnsID, indexExam.Id + ".skill.mp3");
            }
            ShowQuesContent(indexExam.Content,null);           
            SetSkillEnable();
            VisableTS();
            BtnHide(0);
        }

        //显示题干内容
        private void ShowQuesContent(string content, string stype)
        {
            // The old RTF and text are cleared before the new content goes in. A null or empty
            // stype loads content as RTF, and any other value loads it as plain text.
            this.rtfcontent.Rtf = null;
            this.rtfcontent.Clear();
            if (stype == null || stype == "")
            {
                this.rtfcontent.Rtf = content;
            }
            else
            {
                this.rtfcontent.Text = content;
            }

            // The zoom alternates between the common value and that value plus 0.001 on each load,
            // for example 1.0, then 1.001, then 1.0. The assignment is always a real change, so it
            // is applied to the newly loaded text.
            if (rtfcontent.ZoomFactor == UtilControl.Learn.UCRate.CommonValue)
            {
                rtfcontent.ZoomFactor += 0.001f;
            }
            else
            {
                rtfcontent.ZoomFactor = UtilControl.Learn.UCRate.CommonValue;
            }

        }

        //加载（技巧）是否可用
        void SetSkillEnable()
        {
            // Finding "rtf" after position 0 (as in "{\rtf1") marks the skill as RTF; anything
            // else is read as plain text.
            RichTextBox rtfskill = new RichTextBox();
            //技巧归纳
            if (indexExam.Skill.IndexOf("rtf") > 0)
            {
                rtfskill.Rtf = indexExam.Skill;
            }
            else
            {
                rtfskill.Text = indexExam.Skill;
            }
            // Together with the next check, the skill label shows only when the rendered text has
            // something other than whitespace. A blank skill of 200 or more characters passes this
            // test but is hidden by the second one.
            if ((rtfskill.Text.Trim().Length == 0 && indexExam.Skill.Length < 200))//技巧无效
            {
                lblJTJQ.Visible = false;
            }
            else
            {
                lblJTJQ.Visible = true;
            }
            if (rtfskill.Text == null || rtfskill.Text.Trim().Length <= 0)//技巧无效
            {
                lblJTJQ.Visible = false;
            }
        }
        
        //部分按钮是否可用
        private void BtnHide(int k)
        {
            switch (k)
            {
                // The question face: both answer labels disabled and greyed, the result panel
                // hidden, and the countdown restarted from QuestionUtil.readtime.
                case 0: this.SuspendLayout();
                    lblNo.Enabled = false;
                    lblYes.Enabled = false;
                    this.pnlQuesRes.Visible = false;
                    pnlQuesContent.Location = new System.Drawing.Point(80, 16);
                    pnlQuesRes.BringToFront();
                    
                    lblNo.BackgroundImage = Resources.不会做灰度;
                    lblYes.BackgroundImage = Resources.会做灰度;
                    pnlQuesContent.Visible = true;
                    timer2.Stop();
                    readtime = QuestionUtil.readtime;
                    timer2.Start();
                    this.PerformLayout();
                    break;

                // The result face: both panels shown, with the result panel shifted right to
                // overlap the question panel and brought to the front. The answer labels stay
                // disabled until the next BtnHide(0). Any value other than 0 or 1 does nothing.
                case 1: this.SuspendLayout();
                    pnlQuesRes.Location = new System.Drawing.Point(160, 16);
                    pnlQuesContent.Location = new System.Drawing.Point(1, 16);
                    pnlQuesRes.BringToFront();//前置页签
                    lblYes.Enabled = false;
                    lblNo.Enabled = false;
                    this.pnlQuesRes.Visible = true;
                    this.PerformLayout();
                    break;

                default:
                    break;
            }
        }

        //提示显示
        private void VisableTS()
        {
            lblTS.Visible = true;
            lblTS.Text = "请认真思考以上试题，在下面做出你的判断：";
         }

        //题干被选中
        private void pnlQuesContent_Click(object sender, EventArgs e)
        {
            // The two panels overlap on the result face, so a click raises whichever one was
            // clicked.
            this.pnlQuesContent.BringToFront();
        }

        //回显被选中
        private void pnlQuesRes_Click(object sender, EventArgs e)
        {
            this.pnlQuesRes.BringToFront();
        }

        private void timerShow_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 实现导航按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollUC1_OnClick(object sender, EventArgs e)
        {
            // Clicking the current question does nothing, so its content is not reloaded.
            int questNo = hScrollUC1.selectedIndex;
            if (questNo == index) return; //如果该题是当前题，什么也不操作。
            this.loadData(questNo);
        }
        /// <summary>
        /// 实现导航按钮的查询题目信息
        /// </summary>
        /// <param name="questNo"></param>
        void loadData(int questNo)
        {
            // index is updated before the range check. An index past the list end returns without
            // changing indexExam or the display.
            if (questNo == index) return; //如果该题是当前题，什么也不操作
            index = questNo; //指向当前题。
            if (item.Count == 0 || index >= item.Count) return;//index带来的越界错误
            indexExam = (QuestionModel)item[index];
            if (indexExam == null) return;
            // Questions already loaded keep their cached fields. Only an empty Content triggers
            // the same fetch and Result derivation as loadData().
            if (indexExam.Content == null || indexExam.Content.Equals(""))
            {
                QuestionModel XandP = PackageDal.GetQuestion(indexExam.Id, _columnsID);
                if (XandP == null)
                {
                    indexExam.Content = "";
                    indexExam.Result = "";
                    indexExam.Parser = "";
                    indexExam.Skill = "";
                }
                else
                {
                    indexExam.Content = XandP.Content;

                    if (indexExam.ShowType.Equals("2"))
                    {
                        if (QuesTypes.GetResult(indexExam.Subtype) == 1 || QuesTypes.GetResult(indexExam.Subtype) == 2 || QuesTypes.GetResult(indexExam.Subtype) == 3)
                        {
                            indexExam.Result = QuestionUtil.GetRichTextBoxText(XandP.Result);
                        }
                        else
                        {
                            indexExam.Result = XandP.Result;
                        }
                    }
                    else if (indexExam.ShowType.Equals("3"))
                    {
                        indexExam.Result = QuestionUtil.GetFilecontentByPath(XandP.Result).Trim();
                    }
                    else
                    {
                        indexExam.Result = XandP.Result;
                    }
                    indexExam.Parser = XandP.Parser;
                    indexExam.Skill = XandP.Skill;

                    indexExam.ParserSoundFile = PkgGeter.GetFile(indexExam.Id, _columnsID, indexExam.Id + ".parser.mp3");
                    indexExam.SkillSoundFile = PkgGeter.GetFile(indexExam.Id, _columnsID, indexExam.Id + ".skill.mp3");
                }

            }
            // Unlike loadData(), the navigation bar's item count is not reset here.
            ShowQuesContent(indexExam.Content, null);          
            VisableTS();
            SetSkillEnable();
            BtnHide(0);

        }

        //计时器
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Worked example with readtime 3: the first tick shows 2, the second shows 1, and the
            // third enables both labels with their normal images, hides the number and stops the
            // timer. At the 1000 ms interval that is about three seconds.
            if (readtime <= 1)
            {
                lblNum.Visible = false;
                lblNo.Enabled = true;
                lblYes.Enabled = true;

                lblNo.Image = Resources.不会做正常;
                lblYes.Image = Resources.会做正常;

                timer2.Stop();
            }
            else
            {
                readtime--;
                pnlQuesContent.Visible = true;
                lblNum.Visible = true;

                lblNo.Image = Resources.不会做灰度;
                lblYes.Image = Resources.会做灰度;

                lblNo.Enabled = false;
                lblYes.Enabled = false;
            }
            lblNum.Enabled = true;
            lblNum.Text = readtime.ToString();
        }

        /// <summary>
        /// A面，不会做按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNo_Click(object sender, EventArgs e)
        {
            // For "can't do", the analysis is preferred ("j") when Parser is non-empty and
            // SetPaserEnable accepts it; otherwise the answer ("d") is shown. Whatever the first
            // check set, the branches below leave pictureBox2 visible for analysis and hidden for
            // answer.
            BtnHide(1);
            if (indexExam.Result == null || indexExam.Result == "" || indexExam.Parser == null || indexExam.Parser == "")
                pictureBox2.Visible = false;
            else
                pictureBox2.Visible = true;
            lblTS.Visible = false;
            if (indexExam.Parser == null || indexExam.Parser == "" || !SetPaserEnable())
            {
                state = "d";
            }
            else
            {
                state = "j";
            }
            if (state == "j")
            {
                label2.Text = "不要灰心哦，看一下解析，是不是能打开你的思路呢？";
                if (indexExam == null)
                {
                    ShowParser("", "1");
                }
                else
                {
                    // Analysis is shown as RTF when it contains "rtf" after position 0, otherwise
                    // as plain text.
                    ShowParser(indexExam.Parser, indexExam.Parser.IndexOf("rtf") > 0 ? null : "1");
                }
                pictureBox2.Visible = true;
            }
            else if (state == "d")
            {
                label2.Text = "我们来参考答案看一看吧！";
                if (indexExam == null)
                {
                    ShowParser("", "1");
                }
                else
                {
                    // A PlumplyJudge of "是" shows Result as plain text; any other value loads it
                    // as RTF.
                    if (indexExam.PlumplyJudge.Equals("是"))
                    {
                        ShowParser(indexExam.Result, "1");
                    }
                    else
                        ShowParser(indexExam.Result, null);
                }
                pictureBox2.Visible = false;
            }
           
        }


        /// <summary>
        /// A面，会做按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblYes_Click(object sender, EventArgs e)
        {
            // For "can do", the answer is preferred whenever Result is non-empty, and the analysis
            // is shown only when there is no answer. pictureBox2 stays visible only when both
            // Result and Parser are non-empty.
            BtnHide(1);
            lblTS.Visible = false;
            if (indexExam.Result == null || indexExam.Result == "" || indexExam.Parser == null || indexExam.Parser == "")
                pictureBox2.Visible = false;
            else
                pictureBox2.Visible = true;
            if (indexExam.Result == null || indexExam.Result == "")//不存在
            {
                state = "j";
            }
            else//存在
            {
                state = "d";
            }
            if (state == "j")
            {
                label2.Text = "不要灰心哦，看一下解析，是不是能打开你的思路呢？";
                if (indexExam == null)
                {
                    this.ShowParser("", "1");
                }
                else
                {
                    ShowParser(indexExam.Parser, indexExam.Parser.IndexOf("rtf") > 0 ? null : "1");
                }
            }
            else if (state == "d")
            {
                label2.Text = "参考一下答案，检查检查你做的对吗？";
                if (indexExam == null)
                {
                    ShowParser("", "1");
                }
                else
                {
                    if (indexExam.PlumplyJudge.Equals("是"))
                    {
                        ShowParser(indexExam.Result, "1");
                    }
                    else
                        ShowParser(indexExam.Result, null);
                }
            }

        }

        //解析是否可用
        private bool SetPaserEnable()
        {
            // Renders Parser into a scratch box using the same RTF test as the display code, then
            // disposes the box on both return paths.
            RichTextBox rtfpaser = new RichTextBox();
            if (indexExam.Parser.IndexOf("rtf") > 0)
            {
                rtfpaser.Rtf = indexExam.Parser;
            }
            else
            {
                rtfpaser.Text = indexExam.Parser;
            }
            //解析
            if ((rtfpaser.Text.Trim().Length == 0 && indexExam.Parser.Length < 200) || rtfpaser.Text == null || rtfpaser.Text.Length <= 0)
            {//解析无效
                rtfpaser.Dispose();
                return false;
            }
            rtfpaser.Dispose();
            return true;
        }

        //解析和答案显示
        private void ShowParser(string content, string stype)
        {
            // Same clear, RTF-or-text choice and zoom nudge as ShowQuesContent, applied to the
            // answer box.
            this.rtfanswer.Rtf = null;
            this.rtfanswer.Clear();
            if (stype == null || stype=="")
            {
                this.rtfanswer.Rtf = content;
            }
            else
            {
                this.rtfanswer.Text = content;
            }

            if (rtfanswer.ZoomFactor == UtilControl.Learn.UCRate.CommonValue)
            {
                rtfanswer.ZoomFactor += 0.001f;
            }
            else
            {
                rtfanswer.ZoomFactor = UtilControl.Learn.UCRate.CommonValue;
            }

        }

       //解析和答案切换
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Toggles between answer and analysis and swaps the prompt text to match. The same
            // PlumplyJudge and "rtf" rules decide how each one is loaded.
            if (state.Equals("j")) 
            {
                state = "d";
                label2.Text = "我们来参考答案看一看吧！";
                if (indexExam == null)
                {
                    ShowParser("", "1");
                }
                else
                {
                    if (indexExam.PlumplyJudge.Equals("是"))
                    {
                        ShowParser(indexExam.Result, "1");
                    }
                    else
                        ShowParser(indexExam.Result, null);
                }
            }
            else if (state.Equals("d")) 
            {
                state = "j";
                label2.Text = "我们还可以看一看这道题的解析!";
                if (indexExam == null)
                {
                    ShowParser("", "1");
                }
                else
                {
                    ShowParser(indexExam.Parser, indexExam.Parser.IndexOf("rtf") > 0 ? null : "1");
                }
            }
        }

        //启动技巧归纳
        private void lblJTJQ_Click(object sender, EventArgs e)
        {
            // The skill form opens in "rtf" mode with the current question's Skill. It is hidden
            // while FormUtil.ShowPopup runs and made visible afterward.
            FormShowSkill formskill = new FormShowSkill();
            formskill.Visible = false;
            formskill.State = "rtf";
            formskill.ShowInfo = indexExam.Skill;
            formskill.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            FormUtil.ShowPopup(formskill);
            formskill.Visible = true;
        } 
    }
}
