/*
 * Shows the questions of one column in a WinForms user control. On load it fetches the question
 * ids for the column's first exam, fills the scroll list and shows the first question on the left
 * in ucSimpleQstShow1. A grouped question (SubOwner "1") instead fills ucListItems1 with one item
 * per sub-question, and clicking an item loads that sub-question into the right panel. A question
 * or sub-question whose id is not yet in clickedlist first shows the ucYesNo1 panel; either choice
 * there records the id and opens the result panel. The result panel's answer, parse and skill
 * labels send the Result, Parser or Skill text to ucShowerByType1, and each label's Tag holds its
 * state: "0" normal, "1" pressed, "-1" no content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseView;
using QuestionMain.BaseForm;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using QuestionMain.Properties;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// The fields above carry state between the scroll list, the sub-question list and the result
    /// buttons. index starts at 0, the same question InitAll shows first. nowsubmodel stays set
    /// after leaving a grouped question, so code reads it only while nowmodel is grouped.
    /// </summary>
    public class DTShower1600 : V_ClomunView
    {
        /// <summary>
        /// 已经点击过的题目：用于判定是否需要重新点击
        /// </summary>
        List<string> clickedlist;
        //记录上一个索引号
        //跟随进栏目的时候，不执行点击
        private int index;
        //栏目下题目id集合
        private string[] qstids;
        //当前题目对象
        private QuestionModel nowmodel;

        //是否正在显示组合题
        private bool isshhowingcomplex;

        //当前子题目编号
        private string nowsubqstid;
        //子题目
        private QuestionModel nowsubmodel;
        //当前题目编号
        private string nowqstid = "";

        /// <summary>
        /// 显示题目的构造函数
        /// </summary>
        public DTShower1600()
        {
            InitializeComponent();
            // Re-parenting moves the list inside the picture box that fills the control at (0,0),
            // so its designer location (672,50) stays the same on screen and it draws above the
            // background.
            this.ucListItems1.Parent = pbbg;
        }

        /// <summary>
        /// 关闭界面之前任务
        /// </summary>
        public override void BeforeClose()
        {
            base.BeforeClose();
        }

        private void ucSimpleQstShow1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 滚动条的事件处理函数：这里只处理简单题，复合题的
        /// 逻辑在点选下方<下一题时看>按钮中实现
        /// </summary>
        private void scrollList11_OnClick(object sender, EventArgs e)
        {
            // selectedIndex from the scroll list is used directly as an index into qstids.
            int index = this.scrollList11.selectedIndex;
            //题目矫正
            if (index == this.index)
            {
                // Reselecting the question on show does nothing. At start index is 0, so a first
                // click on item 0 leaves the view and its timer untouched.
                return;
            }
            this.index = index;
            ShowQuestMain(index);
        }

        private void DTShower_Load(object sender, EventArgs e)
        {
            // Starttime is set before the ColumnID check, so it is recorded even when no questions
            // load.
            base.Starttime = DateTime.Now;
            //点击id集合
            clickedlist = new List<string>();
            //防备条件
            if (this.ColumnID == null || this.ColumnID == "")
            {
                // Returning here skips InitAll, so qstids stays null and the scroll list stays
                // empty.
                MessageBoxForm.Show("未设置栏目编号，无法显示题目！", "系统提示");
                return;
            }
            InitAll();
        }

        /// <summary>
        /// 初始化试卷信息
        /// </summary>
        private void InitAll()
        {
            //获取科目id栏目对应的id集合
            string[] subids = QuestionMain.QuesDAL.QuesDal.GetExamIDByColumnID(this.ColumnID);
            //不为空
            if (subids.Length != 0)
            {
                // Only the first exam id for the column is queried. When subids is empty, qstids
                // stays null and the check below reports no questions.
                List<string> ids = QuestionMain.QuesDAL.QuesDal.getExamQuestIDs(subids[0], this.ColumnID);
                if (ids == null)
                {
                    MessageBoxForm.Show("栏目" + ColumnID + "未找到相关试题！", "系统提示");
                    return;
                }
                this.qstids = ids.ToArray();
            }

            if (qstids != null && qstids.Length != 0)
            {
                // Example: 5 ids give 5 scroll items, and question qstids[0] is shown at once
                // because index is still 0.
                this.scrollList11.setItemCount(qstids.Length);

                //立即显示
                this.ShowQuestMain(index);

                return;
            }
            MessageBoxForm.Show("栏目" + ColumnID + "未找到相关试题！", "系统提示");
            return;

        }

        /// <summary>
        /// 重置右边区域
        /// </summary>
        public void ResetRight()
        {
            // Every show starts from this reset, so no state from the previous question survives
            // into the next.
            this.ucListItems1.Reset();
            this.ucSimpleQstShow2.Reset();
            ucSimpleQstShow2.Visible = false;
            this.ucYesNo1.Reset();
            this.pntimercontrol.Visible = false;
            this.ucListItems1.Visible = false;       


            ucShowerByType1.Reset();
            this.showoptionbtn(false);

            // All three tags go back to "0" here; ShowQuestMain then marks parse or skill "-1"
            // where the new question lacks them, so this reset must run first.
            this.lblDA.Tag = this.lblJie.Tag = this.lblJQ.Tag = "0";
            this.lblDA.Image = this.lblJie.Image = this.lblJQ.Image = Resources.按钮正常;

            lblDA.ForeColor = lblJie.ForeColor = lblJQ.ForeColor = Color.Black;

            this.pnresult.Visible = false;
            this.lbhr.Visible = false;
        }

        /// <summary>
        /// 显示题目
        /// </summary>
        /// <param name="k"></param>
        private void ShowQuestMain(int k)
        {
            //1.恢复初始值
            ResetRight();

            // k must be a valid index into qstids; the scroll list count set in InitAll keeps it
            // in range.
            nowqstid = qstids[k];

            //实例化该题目（简单信息即可） 
            QuestionModel model = QuesDal.GetQuestModelSimple(nowqstid, this.ColumnID);
            this.nowmodel = model;
            //2.判断是不是组合题(以及以子题目的方式显示)
            if (model.SubOwner == "1")
            {
                //我已经显示小题了
                this.isshhowingcomplex = true;
                //2.1 设置子题目个数
                //2.2 设置子题目显示
                this.ucListItems1.SetItemsCount(model.SubQuestID.Count);
                // No sub-question is loaded here. ShowSubQst runs from ucListItems1_ItemClick, and
                // only then is nowsubmodel set for ShowOptionInfo and btnKill_Click.
                this.ucListItems1.Visible = true;
                this.ucSimpleQstShow2.Visible = true;

                this.ucListItems1.lbnext.Text = "";
                this.ucListItems1.lbpre.Text = "";

                // The left view takes its full height of 630 and btnKill is hidden; ShowSubQst
                // sets both again from the chosen sub-question's skill.
                this.ucSimpleQstShow1.Size = new Size(637, 630);
                this.btnKill.Visible = false;

            }
            else
            {
                //我显示的是父题目
                this.isshhowingcomplex = false;
                //2.3 处理显示隐藏问题
                if (model.Parser == null || model.Parser.Trim() == "")
                {
                    // "-1" keeps the parse label hidden in showoptionbtn and makes
                    // lblJQ_MouseEnter ignore it.
                    lblJie.Tag = "-1";
                }
                if (model.Skill == null || model.Skill.Trim() == "")
                {
                    lblJQ.Tag = "-1";
                    killstat(false);
                }
                else
                {
                    killstat(true);
                }

                //2.4 是不是已经点过了
                if (!clickedlist.Contains(nowqstid))
                {
                    // A question not yet answered shows the countdown panel. Its Yes/No events
                    // then record the id through SetClickedIDList.
                    this.ucYesNo1.InitView(true);//重置显示时间
                    this.pntimercontrol.Visible = true;
                }
                else
                {
                    // A question seen before skips the countdown and shows the result panel with
                    // only the labels whose tag isn't "-1". Nothing is sent to ucShowerByType1
                    // until a label is clicked.
                    showoptionbtn(true);
                    this.pnresult.Visible = true;
                }

            }

            //3.为上面的排版界面发数据（确保之前做了成功数据查询）
            this.ucSimpleQstShow1.Question = model;
            // Question must be assigned before FreshView, which draws it.
            this.ucSimpleQstShow1.FreshView();
        }

        private void killstat(bool flag)
        {
            // The view's height goes from 630 to 581 to make room for the 49-pixel btnKill.
            // Example: 86 + 581 = 667 ends above the button's top at 674, while 86 + 630 = 716
            // would cover it.
            if (flag)
            {
                btnKill.Visible = true;
                ucSimpleQstShow1.Size = new Size(637, 581);
            }
            else
            {
                btnKill.Visible = false;
                ucSimpleQstShow1.Size = new Size(637, 630);
            }
        }



        /// <summary>
        /// 根据button显示隐藏控制方法
        /// </summary>
        /// <param name="flag"></param>
        private void showoptionbtn(bool flag)
        {
            // With flag false nothing changes. Callers that reset pass false and hide pnresult
            // instead.
            if (flag)
            {
                //"解析"的处理
                if (lblJie.Tag.ToString() == "-1")
                {
                    this.lblJie.Visible = false;
                }
                else
                {
                    this.lblJie.Visible = true;

                }
                //"技巧"的处理
                if (lblJQ.Tag.ToString() == "-1")
                {
                    this.lblJQ.Visible = false;
                }
                else
                {
                    this.lblJQ.Visible = true;
                }
            }
        }


        /// <summary>
        /// 设置点过的条目名称
        /// </summary>
        private void SetClickedIDList()
        {
            //结果不在已经点过的结果集中
            if (!clickedlist.Contains(nowqstid))
            {
                // The Contains check keeps each id in the list only once, however often a question
                // is answered.
                clickedlist.Add(nowqstid);
            }

            // The sub-question on show is recorded only while a grouped question is shown; for a
            // simple question nowsubqstid still holds the last sub-question viewed. A sub-question
            // and its parent share the same clickedlist.
            if (isshhowingcomplex && !clickedlist.Contains(nowsubqstid))
            {
                clickedlist.Add(nowsubqstid);
            }
        }



        /// <summary>
        /// 选择打开的事件处理函数
        /// </summary>
        private void ucYesNo1_YesClicked(object sender, EventArgs e)
        {
            // Choosing Yes always goes straight to the answer, whatever parse or skill exist.
            this.pntimercontrol.Visible = false;

            this.lblDA.Visible = true;
            this.pnresult.Visible = true;
            // Calling the handler directly applies the same pressed state and content as a user
            // click; the null EventArgs is not read.
            lblDA_Click(lblDA, null);

            SetClickedIDList();

            if (isshhowingcomplex)
            {
                this.lbhr.Visible = true;
            }

            lblJQ.Visible = false;
        }

        /// <summary>
        /// 选择不打开的事件处理函数
        /// </summary>
        private void ucYesNo1_NOClicked(object sender, EventArgs e)
        {
            this.pntimercontrol.Visible = false;

            // flag records whether some content has been shown. Example: no Parser but a Skill
            // present gives lblJie "-1", so lblJQ_Click shows the skill and the answer is skipped;
            // with neither, the answer is shown.
            bool flag = false;
            if (lblJie.Tag.ToString() != "-1")
            {
                lblJie.Visible = true;
                lblJie_Click(lblJie, null);
                flag = true;
            }
            if (lblJQ.Tag.ToString() != "-1")
            {
                lblJQ.Visible = true;
                if (!flag)
                {
                    lblJQ_Click(lblJQ, null);
                }
                flag = true;
            }
            if (!flag)
            {
                lblDA.Visible = true;
                lblDA_Click(lblDA, null);
            }

            // Both branches record the id, so returning to this question later skips the
            // countdown.
            this.pnresult.Visible = true;
            SetClickedIDList();

            if (isshhowingcomplex)
            {
                this.lbhr.Visible = true;
            }
            lblJQ.Visible = false;
        }


        /// <summary>
        /// 答案按钮的单击事件
        /// </summary>
        private void lblDA_Click(object sender, EventArgs e)
        {
            //加判定
            if (lblDA.Tag.ToString() == "1")
            {
                // An already pressed label ignores further clicks, so the content is not sent
                // again.
                return;
            }

            this.lblDA.Image = Resources.按钮按下;
            this.lblDA.ForeColor = Color.White;
            this.lblDA.Tag = "1";

            //其他的按钮复位
            this.lblJie.Tag = this.lblJie.Tag.ToString() != "-1" ? "0" : "-1";
            this.lblJQ.Tag = this.lblJQ.Tag.ToString() != "-1" ? "0" : "-1";


            this.lblJie.Image = this.lblJQ.Image = Resources.按钮正常;
            lblJie.ForeColor = lblJQ.ForeColor = Color.Black;

            this.ShowOptionInfo(0);
            this.showoptionbtn(true);
        }

        /// <summary>
        /// k selects the text: 0 gives Result, 1 gives Parser and 2 gives Skill; any other k sends
        /// an empty string.
        /// </summary>
        private void ShowOptionInfo(int k)
        {
            //控制模式：取哪余题目模型的属性
            QuestionModel model;
            //当前看的是不是小体
            if (nowmodel.SubOwner == "1")
            {
                // For a grouped question the content comes from the sub-question chosen in
                // ShowSubQst, so nowsubmodel must already be loaded.
                model = nowsubmodel;
            }
            else
            {
                model = nowmodel;
            }

            //显示模式
            this.ucShowerByType1.ContentID = model.Id;
            this.ucShowerByType1.ColumnID = model.ColumnID;
            //显示模式
            string content = "";
            //显示内容
            switch (k)
            {
                case 0:
                    content = model.Result;
                    break;
                case 1:
                    content = model.Parser;
                    break;
                case 2:
                    content = model.Skill;
                    break;
            }

            // ShowType "1", "2" and "3" choose plain text, RTF or HTML rendering; any other value
            // leaves ucShowerByType1 unchanged.
            switch (model.ShowType)
            {


                case "1":
                    ucShowerByType1.ShowContent(QuestEnum.QuestContentType.Text, content);
                    break;
                case "2":
                    ucShowerByType1.ShowContent(QuestEnum.QuestContentType.Rtf, content);
                    break;
                case "3":
                    ucShowerByType1.ShowContent(QuestEnum.QuestContentType.Htm, content);
                    break;
                default:
                    break;
            }
        }




        /// <summary>
        /// 解析的单击事件
        /// </summary>
        private void lblJie_Click(object sender, EventArgs e)
        {
            // Same pattern as lblDA_Click. The answer tag is set to "0" without a check because
            // the answer label is never marked "-1".
            if (lblJie.Tag.ToString() == "1")
            {
                return;
            }

            this.lblJie.Image = Resources.按钮按下;
            this.lblJie.ForeColor = Color.White;
            this.lblJie.Tag = "1";
            //其他的按钮复位
            this.lblDA.Tag = "0";
            this.lblJQ.Tag = this.lblJQ.Tag.ToString() != "-1" ? "0" : "-1";


            this.lblDA.Image = this.lblJQ.Image = Resources.按钮正常;
            lblDA.ForeColor = lblJQ.ForeColor = Color.Black;

            this.ShowOptionInfo(1);
            this.showoptionbtn(true);
        }
        /// <summary>
        /// 技巧的点击事件
        /// </summary>
        private void lblJQ_Click(object sender, EventArgs e)
        {
            if (lblJQ.Tag.ToString() == "1")
            {
                return;
            }

            this.lblJQ.Image = Resources.按钮按下;
            this.lblJQ.ForeColor = Color.White;
            this.lblJQ.Tag = "1";
            //其他的按钮复位
            this.lblDA.Tag = "0";
            this.lblJie.Tag = this.lblJie.Tag.ToString() != "-1" ? "0" : "-1";

            this.lblDA.Image = this.lblJie.Image = Resources.按钮正常;
            lblDA.ForeColor = lblJie.ForeColor = Color.Black;

            this.ShowOptionInfo(2);
            this.showoptionbtn(true);
        }

        /// <summary>
        /// 重置右侧的各个组件
        /// </summary>
        private void ResetSub()
        {

            // Unlike ResetRight, this keeps ucListItems1 and ucSimpleQstShow2 visible, so the
            // grouped question's item list stays while a different sub-question is shown.
            this.ucYesNo1.Reset();
            this.pntimercontrol.Visible = false;
            this.ucShowerByType1.Reset();
            this.showoptionbtn(false);

            this.lblDA.Tag = this.lblJie.Tag = this.lblJQ.Tag = "0";
            this.lblDA.Image = this.lblJie.Image = this.lblJQ.Image = Resources.按钮正常;
            lblDA.ForeColor = lblJie.ForeColor = lblJQ.ForeColor = Color.Black;

            this.pnresult.Visible = false;
            this.lbhr.Visible = false;
        }

        /// <summary>
        /// 各个条目的点击事件
        /// </summary>
        private void ucListItems1_ItemClick(object sender, EventArgs e)
        {
            // sender is the UCListItems that raised the event, and its NowIndex is the item
            // chosen.
            int index = (sender as UtilControl.Page.UCListItems).NowIndex;
            ShowSubQst(index);
        }

        /// <summary>
        /// 显示子题目信息
        /// </summary>
        private void ShowSubQst(int index)
        {
            //恢复初始值
            ResetSub();

            //得到子题目信息
            nowsubqstid = nowmodel.SubQuestID[index];
            //实例化该题目（简单信息即可）
            nowsubmodel = QuesDal.GetQuestModelSimple(nowsubqstid, this.ColumnID);
            if (nowsubmodel.Parser == null || nowsubmodel.Parser.Trim() == "")
            {
                lblJie.Tag = "-1";
            }
            if (nowsubmodel.Skill == null || nowsubmodel.Skill.Trim() == "")
            {
                lblJQ.Tag = "-1";
                // This sets btnKill and the left view height from the sub-question's skill, as
                // killstat does for a simple question.
                this.btnKill.Visible = false;
                ucSimpleQstShow1.Size = new Size(637, 630);

            }
            else
            {
                this.btnKill.Visible = true;
                ucSimpleQstShow1.Size = new Size(637, 581);
            }


            //绑定排版的数据
            this.ucSimpleQstShow2.Question = nowsubmodel;
            this.ucSimpleQstShow2.FreshView();

            //已经被点击过
            if (!clickedlist.Contains(nowsubqstid))
            {
                this.pntimercontrol.Visible = true;
                this.ucYesNo1.InitView(true);
            }
            else
            {
                this.showoptionbtn(true);

                this.pnresult.Visible = true;
                // lbhr is shown with the result panel only for sub-questions, matching the Yes and
                // No handlers.
                this.lbhr.Visible = true;
            }
        }

        private void ucListItems1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 控制技巧和解析在不能显示的时候不接受鼠标事件
        /// </summary>
        private void lblJQ_MouseEnter(object sender, EventArgs e)
        {
            // All three result labels share these hover handlers. Only tag "0" reacts, so a
            // pressed label keeps its pressed image and a hidden one stays unchanged.
            Label lable = sender as Label;
            if (lable.Tag.ToString() == "0")
            {
                lable.Image = Resources.按钮选中;
                lable.ForeColor = Color.White;
            }
        }

        private void lblJQ_MouseLeave(object sender, EventArgs e)
        {
            Label lable = sender as Label;
            if (lable.Tag.ToString() == "0")
            {
                lable.Image = Resources.按钮正常;
                lable.ForeColor = Color.Black;
            }
        }



        /// <summary>
        /// 点击杀手锏事件
        /// </summary>
        private void btnKill_Click(object sender, EventArgs e)
        {
            // A sub-question on show enabled the button with its own skill.
            QuestionModel model = isshhowingcomplex ? nowsubmodel : nowmodel;
            string str = model.Skill;
            //使用定制的杀手锏窗体  
            FormShowSkill fss = new FormShowSkill();

            // ShowType is mapped to the form's State the same way ShowOptionInfo maps it to a
            // content type; other values leave State unset.
            switch (model.ShowType)
            {
                case "1":
                    fss.State = "txt";
                    break;
                case "2":
                    fss.State = "rtf";
                    break;
                case "3":
                    fss.State = "htm";
                    break;

            }
            // The form stays hidden while FormUtil.ShowPopup runs and is made visible only after
            // that call returns.
            fss.Visible = false;
            fss.ShowInfo = str;
            fss.StartPosition = FormStartPosition.CenterScreen;

            FormUtil.ShowPopup(fss);
            fss.Visible = true;

        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose then releases the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionMain.QuesView.DTShower1600));
            this.pnright = new System.Windows.Forms.Panel();
            this.lbhr = new System.Windows.Forms.Label();
            this.pntimercontrol = new System.Windows.Forms.Panel();
            this.pnresult = new System.Windows.Forms.Panel();
            this.lblJQ = new System.Windows.Forms.Label();
            this.lblJie = new System.Windows.Forms.Label();
            this.lblDA = new System.Windows.Forms.Label();
            this.ucListItems1 = new UtilControl.Page.UCListItems();
            this.pbbg = new System.Windows.Forms.PictureBox();
            this.lblTS = new System.Windows.Forms.Label();
            this.btnKill = new UtilControl.Other.ImageButton();
            this.ucSimpleQstShow1 = new QuestionMain.QuesGZ.UCSimpleQstShow();
            this.ucShowerByType1 = new QuestionMain.QuesView.UCShowerByType();
            this.ucYesNo1 = new QuestionMain.QuesView.UCYesNo();
            this.ucSimpleQstShow2 = new QuestionMain.QuesGZ.UCSimpleQstShow();
            this.scrollList11 = new QuestionMain.QuesView.DTScrollList1();
            this.pnright.SuspendLayout();
            this.pntimercontrol.SuspendLayout();
            this.pnresult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbbg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnright
            // 
            this.pnright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.pnright.Controls.Add(this.ucShowerByType1);
            this.pnright.Controls.Add(this.lbhr);
            this.pnright.Controls.Add(this.pntimercontrol);
            this.pnright.Controls.Add(this.ucSimpleQstShow2);
            this.pnright.Controls.Add(this.pnresult);
            this.pnright.Location = new System.Drawing.Point(667, 86);
            this.pnright.Name = "pnright";
            this.pnright.Size = new System.Drawing.Size(512, 636);
            this.pnright.TabIndex = 0;
            // 
            // lbhr
            // 
            this.lbhr.BackColor = System.Drawing.Color.White;
            this.lbhr.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbhr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(108)))), ((int)(((byte)(89)))));
            this.lbhr.Location = new System.Drawing.Point(0, 350);
            this.lbhr.Name = "lbhr";
            this.lbhr.Size = new System.Drawing.Size(512, 10);
            this.lbhr.TabIndex = 3;
            this.lbhr.Text = "-----------------------------------------------------------------------------------";
            this.lbhr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbhr.Visible = false;
            // 
            // pntimercontrol
            // 
            this.pntimercontrol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.pntimercontrol.Controls.Add(this.ucYesNo1);
            this.pntimercontrol.Dock = System.Windows.Forms.DockStyle.Top;
            this.pntimercontrol.Location = new System.Drawing.Point(0, 280);
            this.pntimercontrol.Name = "pntimercontrol";
            this.pntimercontrol.Size = new System.Drawing.Size(512, 70);
            this.pntimercontrol.TabIndex = 1;
            // 
            // pnresult
            // 
            this.pnresult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(202)))), ((int)(((byte)(138)))));
            this.pnresult.Controls.Add(this.lblJQ);
            this.pnresult.Controls.Add(this.lblJie);
            this.pnresult.Controls.Add(this.lblDA);
            this.pnresult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnresult.Location = new System.Drawing.Point(0, 596);
            this.pnresult.Name = "pnresult";
            this.pnresult.Size = new System.Drawing.Size(512, 40);
            this.pnresult.TabIndex = 2;
            // 
            // lblJQ
            // 
            this.lblJQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblJQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJQ.ForeColor = System.Drawing.Color.Black;
            this.lblJQ.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblJQ.Location = new System.Drawing.Point(412, 6);
            this.lblJQ.Name = "lblJQ";
            this.lblJQ.Size = new System.Drawing.Size(96, 29);
            this.lblJQ.TabIndex = 0;
            this.lblJQ.Text = "技巧";
            this.lblJQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJQ.Visible = false;
            this.lblJQ.Click += new System.EventHandler(this.lblJQ_Click);
            this.lblJQ.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblJQ.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // lblJie
            // 
            this.lblJie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblJie.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJie.ForeColor = System.Drawing.Color.Black;
            this.lblJie.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblJie.Location = new System.Drawing.Point(280, 6);
            this.lblJie.Name = "lblJie";
            this.lblJie.Size = new System.Drawing.Size(96, 29);
            this.lblJie.TabIndex = 0;
            this.lblJie.Text = "解析";
            this.lblJie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJie.Click += new System.EventHandler(this.lblJie_Click);
            this.lblJie.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblJie.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // lblDA
            // 
            this.lblDA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDA.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDA.ForeColor = System.Drawing.Color.Black;
            this.lblDA.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblDA.Location = new System.Drawing.Point(138, 6);
            this.lblDA.Name = "lblDA";
            this.lblDA.Size = new System.Drawing.Size(96, 29);
            this.lblDA.TabIndex = 0;
            this.lblDA.Text = "答案";
            this.lblDA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDA.Click += new System.EventHandler(this.lblDA_Click);
            this.lblDA.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblDA.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // ucListItems1
            // 
            this.ucListItems1.BackColor = System.Drawing.Color.Transparent;
            this.ucListItems1.Fldirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.ucListItems1.ImageItemChecked = global::QuestionMain.Properties.Resources.dt_item_checked;
            this.ucListItems1.ImageItemNormal = global::QuestionMain.Properties.Resources.dt_item_normal;
            this.ucListItems1.ImageItemOn = global::QuestionMain.Properties.Resources.dt_item_checked;
            this.ucListItems1.ImagenextNormal = global::QuestionMain.Properties.Resources.dt_nextimg1;
            this.ucListItems1.ImagenextOn = global::QuestionMain.Properties.Resources.dt_nextimg2;
            this.ucListItems1.ImagepreNormal = global::QuestionMain.Properties.Resources.dt_preimg1;
            this.ucListItems1.ImagepreOn = global::QuestionMain.Properties.Resources.dt_preimg2;
            this.ucListItems1.Itembgcolor = System.Drawing.Color.Transparent;
            this.ucListItems1.Itembgcolorchecked = System.Drawing.Color.Empty;
            this.ucListItems1.Itembgcoloron = System.Drawing.Color.Empty;
            this.ucListItems1.ItemFont = new System.Drawing.Font("宋体", 9F);
            this.ucListItems1.ItemFontChecked = null;
            this.ucListItems1.ItemFontOn = new System.Drawing.Font("宋体", 9F);
            this.ucListItems1.ItemForeColor = System.Drawing.Color.Black;
            this.ucListItems1.ItemForeColorChecked = System.Drawing.Color.Transparent;
            this.ucListItems1.ItemForeColorOn = System.Drawing.Color.Empty;
            this.ucListItems1.ItemMargin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.ucListItems1.ItemNextText = ">>";
            this.ucListItems1.ItemPreNextWidth = 18;
            this.ucListItems1.ItemPreText = "<<";
            this.ucListItems1.ItemWidth = 30;
            this.ucListItems1.Location = new System.Drawing.Point(672, 50);
            this.ucListItems1.Margin = new System.Windows.Forms.Padding(0);
            this.ucListItems1.Name = "ucListItems1";
            this.ucListItems1.NextColor = System.Drawing.Color.Black;
            this.ucListItems1.NextColorOn = System.Drawing.Color.Empty;
            this.ucListItems1.NowIndex = 0;
            this.ucListItems1.PreColor = System.Drawing.Color.Black;
            this.ucListItems1.PrecolorOn = System.Drawing.Color.Empty;
            this.ucListItems1.Size = new System.Drawing.Size(503, 30);
            this.ucListItems1.TabIndex = 0;
            this.ucListItems1.ItemClick += new System.EventHandler(this.ucListItems1_ItemClick);
            this.ucListItems1.Load += new System.EventHandler(this.ucListItems1_Load);
            // 
            // pbbg
            // 
            this.pbbg.BackgroundImage = global::QuestionMain.Properties.Resources.dtbj01600;
            this.pbbg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbbg.Location = new System.Drawing.Point(0, 0);
            this.pbbg.Name = "pbbg";
            this.pbbg.Size = new System.Drawing.Size(1200, 752);
            this.pbbg.TabIndex = 1;
            this.pbbg.TabStop = false;
            // 
            // lblTS
            // 
            this.lblTS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lblTS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTS.ForeColor = System.Drawing.Color.White;
            this.lblTS.Location = new System.Drawing.Point(673, 19);
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size(519, 27);
            this.lblTS.TabIndex = 2;
            // 
            // btnKill
            // 
            this.btnKill.BackColor = System.Drawing.Color.Transparent;
            this.btnKill.Btn_Text = "";
            this.btnKill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKill.DisableImage = null;
            this.btnKill.DownImage = null;
            this.btnKill.ImageEnter = global::QuestionMain.Properties.Resources.技巧选中last;
            this.btnKill.ImageLeave = global::QuestionMain.Properties.Resources.技巧正常last;
            this.btnKill.Location = new System.Drawing.Point(557, 674);
            this.btnKill.Name = "btnKill";
            this.btnKill.Size = new System.Drawing.Size(98, 49);
            this.btnKill.TabIndex = 27;
            this.btnKill.ToopTip_Text = "";
            this.btnKill.Visible = false;
            this.btnKill.Click += new System.EventHandler(this.btnKill_Click);
            // 
            // ucSimpleQstShow1
            // 
            this.ucSimpleQstShow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.ucSimpleQstShow1.BgColor = System.Drawing.Color.White;
            this.ucSimpleQstShow1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ucSimpleQstShow1.IsShowScal = true;
            this.ucSimpleQstShow1.Location = new System.Drawing.Point(19, 86);
            this.ucSimpleQstShow1.Name = "ucSimpleQstShow1";
            this.ucSimpleQstShow1.Size = new System.Drawing.Size(637, 581);
            this.ucSimpleQstShow1.TabIndex = 1;
            this.ucSimpleQstShow1.Load += new System.EventHandler(this.ucSimpleQstShow1_Load);
            // 
            // ucShowerByType1
            // 
            this.ucShowerByType1.AutoSize = true;
            this.ucShowerByType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.ucShowerByType1.ColumnID = null;
            this.ucShowerByType1.ContentID = null;
            this.ucShowerByType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucShowerByType1.Location = new System.Drawing.Point(0, 360);
            this.ucShowerByType1.Name = "ucShowerByType1";
            this.ucShowerByType1.Size = new System.Drawing.Size(512, 236);
            this.ucShowerByType1.TabIndex = 1;
            // 
            // ucYesNo1
            // 
            this.ucYesNo1.BackColor = System.Drawing.Color.White;
            this.ucYesNo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucYesNo1.BackgroundImage")));
            this.ucYesNo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucYesNo1.Location = new System.Drawing.Point(59, 1);
            this.ucYesNo1.Margin = new System.Windows.Forms.Padding(0);
            this.ucYesNo1.Name = "ucYesNo1";
            this.ucYesNo1.Size = new System.Drawing.Size(402, 68);
            this.ucYesNo1.TabIndex = 0;
            this.ucYesNo1.TimeSecendsLong = 9;
            this.ucYesNo1.NOClicked += new System.EventHandler(this.ucYesNo1_NOClicked);
            this.ucYesNo1.YesClicked += new System.EventHandler(this.ucYesNo1_YesClicked);
            // 
            // ucSimpleQstShow2
            // 
            this.ucSimpleQstShow2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.ucSimpleQstShow2.BgColor = System.Drawing.Color.White;
            this.ucSimpleQstShow2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSimpleQstShow2.IsShowScal = false;
            this.ucSimpleQstShow2.Location = new System.Drawing.Point(0, 0);
            this.ucSimpleQstShow2.Name = "ucSimpleQstShow2";
            this.ucSimpleQstShow2.Size = new System.Drawing.Size(512, 280);
            this.ucSimpleQstShow2.TabIndex = 1;
            // 
            // scrollList11
            // 
            this.scrollList11.BackColor = System.Drawing.Color.White;
            this.scrollList11.Location = new System.Drawing.Point(145, 30);
            this.scrollList11.Maxcount = 12;
            this.scrollList11.Name = "scrollList11";
            this.scrollList11.Size = new System.Drawing.Size(506, 50);
            this.scrollList11.TabIndex = 0;
            this.scrollList11.OnClick += new QuestionMain.QuesView.DTScrollList1.click(this.scrollList11_OnClick);
            // 
            // DTShower1600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnKill);
            this.Controls.Add(this.lblTS);
            this.Controls.Add(this.ucSimpleQstShow1);
            this.Controls.Add(this.ucListItems1);
            this.Controls.Add(this.pnright);
            this.Controls.Add(this.scrollList11);
            this.Controls.Add(this.pbbg);
            this.Name = "DTShower1600";
            this.Size = new System.Drawing.Size(1200, 752);
            this.Load += new System.EventHandler(this.DTShower_Load);
            this.pnright.ResumeLayout(false);
            this.pnright.PerformLayout();
            this.pntimercontrol.ResumeLayout(false);
            this.pnresult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbbg)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Background image that fills the whole 1200x752 control and, from the constructor on,
        /// holds ucListItems1.
        /// </summary>
        private PictureBox pbbg;
        private Panel pnright;
        private Label lbhr;
        /// <summary>
        /// Holds ucYesNo1 above the result area; shown only while a question waits for its Yes/No
        /// choice.
        /// </summary>
        private Panel pntimercontrol;
        /// <summary>
        /// 显示控件素材
        /// </summary>
        private Panel pnresult;
        private Label lblJQ;
        private Label lblJie;
        private Label lblDA;

        #endregion

        /// <summary>
        /// Raises YesClicked and NOClicked, which open the result panel and record the question as
        /// seen.
        /// </summary>
        private UCYesNo ucYesNo1;
        private DTScrollList1 scrollList11;
        /// <summary>
        /// 展示控件简单题
        /// </summary>
        private QuestionMain.QuesGZ.UCSimpleQstShow ucSimpleQstShow1;
        /// <summary>
        /// 显示题型用，没想好放哪
        /// </summary>
        private UCShowerByType ucShowerByType1;
        private Label lblTS;
        /// <summary>
        /// Opens the skill text in FormShowSkill; visible only when the question or sub-question on
        /// show has a Skill.
        /// </summary>
        private UtilControl.Other.ImageButton btnKill;
        private QuestionMain.QuesGZ.UCSimpleQstShow ucSimpleQstShow2;

        /// <summary>
        /// Lists the sub-questions of a grouped question; its ItemClick drives ShowSubQst.
        /// </summary>
        private UtilControl.Page.UCListItems ucListItems1;
    }
}
