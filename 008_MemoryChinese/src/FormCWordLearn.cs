/*
 * Runs one session over a word group in one mode and records progress through MemoryChineseDB.
 * LoadWords fetches the words for the mode (the DB queries get GroupNum for learn, review and
 * practice; a test takes the whole group) and shows the first word. ShowWord swaps in a new item
 * control for the current index. The item's OnfinishQst callback counts right answers, writes
 * practice counts or collects test results, and reveals the next button. The next, remembered and
 * forgot buttons each record the current word and call Next. Next either advances, or ends the
 * session: a test saves and lists its results, other modes show a message and close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;
using MemoryChinese.DB;
using MemoryChinese.Entity;
using MemoryChinese.UC;

namespace MemoryChinese
{
    /// <summary>
    /// 一组词语的学习、复习、练习或测试：逐个显示（诗词用 UCItemPoem，句中词用 UCSentenceWord，1600 用 Big 控件），
    /// 学习和复习记入 CWordRecord 的学习、待复习次数，练习记入练习、答对次数，测试的结果存入 ChineseWordResult 后列出
    /// </summary>
    public class FormCWordLearn : CWordScreen
    {
        /// <summary>
        /// 每次取的词语数
        /// </summary>
        private const int GroupNum = 10;
        /// <summary>
        /// Indexed by (int)stcode in titles and messages, so entry n must name the StatusCode whose
        /// value is n.
        /// </summary>
        private static readonly string[] modenames = { "学习", "复习", "练习", "测试" };

        private MemoryChineseDB db = new MemoryChineseDB();
        private string columnid = "";
        private StatusCode stcode;
        private List<ChineseWord> words;
        /// <summary>
        /// Position of the word on screen; Next and every button handler read words[index].
        /// </summary>
        private int index;
        /// <summary>
        /// Counts right answers in every mode, but only the practice summary shows it.
        /// </summary>
        private int rightcount;
        /// <summary>
        /// Test results in answer order; they are saved only when the last word is done.
        /// </summary>
        private ArrayList results = new ArrayList();
        /// <summary>
        /// Current word control: null before the first ShowWord and again after ShowResult.
        /// </summary>
        private UCChineseWordItemBase item;

        public FormCWordLearn()
        {
            InitializeComponent();
            // 按当前尺寸停靠，词语控件才能居中
            PerformLayout();
        }

        /// <summary>
        /// 取组（columnid）中要学的词语并显示第一个；没有时提示并返回 false
        /// </summary>
        public bool LoadWords(string columnid, StatusCode stcode)
        {
            this.columnid = columnid;
            this.stcode = stcode;
            // This default message is the one shown for Learn and Test when the group is empty.
            string msg = "本组还没有内容！";
            switch (stcode)
            {
                case StatusCode.Learn:
                    words = db.GetWordsForLearn(GroupNum, columnid);
                    break;
                case StatusCode.Review:
                    words = db.GetWordsForReview(GroupNum, columnid);
                    msg = "本组没有需要复习的内容！";
                    break;
                case StatusCode.Excise:
                    words = db.GetWordsForExcise(GroupNum, columnid);
                    msg = "请先学习本组内容！";
                    break;
                default:
                    // 测试全组
                    words = new List<ChineseWord>();
                    // A test is not limited to GroupNum: every row the group query returns is
                    // converted with GetEntity.
                    foreach (DataRowView drv in MemoryChineseDB.GetChineseWord(columnid))
                    {
                        words.Add(MemoryChineseDB.GetEntity(drv));
                    }
                    break;
            }
            if (words.Count == 0)
            {
                MessageBoxForm.Show(msg, "系统提示");
                // On false the caller is expected to drop the form unshown; FormCWordMain disposes
                // it.
                return false;
            }
            // The remembered and forgot buttons appear only in review mode.
            lblright.Visible = stcode == StatusCode.Review;
            lblwrong.Visible = stcode == StatusCode.Review;
            ShowWord(0);
            return true;
        }

        /// <summary>
        /// 显示第 i 个词语；练习和测试答完才能往下
        /// </summary>
        private void ShowWord(int i)
        {
            index = i;
            // For the third of 10 words in practice mode the title ends "· 练习（3/10）".
            lbltitle.Text = CatalogUtil.GetCatalogNameByID(columnid) + " · " + modenames[(int)stcode] + "（" + (i + 1) + "/" + words.Count + "）";
            // Each word gets a new control; the old one is removed from the panel and disposed
            // first.
            if (item != null)
            {
                pnitem.Controls.Remove(item);
                item.Dispose();
            }
            item = NewItem(words[i]);
            item.Columnid = columnid;
            item.StCode = stcode;
            // Centres the item in pnitem: a 1024 by 620 panel and an 800 by 500 item put it at
            // (112, 60).
            item.Location = new Point((pnitem.Width - item.Width) / 2, (pnitem.Height - item.Height) / 2);
            item.OnfinishQst += new Action<string, bool>(item_OnfinishQst);
            pnitem.Controls.Add(item);
            item.RefreshView(words[i]);
            lblnext.Text = i + 1 < words.Count ? "下一个" : "完成";
            // Only learn mode shows next at once; in other modes it stays hidden until
            // item_OnfinishQst reveals it.
            lblnext.Visible = stcode == StatusCode.Learn;
        }

        /// <summary>
        /// 没有备选答案的是诗词（默写一句），有的是句中词（选出答案）
        /// </summary>
        private static UCChineseWordItemBase NewItem(ChineseWord cw)
        {
            bool big = F_Context.SizeMode == ESizeMode.Size1600;
            // A null or empty Answer selects the poem control; any answer selects the
            // sentence-word control, using the Big variant in Size1600.
            if (string.IsNullOrEmpty(cw.Answer))
            {
                // The cast gives the conditional a common type for its two branches.
                return big ? (UCChineseWordItemBase)new BigUCItemPoem() : new UCItemPoem();
            }
            return big ? (UCChineseWordItemBase)new BigUCSentenceWord() : new UCSentenceWord();
        }

        private void item_OnfinishQst(string wid, bool isright)
        {
            if (isright)
            {
                rightcount++;
            }
            if (stcode == StatusCode.Excise)
            {
                // Practice writes each answer to the database as soon as it is given.
                db.UpdateExNum(wid, columnid, isright);
            }
            else if (stcode == StatusCode.Test)
            {
                // Word records cw.Userresult, read from the same ChineseWord object that
                // RefreshView received.
                ChineseWord cw = words[index];
                ChineseWordResult result = new ChineseWordResult();
                result.WordID = wid;
                result.Content = cw.Content;
                result.Showtype = cw.WordType;
                result.Answer = cw.Answer;
                result.Word = cw.Userresult;
                result.Isright = isright;
                results.Add(result);
            }
            lblnext.Visible = true;
        }

        private void lblnext_Click(object sender, EventArgs e)
        {
            if (stcode == StatusCode.Learn)
            {
                // The learn count is recorded only in learn mode, when the user moves past the
                // word with next.
                db.UpdateLearnNum(words[index].WordID, columnid);
            }
            Next();
        }

        /// <summary>
        /// 复习：记住了
        /// </summary>
        private void lblright_Click(object sender, EventArgs e)
        {
            db.UpdateRemNum(words[index].WordID, columnid);
            Next();
        }

        /// <summary>
        /// 复习：没记住，和再学一遍一样
        /// </summary>
        private void lblwrong_Click(object sender, EventArgs e)
        {
            // Forgetting in review counts the word as learned again, so it is recorded with
            // UpdateLearnNum.
            db.UpdateLearnNum(words[index].WordID, columnid);
            Next();
        }

        /// <summary>
        /// 下一个词语；完了时测试保存并列出结果，其他提示后关闭
        /// </summary>
        private void Next()
        {
            // With 10 words, index 8 moves on to 9; from index 9 the session ends.
            if (index + 1 < words.Count)
            {
                ShowWord(index + 1);
                return;
            }
            if (stcode == StatusCode.Test)
            {
                // Saving must come first, because ShowResult reads the results back from the
                // database rather than from the results list.
                MemoryChineseDB.saveChineseWord(results, columnid);
                ShowResult();
                return;
            }
            string msg = "本组" + modenames[(int)stcode] + "完成！";
            if (stcode == StatusCode.Excise)
            {
                // With 7 of 10 right the message reads "本组练习完成！答对 7/10 题。".
                msg += "答对 " + rightcount + "/" + words.Count + " 题。";
            }
            MessageBoxForm.Show(msg, "系统提示");
            CloseMe();
        }

        /// <summary>
        /// 列出保存的测试结果
        /// </summary>
        private void ShowResult()
        {
            // item is non-null here because at least one word was shown before the test ended.
            pnitem.Controls.Remove(item);
            item.Dispose();
            item = null;
            lblnext.Visible = false;
            DataView dv = MemoryChineseDB.GetChineseWordResult(columnid);
            int right = 0;
            foreach (DataRowView drv in dv)
            {
                bool isright = Convert.ToBoolean(drv["isright"]);
                right += isright ? 1 : 0;
                // The three values fill the content, answer and right/wrong columns in that order.
                dgvresult.Rows.Add(drv["content"], drv["word"], isright ? "√" : "×");
            }
            // The total is the number of saved rows (dv.Count), not words.Count.
            lbltitle.Text = CatalogUtil.GetCatalogNameByID(columnid) + " · 测试结果：答对 " + right + "/" + dv.Count;
            dgvresult.Visible = true;
        }

        #region Designer

        private Panel pnitem;
        private DataGridView dgvresult;
        private DataGridViewTextBoxColumn colcontent;
        private DataGridViewTextBoxColumn colword;
        private DataGridViewTextBoxColumn colresult;
        private Panel pnbuttons;
        private Label lblnext;
        private Label lblright;
        private Label lblwrong;

        /// <summary>
        /// pnitem fills the space between the title bar and the 88-high button bar. The result grid
        /// sits inside pnitem, hidden until ShowResult. The three buttons share pnbuttons, and
        /// their visibility is set per mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnitem = new Panel();
            this.dgvresult = new DataGridView();
            this.colcontent = new DataGridViewTextBoxColumn();
            this.colword = new DataGridViewTextBoxColumn();
            this.colresult = new DataGridViewTextBoxColumn();
            this.pnbuttons = new Panel();
            this.lblnext = new Label();
            this.lblright = new Label();
            this.lblwrong = new Label();
            this.pnitem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvresult)).BeginInit();
            this.pnbuttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnitem
            // 
            this.pnitem.BackgroundImage = global::MemoryChinese.Properties.Resources.excesebg;
            this.pnitem.Controls.Add(this.dgvresult);
            this.pnitem.Dock = DockStyle.Fill;
            this.pnitem.Location = new Point(0, 60);
            this.pnitem.Name = "pnitem";
            this.pnitem.Padding = new Padding(40, 20, 40, 20);
            this.pnitem.Size = new Size(1024, 620);
            this.pnitem.TabIndex = 1;
            // 
            // dgvresult
            // 
            this.dgvresult.AllowUserToAddRows = false;
            this.dgvresult.AllowUserToDeleteRows = false;
            this.dgvresult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvresult.BackgroundColor = Color.White;
            this.dgvresult.Columns.AddRange(new DataGridViewColumn[] { this.colcontent, this.colword, this.colresult });
            this.dgvresult.Dock = DockStyle.Fill;
            this.dgvresult.Font = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgvresult.Name = "dgvresult";
            this.dgvresult.ReadOnly = true;
            this.dgvresult.RowHeadersVisible = false;
            this.dgvresult.RowTemplate.Height = 36;
            this.dgvresult.TabIndex = 0;
            this.dgvresult.Visible = false;
            // 
            // colcontent
            // 
            this.colcontent.FillWeight = 60F;
            this.colcontent.HeaderText = "内容";
            this.colcontent.Name = "colcontent";
            // 
            // colword
            // 
            this.colword.FillWeight = 30F;
            this.colword.HeaderText = "所填";
            this.colword.Name = "colword";
            // 
            // colresult
            // 
            this.colresult.FillWeight = 10F;
            this.colresult.HeaderText = "对错";
            this.colresult.Name = "colresult";
            // 
            // pnbuttons
            // 
            this.pnbuttons.Controls.Add(this.lblnext);
            this.pnbuttons.Controls.Add(this.lblright);
            this.pnbuttons.Controls.Add(this.lblwrong);
            this.pnbuttons.Dock = DockStyle.Bottom;
            this.pnbuttons.Location = new Point(0, 680);
            this.pnbuttons.Name = "pnbuttons";
            this.pnbuttons.Size = new Size(1024, 88);
            this.pnbuttons.TabIndex = 2;
            // 
            // lblnext
            // 
            this.lblnext.Anchor = AnchorStyles.Top;
            this.lblnext.Cursor = Cursors.Hand;
            this.lblnext.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblnext.ForeColor = Color.White;
            this.lblnext.Image = global::MemoryChinese.Properties.Resources.BtnBlue;
            this.lblnext.Location = new Point(453, 26);
            this.lblnext.Name = "lblnext";
            this.lblnext.Size = new Size(118, 36);
            this.lblnext.TabIndex = 0;
            this.lblnext.Text = "下一个";
            this.lblnext.TextAlign = ContentAlignment.MiddleCenter;
            this.lblnext.Click += new EventHandler(this.lblnext_Click);
            // 
            // lblright
            // 
            this.lblright.Anchor = AnchorStyles.Top;
            this.lblright.Cursor = Cursors.Hand;
            this.lblright.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblright.ForeColor = Color.White;
            this.lblright.Image = global::MemoryChinese.Properties.Resources.BtnBlue;
            this.lblright.Location = new Point(330, 26);
            this.lblright.Name = "lblright";
            this.lblright.Size = new Size(118, 36);
            this.lblright.TabIndex = 1;
            this.lblright.Text = "记住了";
            this.lblright.TextAlign = ContentAlignment.MiddleCenter;
            this.lblright.Click += new EventHandler(this.lblright_Click);
            // 
            // lblwrong
            // 
            this.lblwrong.Anchor = AnchorStyles.Top;
            this.lblwrong.Cursor = Cursors.Hand;
            this.lblwrong.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblwrong.ForeColor = Color.White;
            this.lblwrong.Image = global::MemoryChinese.Properties.Resources.BtnBlue;
            this.lblwrong.Location = new Point(576, 26);
            this.lblwrong.Name = "lblwrong";
            this.lblwrong.Size = new Size(118, 36);
            this.lblwrong.TabIndex = 2;
            this.lblwrong.Text = "没记住";
            this.lblwrong.TextAlign = ContentAlignment.MiddleCenter;
            this.lblwrong.Click += new EventHandler(this.lblwrong_Click);
            // 
            // FormCWordLearn
            // 
            this.BackColor = Color.FromArgb(99, 160, 126);
            this.Controls.Add(this.pnitem);
            this.Controls.Add(this.pnbuttons);
            // 标题栏最先停靠
            this.pntitle.SendToBack();
            this.Name = "FormCWordLearn";
            this.pnitem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvresult)).EndInit();
            this.pnbuttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
