/*
 * Runs a two-pane practice screen: a left list of sub-catalogs under the current column, and a
 * right area that switches between a book viewer for reference text and a question panel. InitMain
 * fills the list. A list click finds the sub-catalog's exam and question ids through two caches,
 * loads the first question, calls the ItemChanged hook, and picks the right-hand tab from the
 * catalog description. The handlers share the current question state (nowindex, nowqstids,
 * nowqstid, nowmodel). The view buttons keep their state in Tag strings: "0" is normal, "1" is
 * selected and "-1" means the question has no such content. A finished answer adds the question id
 * to listclickedqid, so a revisited question shows review buttons instead of the answer area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using QuestionMain.QuesModel;
using QuestionMain.QuesDAL;
using QuestionMain.BaseForm;
using LogLib;
using QuestionMain.Properties;
using DBLib;
using Package;
using System.Collections;
using QuestionMain.QuesView;
using System.Data;
using MarkerForm.GUI;
namespace QuestionMain.QuesGZ
{
    /// <summary>
    /// 讲练基类
    /// </summary>
    public partial class FormJLBase : V_ClomunView
    {
        /// <summary>
        /// 课程info
        /// </summary>
        #region
        internal Hashtable htcolumn_examid;
        /// <summary>
        /// Maps an exam id to its string[] of question ids. An empty array is cached as well, so a
        /// sub-catalog with no questions is not queried again on the next click.
        /// </summary>
        internal Hashtable htexamid_qids;

        /// <summary>
        /// Ids of questions answered since InitMain. LoadQst checks this list to decide between
        /// showing the answer area and showing the review buttons.
        /// </summary>
        internal List<string> listclickedqid;
        /// <summary>
        /// Starts at -1, but ResetWhenExamChange sets it to 0 before each LoadQst, so a newly
        /// selected sub-catalog always opens at its first question.
        /// </summary>
        internal  int nowindex = -1;
        internal  QuestionModel nowmodel;
        /// <summary>
        /// Question ids of the selected sub-catalog. They are null after a reset until
        /// ucListVerticle1_ItemClick resolves them, so lbnext_Click depends on that having run.
        /// </summary>
        internal string[] nowqstids;
        internal  string nowqstid;
        /// <summary>
        /// Id of the selected sub-catalog, read from the clicked list label's Tag.
        /// </summary>
        internal string nowsubcolumnid;
        #endregion
        /// <summary>
        /// 初始化知识归纳
        /// </summary>
        public FormJLBase()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer's sizes and
            // positions.
            SetStyle();
        }

        /// <summary>
        /// 给模版的控件设置样式
        /// </summary>
        private void SetStyle()
        {
            // Only Size1600 mode enlarges the layout to 1200x752. Every other mode keeps the
            // designer layout, with its 970x640 background.
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.Size = new Size(1200, 752);
                pictureBox1.Width = 1200;
                pictureBox1.Height = 752;
                ucListVerticle1.Location = new Point(15, 139);
                ucListVerticle1.Width = 280;
                ucListVerticle1.Height = 598;
                pnrightmain.Location = new Point(317, 144);
                pnrightmain.Width = 866;
                pnrightmain.Height = 590;
            }
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FormJLBase_Load(object sender, EventArgs e)
        {
            // Uses the same color as the viewer's designer BackColor, so the viewer background
            // stays one color.
            bookViewerWrapper1.Assistant.SetUserBackColor(Color.FromArgb(251, 248, 215));
        }
        /// <summary>
        /// 初始化知识应用讲练
        /// </summary>
        internal void InitMain()
        {
            // Recreates both caches and the answered list, so calling InitMain again discards all
            // cached lookups and answered state.
            htcolumn_examid = new Hashtable();
            htexamid_qids = new Hashtable();

            listclickedqid = new List<string>();

            this.Starttime = DateTime.Now;
            try
            {
                // ColumnID is the parent column. An empty result stops here with a message and
                // leaves the list unfilled.
                System.Data.DataView dataView = CatalogUtil.GetSubCataObjByID(ColumnID);//根据父目录ID获取子目录
                if (dataView.Count == 0)
                {
                    MessageBoxForm.Show("未找到下级目录信息！", "系统提示");
                    return;
                }
                List<string> itemList = new List<string>();
                foreach (System.Data.DataRowView rowView in dataView)
                {
                    String desc = rowView["catalogname"].ToString();
                    String id = rowView["id"].ToString();
                    // Each item is encoded as "id@@name". The click handler later reads the sender
                    // label's Tag as the sub-catalog id.
                    itemList.Add(id + "@@" + desc);
                }
                ucListVerticle1.SetItems(itemList);
                ucListVerticle1.InvokeFirstItem();
            }
            catch (System.Exception ex)
            {
                // Exceptions are only logged. The list may then stay empty and no question is
                // loaded.
                LogUtil.WriteLog("讲练类型栏目出现异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 单击目录
        /// </summary>
        internal void ucListVerticle1_ItemClick(object sender, EventArgs e)
        {
            // Resetting first sets nowindex to 0 and hides the navigation and view buttons before
            // anything is loaded.
            ResetWhenExamChange();
            // The sender must be a Label with a Tag, otherwise the next line throws.
            Label lbl = sender as Label;
            nowsubcolumnid = lbl.Tag.ToString();
            string examid = "";
            if (htcolumn_examid.Contains(nowsubcolumnid))
            {
                examid = htcolumn_examid[nowsubcolumnid].ToString();
            }
            else
            {
                // Only the first exam id is used. When there is none, examid stays empty and
                // nothing is cached for the column, so the next click queries again.
                String[] ids = QuesDal.GetExamIDByColumnID(nowsubcolumnid);
                if (ids.Length >= 1)
                {
                    examid = ids[0];
                    htcolumn_examid.Add(nowsubcolumnid, examid);
                }
            }
            if (htexamid_qids.Contains(examid))
            {
                nowqstids = (string[])htexamid_qids[examid];
            }
            else
            {
                // getExamQuestIDs returns null when the sub-topic has no exam or the exam no
                // question; that is the empty case checked below.
                List<string> qids = QuesDal.getExamQuestIDs(examid, nowsubcolumnid);
                nowqstids = qids == null ? new string[0] : qids.ToArray();
                htexamid_qids.Add(examid, nowqstids);
            }
            if (nowqstids.Length == 0)
            {
                MessageBoxForm.Show("未找到相应题目信息！", "系统提示");
                return;
            }
            // The previous/next arrows appear only when there is more than one question.
            if (nowqstids.Length > 1)
            {
                lbpre.Visible = lbnext.Visible = true;
            }
            // nowindex is 0 here because of the reset above.
            LoadQst(nowindex);
            ItemChanged();
            string desc = CatalogUtil.GetCatalogDesc(nowsubcolumnid);
            // With no description, the tab header is hidden, the viewer is cleared and the
            // question panel is shown directly.
            if (desc == null || desc == "")
            {
                pnrighttop.Visible = false;
                bookViewerWrapper1.SetContent("", "", "", false);
                lblexcise_Click(lblexcise,null);
            }
            else
            {
                // A "bok:" prefix means the rest is a resource id. The file name comes from
                // DBUtil, the file path from PkgGeter, and the viewer then loads that file with
                // the lesson id.
                if (desc.IndexOf("bok:") == 0)
                {
                    pnrighttop.Visible = true;
                    string reid = desc.Substring(4);
                    string sopenname = DBUtil.GetResMainName(reid, ColumnID, ".bok.txt");
                    string filepath = PkgGeter.GetFileContent(reid, F_Context.NowLessonid, sopenname);
                    bookViewerWrapper1.SetContent(filepath, reid, F_Context.NowLessonid);
                }
                else
                {
                    // Any other description is passed to the viewer as plain text.
                    pnrighttop.Visible = true;
                    bookViewerWrapper1.SetContent(desc, "", "", false);
                }
                // When a description exists, the reference tab opens first and the user switches
                // to the questions.
                lblzscb_Click(lblzscb, null);
            }
        }
        /// <summary>
        /// 切换课程时恢复
        /// </summary>
        internal void ResetWhenExamChange()
        {
            nowindex = 0;
            nowsubcolumnid = "";
            nowqstids = null;
            lbpre.Visible = lbnext.Visible = false;
            // Both tab headers go back to the normal image. The matching tab click sets the
            // selected image again afterwards.
            lblexcise.Image = lblzscb.Image = Resources.按钮正常;
            ResetWhenQstChange();
        }
        /// <summary>
        /// 切换题目时恢复
        /// </summary>
        internal void ResetWhenQstChange()
        {
            // Clears the model and the views, and hides the answer area and every view button
            // except those that SetSkillParseVisable leaves alone on false.
            nowmodel = null;
            ucSimpleQstShow1.Reset();
            ucSelectOption1.Reset();
            ucSelectOption1.Visible = false;
            lbcontent.Visible = false;
            lbanswer.Visible = false;
            SetSkillParseVisable(false);
            SetOptionBtnImgNormal();
        }
        /// <summary>
        /// 加载题
        /// </summary>
        /// <param name="k"></param>
        private void LoadQst(int k)
        {
            ResetWhenQstChange();
            // Tags are set back to "0" before the blank checks below. SetOptionBtnImgNormal keeps
            // "-1", so without this a previous question's missing parse or skill would carry over.
            lbparse.Tag = "0";
            lbskill.Tag = "0";
            nowqstid = nowqstids[k];
            QuestionModel model = QuesDal.GetQuestModelSimple(nowqstids[k],nowsubcolumnid);
            nowmodel = model;
            // Questions with SubOwner "1" are refused. nowmodel is already set, but the index
            // label and display stay in their reset state.
            if (model.SubOwner == "1")
            {
                MessageBoxForm.Show("无法展现复杂题", "系统提示");
                return;
            }
            // For example, k = 0 with 5 ids gives "1/5".
            lblindex.Text = (k+1)+"/"+ nowqstids.Length;
            ucSimpleQstShow1.Question = model;
            // "-1" marks the parse as absent, so SetSkillParseVisable never shows its button and
            // SetOptionBtnImgNormal keeps the mark.
            if (model.Parser == null || model.Parser.Trim() == "")
            {
                lbparse.Tag = "-1";
            }
            if (model.Skill == null || model.Skill.Trim() == "")
            {
                lbskill.Tag = "-1";
            }
            // An unanswered question shows the option area. An answered one instead shows the
            // answer button (only if Result is not blank) and the parse and skill buttons.
            if (!listclickedqid.Contains(nowqstids[k]))
            {
                ShowQstAnswerArea(model);
                lbcontent.Visible = true;
            }
            else
            {
                lbcontent.Visible = true;
                if (model.Result == null || model.Result.Trim() == "")
                {
                    lbanswer.Visible = false;
                }
                else
                {
                    lbanswer.Visible = true;
                }
                SetSkillParseVisable(true);
            }
            // Selects the question-text view. Its Tag was reset to "0", so the click is not
            // ignored.
            lbcontent_Click(lbcontent, null);
        }
        /// <summary>
        /// 展现题的应答区域
        /// </summary>
        /// <param name="model"></param>
        private void ShowQstAnswerArea(QuestionModel model)
        {
            // QuesTypes.GetResult 1 is single choice and 2 is multiple choice; any other value is
            // treated as true/false. BlankCount sets how many options are offered.
            if (QuesTypes.GetResult(model.Subtype) == 1)//选择题
            {
                ucSelectOption1.SetCount(model.BlankCount);
            }
            else if (QuesTypes.GetResult(model.Subtype) == 2)//多选题
            {
                ucSelectOption1.SetMultiCount(model.BlankCount);
            }
            else//判断题
            {
                ucSelectOption1.SetYesNo();
            }
            ucSelectOption1.Visible = true;
        }
        /// <summary>
        /// 题目完成
        /// </summary>
        internal void ucSelectOption1_QstFinish(object sender, EventArgs e)
        {
            // Guards against a finish event after a reset or before any question is loaded.
            if (nowmodel == null)
                return;
            if (QuesTypes.GetResult(nowmodel.Subtype) == 1)//选择
            {
                // Compared exactly: only DoResult is trimmed, so Result must match in case and
                // spacing.
                if (nowmodel.Result == ucSelectOption1.DoResult.Trim())//做的结果与实际结果比较 正确
                {
                    ShowDoresult(true);
                    lbanswer.Visible = true;
                }
                else
                {
                    ShowDoresult(false);
                    SetSkillParseVisable(true);
                }
                ucSelectOption1.Visible = false;
            }
            else if (QuesTypes.GetResult(nowmodel.Subtype) == 2)//多选
            {
                // The stored answer may separate options with "|". For example, "A|C" becomes "AC"
                // and must equal DoResult in the same order.
                string realresultstr = nowmodel.Result.IndexOf("|") == -1 ? nowmodel.Result : nowmodel.Result.Replace("|", "");
                if (realresultstr == ucSelectOption1.DoResult.Trim())//做的结果与实际结果比较 正确
                {
                    ShowDoresult(true);
                    lbanswer.Visible = true;
                    lbparse.Visible = true;
                }
                else
                {
                    ShowDoresult(false);
                    SetSkillParseVisable(true);
                }
                ucSelectOption1.Visible = false;
            }
            else //判断
            {
                ucSelectOption1.Visible = false;
                // For true/false only a "YES" choice (any case) counts as right. Result is not
                // compared and serves only as the answer text.
                if (ucSelectOption1.DoResult.ToUpper() == "YES")//正确
                {
                    if (nowmodel.Result == null || nowmodel.Result.Trim() == "")//没有判断答案
                    {
                        lbanswer.Visible = false;
                        if (nowmodel.Parser == null || nowmodel.Parser.Trim() == "")
                        {
                            lbparse.Visible = false;
                        }
                        else
                        {
                            lbparse.Visible = true;
                        }
                    }
                    else
                    {
                        lbanswer.Visible = true;
                    }
                }
                else
                {
                    SetSkillParseVisable(true);
                }
            }
            // Recorded after every outcome, so reloading this question shows the review buttons
            // instead of the options.
            listclickedqid.Add(nowqstid);
        }
        /// <summary>
        /// 提示正误
        /// </summary>
        /// <param name="isright"></param>
        private void ShowDoresult(bool isright)
        {
            FormPopupPicbox form = new FormPopupPicbox();
            if (isright)
            {
                form.SetBgImage(Resources.QRight);
            }
            else
            {
                form.SetBgImage(Resources.QWrong);
            }
            // The popup is kept hidden while FormUtil.ShowPopup runs, then made visible.
            form.Visible = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            FormUtil.ShowPopup(form);
            form.Visible = true;
        }
        /// <summary>
        /// 单击 题文
        /// </summary>
        internal void lbcontent_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            // A Tag of "1" means this view is already selected, so a repeat click does nothing.
            if (lb.Tag.ToString() == "1")
                return;
            SetOptionBtnImgNormal();
            lb.Tag = "1";
            lb.Image = Resources.按钮按下;
            // Without an argument FreshView shows the question text. The answer, parse and skill
            // buttons pass 1, 2 and 3.
            ucSimpleQstShow1.FreshView();
        }
        /// <summary>
        /// 单击 解析
        /// </summary>
        internal void lbparse_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (lb.Tag.ToString() == "1")
                return;
            SetOptionBtnImgNormal();
            lb.Tag = "1";
            lb.Image = Resources.按钮按下;
            // Viewing the parse also shows the answer button, but only when the question has a
            // non-blank Result.
            if (nowmodel.Result == null || nowmodel.Result.Trim() == "")
            {
                lbanswer.Visible = false;
            }
            else
            {
                lbanswer.Visible = true;
            }
            ucSimpleQstShow1.FreshView(2);
        }
        /// <summary>
        /// 单击 答案
        /// </summary>
        internal void lbanswer_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (lb.Tag.ToString() == "1")
                return;
            SetOptionBtnImgNormal();
            lb.Tag = "1";
            lb.Image = Resources.按钮按下;
            ucSimpleQstShow1.FreshView(1);
            // Once the answer is seen, the parse and skill buttons become available.
            SetSkillParseVisable(true);
        }
        /// <summary>
        /// 设置技巧解析可见
        /// </summary>
        private void SetSkillParseVisable(bool flag)
        {
            // On true, only buttons whose Tag is not "-1" appear. If both parse and skill are
            // absent, the answer button is shown instead. On false, both are hidden whatever their
            // Tag is.
            if (flag)
            {
                if (lbparse.Tag.ToString() != "-1")
                {
                    lbparse.Visible = flag;
                }
                if (lbskill.Tag.ToString() != "-1")
                {
                    lbskill.Visible = flag;
                }
                if (lbparse.Tag.ToString() == "-1" && lbskill.Tag.ToString() == "-1")
                {
                    lbanswer.Visible = flag;
                }
            }
            else
            {
                lbparse.Visible = flag;
                lbskill.Visible = flag;
            }
        }
        /// <summary>
        /// 单击 技巧
        /// </summary>
        private void lbskill_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (lb.Tag.ToString() == "1")
                return;
            SetOptionBtnImgNormal();
            lb.Tag = "1";
            lb.Image = Resources.按钮按下;
            ucSimpleQstShow1.FreshView(3);
            if (nowmodel.Result == null || nowmodel.Result.Trim() == "")
            {
                lbanswer.Visible = false;
            }
            else
            {
                lbanswer.Visible = true;
            }
        }
        /// <summary>
        /// 上一题
        /// </summary>
        internal void lbpre_Click(object sender, EventArgs e)
        {
            // Stops at the first question, e.g. nowindex 0.
            if (nowindex <= 0)
            {
                MessageBoxForm.Show("已经是第一题", SbjUtil.Message_Caption); return;
            }
            nowindex--;
            LoadQst(nowindex);
        }
        /// <summary>
        /// 下一题
        /// </summary>
        internal void lbnext_Click(object sender, EventArgs e)
        {
            // Stops at the last question. For example, with 5 ids and nowindex 4 the message is
            // shown.
            if (nowindex >= nowqstids.Length - 1)
            {
                MessageBoxForm.Show("已经是最后一题", SbjUtil.Message_Caption); return;
            }
            nowindex++;
            LoadQst(nowindex);
        }

        internal void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.helper3;
        }

        internal void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = Resources.Btnhelp;
        }

        /// <summary>
        /// 弹出解题技巧
        /// </summary>
        internal void pictureBox2_Click(object sender, EventArgs e)
        {
            // The clicked PictureBox's Tag holds the skill text shown in the popup.
            string skillinfo = (sender as PictureBox).Tag.ToString();
            FormShowSkill form = new FormShowSkill();
            form.State = "txt";
            form.Visible = false;
            form.ShowInfo = skillinfo;
            form.StartPosition = FormStartPosition.CenterScreen;
            FormUtil.ShowPopup(form);
            form.Visible = true;
        }
        /// <summary>
        /// 流式布局大小改变，需要重新定位
        /// </summary>
        internal void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
            FlowLayoutPanel fpl = sender as FlowLayoutPanel;
            // Centers the buttons horizontally in panel1. For example, 703 and 408 give x = 147.
            // The top is set to 0, replacing the designer's y of 8.
            fpl.Location = new Point((panel1.Width - fpl.Width) / 2, 0);
        }
        /// <summary>
        /// 讲练切换时  派生类重写此方法
        /// </summary>
        internal virtual void ItemChanged()
        {

        }
        /// <summary>
        /// 选项按钮图片全部设置为未选中状态
        /// </summary>
        private void SetOptionBtnImgNormal()
        {
            // A "-1" mark (no content) is kept, and other parse and skill tags go back to "0". The
            // content and answer tags are always reset, and all four images go to normal.
            if (lbskill.Tag.ToString() != "-1")
            {
                lbskill.Tag = "0";
            }
            if (lbparse.Tag.ToString() != "-1")
            {
                lbparse.Tag = "0";
            }
            lbskill.Image =
            lbcontent.Image =
            lbanswer.Image =
            lbparse.Image = Resources.按钮正常;
            lbcontent.Tag =
            lbanswer.Tag = "0";
        }
        /// <summary>
        /// 设置题文按钮的名称
        /// </summary>
        /// <param name="name"></param>
        internal void SetContentBtnName(string name)
        {
            lbcontent.Text = name;
        }
        /// <summary>
        /// 设置解析按钮的名称
        /// </summary>
        internal void SetParseBtnName(string name)
        {
            lbparse.Text = name;
        }
        /// <summary>
        /// 设置技巧按钮的名称
        /// </summary>
        internal void SetSkillBtnName(string name)
        {
            lbskill.Text = name;
        }
        /// <summary>
        /// 设置答案按钮的名称
        /// </summary>
        internal void SetAnswerBtnName(string name)
        {
            lbanswer.Text = name;
        }
        /// <summary>
        /// 设置右侧标题的名称
        /// </summary>
        internal void SetPBInfoTitleName(string name)
        {
            // Renames the reference-tab header (lblzscb).
            lblzscb.Text = name;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 设置背景图
        /// </summary>
        public void SetBgImg(Image img)
        {
            // Replaces the designer's background image.
            pictureBox1.Image = img;
        }

        #region 标题

        /// <summary>
        /// 知识应用
        /// </summary>
        private void lblexcise_Click(object sender, EventArgs e)
        {
            // pnqst and pnzscb both fill pnrightmain, so BringToFront decides which one is
            // visible. ResetSize is then called on the viewer.
            lblexcise.Image = Resources.按钮选中;
            lblzscb.Image = Resources.按钮正常;
            pnqst.BringToFront();
            bookViewerWrapper1.ResetSize();
        }
        /// <summary>
        /// 知识储备
        /// </summary>
        private void lblzscb_Click(object sender, EventArgs e)
        {
            lblzscb.Image = Resources.按钮选中;
            lblexcise.Image = Resources.按钮正常;
            // Shows the book viewer panel above the question panel.
            pnzscb.BringToFront();
        }
        #endregion
    }
}
