/*
 * Shows the questions of one column as a quiz view. On load it fetches the question ids of the
 * column's first exam, gives the scroll strip one item per question and displays the first one on
 * the left. A grouped question (SubOwner "1") also gets a sub-question strip, and the chosen
 * sub-question is shown on the right. Before the answer, parse or skill text is revealed for an
 * unseen question or sub-question, ucYesNo1 asks the user, and the reply stores its id in
 * clickedlist so a later visit skips the prompt. The three result labels keep their state in Tag:
 * "0" idle, "1" pressed, "-1" no content.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using UtilControl;
using UtilControl.Page;

using BaseView;
using QuestionMain.ViewManager;
using QuestionMain.TimeController;
using QuestionMain.UCShower;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;

namespace QuestionMain.QuesView
{
    public partial class DTShower : V_ClomunView
    {
        public DTShower()
        {
            InitializeComponent();
            // Reparenting onto the background picture box lets the control's Transparent back
            // colour show the picture instead of the user control's white.
            ucListItems1.Parent = pbbg;
        }

        /// <summary>
        /// 当前题目ID号
        /// </summary>
        private string nowqstid = "";

        /// <summary>
        /// 自定义表单关闭时的处理
        /// </summary>
        public override void BeforeClose()
        {
            // Adds nothing beyond the base close handling.
            base.BeforeClose();
        }

        /// <summary>
        /// 试题已经回答记录
        /// </summary>
        List<string> clickedlist = null;

        private void ucSimpleQstShow1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 当前显示题目的索引
        /// </summary>
        int index = 0;

        /// <summary>
        /// 当前栏目中的题目ID数组
        /// </summary>
        string[] qstids = null;

        /// <summary>
        /// The strip's selectedIndex is the position in qstids; clicking the question already shown
        /// does nothing, so its prompt state is not reset.
        /// </summary>
        private void scrollList11_OnClick(object sender, EventArgs e)
        {
            int item = scrollList11.selectedIndex;
            if (item == index)
                return;
            index = item;
            ShowQuestMain(item);
        }

        /// <summary>
        /// 试题Model
        /// </summary>
        QuestionModel nowmodel = null;

        private void DTShower_Load(object sender, EventArgs e)
        {
            // Starttime is set before the ColumnID check, so it is recorded even when no question
            // can be shown.
            Starttime = DateTime.Now;
            // The answered-id list is created fresh on each load, so prompts return after the view
            // is reloaded.
            clickedlist = new List<string>();

            // Without a column nothing can be queried, so InitAll is skipped and the view stays
            // empty.
            if (ColumnID == null || ColumnID == "")
            {
                MessageBoxForm.Show("未设置栏目编号，无法显示题目！", "系统提示");
                return;
            }

            // ucShowerByType1 needs the column before any content is shown; ShowOptionInfo later
            // overwrites it with the model's own column.
            this.ucShowerByType1.ColumnID = this.ColumnID;

            InitAll();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitAll()
        {
            // Only the first exam found for the column is used; if none is found, qstids is not
            // assigned and the message below is shown.
            string[] examids = QuesDal.GetExamIDByColumnID(ColumnID);
            if (examids.Length >0)
            {
                List<string> QstIDList = QuesDal.getExamQuestIDs(examids[0], ColumnID);
                // A null list stops with a message; an empty list falls through to the same
                // message further down.
                if (QstIDList == null)
                {
                    MessageBoxForm.Show("栏目" + ColumnID + "未找到相关试题！", "系统提示");
                    return;
                }
                else
                {
                    qstids = QstIDList.ToArray();
                }
            }

            if (qstids != null && qstids.Length != 0)
            {
                // One strip item per question id, so strip index k maps to qstids[k].
                scrollList11.setItemCount(qstids.Length);

                ShowQuestMain(0);
            }
            else
            {
                MessageBoxForm.Show("栏目" + ColumnID + "未找到相关试题！", "系统提示");
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void ResetRight()
        {
            //  显示小题列表的进度条 ucListItems1
            this.ucListItems1.Reset();
            this.ucSimpleQstShow2.Reset();
            this.ucSimpleQstShow2.Visible = false;
            this.ucYesNo1.Reset();
            pntimercontrol.Visible = false;
            ucListItems1.Visible = false;

            this.ucShowerByType1.Reset();

            showoptionbtn(false);
            // Every label returns to "0" (available, not pressed) before ShowQuestMain marks
            // missing parse or skill content as "-1"; this order matters, because otherwise a "-1"
            // from the previous question would carry over.
            lblDA.Tag = lblJie.Tag = lblJQ.Tag = "0";
            lblDA.Image = lblJie.Image = lblJQ.Image = Properties.Resources.按钮正常;
            lblDA.ForeColor = lblJie.ForeColor = lblJQ.ForeColor = System.Drawing.Color.Black;
            pnresult.Visible = false;
            lbhr.Visible = false;

        }

        /// <summary>
        /// 是否正在显示复合题
        /// </summary>
        private bool isshhowingcomplex = false;

        /// <summary>
        /// 当前小题的id
        /// </summary>
        private string nowsubqstid = null;

        /// <summary>
        /// 显示整道复合题的相关内容
        /// </summary>
        /// <param name="k">题目索引</param>
        private void ShowQuestMain(int k)
        {

            //  初始化相关控件状态
            ResetRight();

            //  显示整套题
            nowqstid = qstids[k];
            // The content id follows the question so ucShowerByType1 shows material of the current
            // question.
            this.ucShowerByType1.ContentID = this.nowqstid;
            QuestionModel qstmodel = QuesDal.GetQuestModelSimple(nowqstid, ColumnID);

            nowmodel = qstmodel;

            // SubOwner "1" marks a grouped question: answers and prompts belong to its
            // sub-questions, so nothing is asked here until a sub-question is picked in
            // ucListItems1.
            if (qstmodel.SubOwner == "1")
            {
                isshhowingcomplex = true;
                //  查询小题信息
                this.ucListItems1.SetItemsCount(qstmodel.SubQuestID.Count);
                ucListItems1.Visible = true;
                ucSimpleQstShow2.Visible = true;
                ucListItems1.lbnext.Text = "";
                ucListItems1.lbpre.Text = "";
                this.btnKill.Visible = false;
                // With btnKill hidden, the left view takes the full height (bottom at 86 + 520 =
                // 606).
                this.ucSimpleQstShow1.Size = new System.Drawing.Size(510, 520);
            }
            else
            {
                isshhowingcomplex = false;
                // A blank or whitespace parse text marks lblJie as unavailable, so it stays hidden
                // and is skipped by the No path.
                if (qstmodel.Parser == null || qstmodel.Parser.Trim() == "")
                {
                    lblJie.Tag = "-1";
                }

                if (qstmodel.Skill == null || qstmodel.Skill.Trim() == "")
                {
                    lblJQ.Tag = "-1";
                    killstat(false);
                }
                else
                {
                    killstat(true);
                }

                // An unseen question shows the yes/no prompt; a seen one goes straight to the
                // result labels without asking again.
                if (!clickedlist.Contains(nowqstid))
                {
                    //  询问用户是否会做
                    ucYesNo1.InitView(true);
                    pntimercontrol.Visible = true;
                }
                else
                {
                    showoptionbtn(true);
                    pnresult.Visible = true;
                }
            }

            ucSimpleQstShow1.Question = qstmodel;
            ucSimpleQstShow1.FreshView();
        }

        /// <summary>
        /// 设置技巧按钮是否显示
        /// </summary>
        /// <param name="flag">是否显示</param>
        private void killstat(bool flag)
        {
            // With a skill, the left view is 465 high (bottom 86 + 465 = 551), which leaves room
            // for btnKill at y 557; without one it grows to 520.
            if (flag)
            {
                btnKill.Visible = true;
                ucSimpleQstShow1.Size = new System.Drawing.Size(510, 465);
            }
            else
            {
                btnKill.Visible = false;
                ucSimpleQstShow1.Size = new System.Drawing.Size(510, 520);
            }
        }

        /// <summary>
        /// 是否有技巧、解析等
        /// </summary>
        private void showoptionbtn(bool flag)
        {
            // A false flag leaves all labels as they are; hiding them is done by making pnresult
            // invisible.
            if (flag)
            {
                if (lblJie.Tag.ToString() == "-1")
                {
                    lblJie.Visible = false;
                }
                else 
                {
                    lblJie.Visible = true;
                }

                if (lblJQ.Tag.ToString() == "-1")
                {
                    lblJQ.Visible = false;
                }
                else
                {
                    lblJQ.Visible = true;
                }
            }
        }

        /// <summary>
        /// clickedlist holds question ids and sub-question ids together, and both ShowQuestMain and
        /// ShowSubQst check it.
        /// </summary>
        private void SetClickedIDList()
        {
            // The whole question is recorded, and the current sub-question while a grouped
            // question is shown (for a plain one nowsubqstid still holds the last sub-question
            // viewed).
            if (!this.clickedlist.Contains(nowqstid))
            {
                this.clickedlist.Add(nowqstid);
            }

            if (isshhowingcomplex && !clickedlist.Contains(nowsubqstid))
            {
                clickedlist.Add(nowsubqstid);
            }
        }

        private void ucYesNo1_YesClicked(object sender, EventArgs e)
        {
            pntimercontrol.Visible = false;
            lblDA.Visible = true;
            pnresult.Visible = true;
            // Opening the answer through its click handler reuses the pressed-state and content
            // logic; SetClickedIDList then marks the item as answered.
            lblDA_Click(lblDA, null);

            SetClickedIDList();

            if (isshhowingcomplex)
            {
                this.lbhr.Visible = true;
            }

            // lblJQ ends up hidden even if showoptionbtn inside lblDA_Click made it visible just
            // before.
            this.lblJQ.Visible = false;

        }

        private void ucYesNo1_NOClicked(object sender, EventArgs e)
        {
            pntimercontrol.Visible = false;
            // show records whether a text is already open, giving the order parse, then skill,
            // then answer; e.g. parse blank and skill present opens the skill, and with both blank
            // the answer opens.
            bool show = false;
            if (lblJie.Tag.ToString() != "-1")
            {
                lblJie.Visible = true;
                lblJie_Click(lblJie, null);
                show = true;
            }
            if (lblJQ.Tag.ToString() != "-1")
            {
                lblJQ.Visible = true;
                if (!show)
                {
                    lblJQ_Click(lblJQ, null);
                }
                show = true;
            }
            if (!show)
            {
                this.lblDA.Visible = true;
                this.lblDA_Click(lblDA, null);
            }
            pnresult.Visible = true;
            SetClickedIDList();

            if (isshhowingcomplex)
            {
                this.lbhr.Visible = true;
            }
            this.lblJQ.Visible = false;
        }

        private void lblDA_Click(object sender, EventArgs e)
        {
            if (lblDA.Tag.ToString() == "1") return;
            lblDA.Image = Properties.Resources.按钮按下;
            lblDA.ForeColor = Color.White;
            lblDA.Tag = "1";

            // Each other label is reset to "0" unless it is "-1", so unavailable labels keep their
            // mark.
            this.lblJie.Tag = (this.lblJie.Tag.ToString() != "-1" ? "0" : "-1");
            this.lblJQ.Tag = (this.lblJQ.Tag.ToString() != "-1" ? "0" : "-1");
            lblJie.Image =lblJQ.Image = Properties.Resources.按钮正常;
            lblJie.ForeColor = lblJQ.ForeColor = Color.Black;

            ShowOptionInfo(0);

            showoptionbtn(true);
        }

        /// <summary>
        /// 显示答案、技巧等各种信息
        /// </summary>
        /// <param name="k">0答案，1解析，2技巧</param>
        private void ShowOptionInfo(int k)
        {
            QuestionModel showmodel;
            // For a grouped question the text comes from the current sub-question, so ShowSubQst
            // must have loaded nowsubmodel first.
            if (nowmodel.SubOwner == "1")
            {
                showmodel = nowsubmodel;
            }
            else
            {
                showmodel = nowmodel;
            }

            ucShowerByType1.ContentID = showmodel.Id;
            ucShowerByType1.ColumnID = showmodel.ColumnID;

            string content = "";

            switch (k)
            {
                case 0:
                    content = showmodel.Result;
                    break;
                case 1:
                    content = showmodel.Parser;
                    break;
                case 2:
                    content = showmodel.Skill;
                    break;
            }

            // ShowType "1", "2" and "3" select text, RTF and HTML rendering; any other value
            // leaves the shower unchanged.
            switch (showmodel.ShowType)
            {
                case "1"://TXT
                    ucShowerByType1.ShowContent(QuesDAL.QuestEnum.QuestContentType.Text, content);
                    break;
                case "2"://RTF
                    ucShowerByType1.ShowContent(QuesDAL.QuestEnum.QuestContentType.Rtf, content);
                    break;
                case "3"://HTM
                    ucShowerByType1.ShowContent(QuesDAL.QuestEnum.QuestContentType.Htm, content);
                    break;
            }

        }

        private void lblJie_Click(object sender, EventArgs e)
        {
            if (lblJie.Tag.ToString() == "1") return;
            lblJie.Image = Properties.Resources.按钮按下;
            lblJie.ForeColor = Color.White;
            lblJie.Tag = "1";


            // The answer label is set to "0" without a check because it is never marked "-1".
            this.lblDA.Tag = "0";
            this.lblJQ.Tag = (this.lblJQ.Tag.ToString() != "-1" ? "0" : "-1");

            lblDA.Image = lblJQ.Image = Properties.Resources.按钮正常;
            lblDA.ForeColor = lblJQ.ForeColor = Color.Black;

            ShowOptionInfo(1);

            showoptionbtn(true);
        }

        private void lblJQ_Click(object sender, EventArgs e)
        {
            if (lblJQ.Tag.ToString() == "1") return;
            lblJQ.Image = Properties.Resources.按钮按下;
            lblJQ.ForeColor = Color.White;
            lblJQ.Tag = "1";

            this.lblDA.Tag = "0";
            this.lblJie.Tag = (this.lblJie.Tag.ToString() != "-1" ? "0" : "-1");
            lblDA.Image = lblJie.Image = Properties.Resources.按钮正常;
            lblDA.ForeColor = lblJie.ForeColor = Color.Black;

            ShowOptionInfo(2);
            showoptionbtn(true);
        }

        /// <summary>
        /// Same as ResetRight but keeps the sub-question strip, ucSimpleQstShow2 and the left view
        /// as they are, so switching sub-questions leaves the grouped question on screen.
        /// </summary>
        private void ResetSub()
        {
            this.ucYesNo1.Reset();
            pntimercontrol.Visible = false;
            this.ucShowerByType1.Reset();

            showoptionbtn(false);
            lblDA.Tag = lblJie.Tag = lblJQ.Tag = "0";
            lblDA.Image = lblJie.Image = lblJQ.Image = Properties.Resources.按钮正常;
            lblDA.ForeColor = lblJie.ForeColor = lblJQ.ForeColor = Color.Black;
            pnresult.Visible = false;
            lbhr.Visible = false;
        }

        private void ucListItems1_ItemClick(object sender, EventArgs e)
        {
            // This local index is the sub-question position and hides the field index, which keeps
            // the outer question position.
            int index = (sender as UCListItems).NowIndex;

            ShowSubQst(index);
        }

        QuestionModel nowsubmodel = null;

        /// <summary>
        /// Sub-question ids come from nowmodel.SubQuestID, so ShowQuestMain must have loaded a
        /// grouped question first.
        /// </summary>
        private void ShowSubQst(int index)
        {

            //  初始化相关控件状态
            ResetSub();

            //  显示小题
            nowsubqstid = nowmodel.SubQuestID[index];
            nowsubmodel = QuesDal.GetQuestModelSimple(nowsubqstid, ColumnID);

            if (nowsubmodel.Parser == null || nowsubmodel.Parser.Trim()=="")
            {
                lblJie.Tag = "-1";
            }
            if (nowsubmodel.Skill == null || nowsubmodel.Skill.Trim()=="")
            {
                lblJQ.Tag = "-1";
                // killstat can show btnKill again here, even though ShowQuestMain hid it for the
                // grouped question.
                killstat(false);
            }
            else
            {
                killstat(true);
            }

            ucSimpleQstShow2.Question = nowsubmodel;

            ucSimpleQstShow2.FreshView();

            if (!clickedlist.Contains(nowsubqstid))
            {
                pntimercontrol.Visible = true;
                this.ucYesNo1.InitView(true);
            }
            else
            {
                showoptionbtn(true);
                pnresult.Visible = true;
                // For an already answered sub-question the separator is shown together with the
                // result labels, as after a yes/no reply.
                this.lbhr.Visible = true;
            }

        }

        private void ucListItems1_Load(object sender, EventArgs e)
        {

        }

        private void lblJQ_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = (sender as Label);
            // Hover effects apply only to idle labels; pressed ("1") and unavailable ("-1") labels
            // keep their look.
            if (lbl.Tag.ToString() == "0")
            {
                lbl.Image = global::QuestionMain.Properties.Resources.按钮选中;
                lbl.ForeColor = Color.White;
            }
        }

        private void lblJQ_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (sender as Label);
            if (lbl.Tag.ToString() == "0")
            {
                lbl.Image = global::QuestionMain.Properties.Resources.按钮正常;
                lbl.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 显示技巧、窍门
        /// </summary>
        private void btnKill_Click(object sender, EventArgs e)
        {

            // 现在题目技巧：显示小题时是小题的
            QuestionModel model = isshhowingcomplex ? nowsubmodel : nowmodel;
            string SkillInfo = model.Skill;
            FormShowSkill form = new FormShowSkill();
            // The form's State follows the same ShowType codes as ShowOptionInfo; for other codes
            // State is not set.
            switch (model.ShowType)
            {
                case "1":
                    form.State = "txt";
                    break;
                case "2":
                    form.State = "rtf";
                    break;
                case "3":
                    form.State = "htm";
                    break;
            }
            // The form stays hidden while its content and position are set, and is made visible
            // only after ShowPopup.
            form.Visible = false;
            form.ShowInfo = SkillInfo;
            form.StartPosition = FormStartPosition.CenterScreen;
            QuestionMain.BaseForm.FormUtil.ShowPopup(form);
            form.Visible = true;
        }


    }

}
