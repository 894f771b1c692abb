/*
 * A user control for one sentence exercise. InitAll splits a '|'-separated string into a sentence,
 * option groups, an image name and an optional sound name. DealMain then fills a flow panel with
 * word labels and blank text boxes, and DealIMG loads the picture. A blank with one option is
 * typed in and checked on Enter or loss of focus; a blank with several options opens FormPopItems
 * on click. CheckAnswer counts correct boxes. Once no box is empty or still shows the hint, it
 * colours every box, shows the right or wrong picture, plays a sound and raises onFinishBlank.
 * columnid, isviewmode and isRight are read inside InitAll, so they must be set before calling it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BaseView;
using JCHG.DB;
using LogLib;
using MultiPlayer;

namespace JCHG
{
    /// <summary>
    /// 句词互译(单个控件)
    /// </summary>
    public partial class JCItem : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised from CheckAnswer when the last blank gets filled, with this control as sender and
        /// null event data.
        /// </summary>
        public event EventHandler onFinishBlank;
        #endregion

        #region 属性
        /// <summary>
        /// 该列的总空数
        /// </summary>
        public int blanknum = 0;
        /// <summary>
        /// 回答正确的个数
        /// </summary>
        public int rightnum = 0;

        /// <summary>
        /// 是否全部完成
        /// </summary>
        private bool isfinish;
        /// <summary>
        /// Becomes true in CheckAnswer once every text box holds text other than the hint; after
        /// that, the key and focus handlers stop checking.
        /// </summary>
        public bool IsFinish
        {
            get { return isfinish; }
            set { isfinish = value; }
        }
        /// <summary>
        /// 列的主题
        /// </summary>
        public string columnid = "";

        /// <summary>
        /// 是否查看模式
        /// </summary>
        public bool isviewmode=false;

        /// <summary>
        /// 如果是查看模式下的答案
        /// </summary>
        public bool isRight=false;

        /// <summary>
        /// 是否弹出状态
        /// </summary>
        private bool isopen = false;
        #endregion
        #region 字段
        public ArrayList useranswerlist = new ArrayList();

        /// <summary>
        /// The correct option of each blank, appended by AddBlank in sentence order.
        /// </summary>
        public ArrayList answerlist = new ArrayList();
        /// <summary>
        /// 当前弹出项
        /// </summary>
        FormPopItems pop;
        /// <summary>
        /// Player for the item's own sound file. It exists only when that file is found and stays
        /// hidden until all blanks are done, unless in view mode.
        /// </summary>
        private SimpleAudioPlayer audio;

        /// <summary>
        /// 主语句
        /// </summary>
        private string senmain = "";
        /// <summary>
        /// 子语句
        /// </summary>
        private string sensub = "";
        /// <summary>
        /// 选项
        /// </summary>
        private string optionsub = "";
        /// <summary>
        /// 图片
        /// </summary>
        private string imgsub = "";
        /// <summary>
        /// 音频文件
        /// </summary>
        private string musicsub = "";

        /// <summary>
        /// 使用的字体名称
        /// </summary>
        private string fontname = "微软雅黑";
        #endregion

        public JCItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="sentenceset"></param>
        public void InitAll(string sentenceset)
        {
            // Expected form "sentence|options|image" with an optional "|sound". Options are
            // '@'-separated groups, one per blank in order. Each group is '^'-separated, with the
            // correct answer first. Any exception raised here or in DealMain and DealIMG is logged
            // and shown in a message box instead of being rethrown.
            try
            {
                pbresult.Visible = false;
                senmain =sentenceset;
                if (sentenceset == null || sentenceset == "")
                {
                    throw new Exception("题文内容不能为空！");
                }
                string[] parms = senmain.Split('|');
                if (parms.Length < 3)
                {
                    throw new Exception("题文参数信息不正确！");
                }
                sensub = parms[0];
                optionsub = parms[1];
                imgsub = parms[2];
                // The sound name, like the image name, is prefixed with columnid to form its path.
                if (parms.Length > 3)
                {
                    musicsub = columnid + parms[3];
                }
                DealMain();
                DealIMG();
                // The result picture in view mode comes from isRight, which the caller must
                // already have set.
                if (isviewmode)
                {
                    pbresult.Visible = true;
                    if (isRight)
                    {
                        pbresult.Image = JCHG.Properties.Resources.QRight;
                    }
                    else
                    {
                        pbresult.Image = JCHG.Properties.Resources.QWrong;
                    }
                }
                if (musicsub != null && File.Exists(musicsub))
                {
                    audio = new SimpleAudioPlayer();
                    audio.Width = 30;
                    audio.Height = 30;
                    audio.Enabled = true;
                    audio.LoadMediaFile(musicsub);
                    // Added to the end of the flow, after the sentence.
                    flpmain.Controls.Add(audio);
                    if (isviewmode)
                    {
                        audio.Visible = true;
                    }
                    else
                    {
                        audio.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex.Message);
                MessageBoxForm.Show(ex.Message);
            }
        }

        /// <summary>
        /// 处理图片
        /// </summary>
        void DealIMG()
        {
            if (imgsub == null || imgsub == "")
            {
                return;
            }
            // Resolved against the process's current directory, not the executable's folder.
            string imgpath = Path.Combine(Environment.CurrentDirectory, columnid + imgsub);
            try
            {
                pbmain.Image = Image.FromFile(imgpath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(imgpath);
                MessageBox.Show(ex.ToString());
            }

            //此处防止窗口失去焦点后，控件滑到左下角
            pbmain.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 主体部分
        /// </summary>
        void DealMain()
        {
            SuspendLayout();
            // Empty entries are removed, so repeated separators do not create empty labels.
            string[] senz = sensub.Split(new string[] { " ", " " }, System.StringSplitOptions.RemoveEmptyEntries);//按照空格将句子断开
            string[] optionz = optionsub.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
            int jj = 0;
            for (int i = 0; i < senz.Length; i++)
            {
                // Tokens are matched in lower case, but labels show the original token. The
                // two-character text backslash-n adds a 5-pixel-high label as wide as the control,
                // which forces the flow panel to start a new row.
                string word = senz[i].ToLower();
                switch (word)
                {
                    case "\\n":
                        Label nl = new Label();
                        nl.AutoSize = false;
                        nl.Width = this.Width;
                        nl.Height = 5;
                        nl.Text = "";
                        flpmain.Controls.Add(nl);
                        break;
                    // Each "_blank" takes the next option group through jj. If there are fewer
                    // groups than blanks, the array index throws and InitAll reports it. In view
                    // mode, the correct option appears as a blue label instead of a box.
                    case "_blank":
                        blanknum++;
                        if (isviewmode)
                        {
                            string item = optionz[jj];
                            jj++;
                            string[] its = item.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
                            AddLable(its, 0, true);
                            break;
                        }
                        jj = AddBlank(optionz, jj);//添加填空控件
                        break;

                    default:
                        AddLable(senz, i, false);
                        break;
                }
            }
            flpmain.Dock = DockStyle.Fill;
            ResumeLayout(true);
        }
        /// <summary>
        /// 添加空白
        /// </summary>
        /// <param name="optionz">选项的临时数组</param>
        /// <param name="j">从第多少个选项开始查找当前空白的字符串</param>
        /// <returns>则回的是选项查找的位置</returns>
        int AddBlank(string[] optionz, int j)
        {
            // Builds one blank box from optionz[j] and returns j + 1, the index of the next
            // blank's group.
            TextBox tb = new TextBox();
            // The match ignores case, and fontname is a field, so labels added after this blank
            // also use Times New Roman.
            if (columnid.ToLower().IndexOf("yy") != -1)
            {
                fontname = "Times New Roman";
            }
            tb.Font = new Font(fontname, 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            string item = optionz[j];//当前项
            j++;
            //如果是多项目的话
            string[] xuanz = item.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
            //以正确答案项为最长项
            answerlist.Add(xuanz[0]);
            tb.Tag = xuanz;
            string maxis = "";
            // A single option means the answer is typed: the box starts with a gray hint and is
            // checked on Enter or loss of focus. Several options mean the answer is chosen from
            // the pop-up on click.
            if (xuanz.Length == 1)
            {
                label1.Visible = true;
                //同时是新加项
                maxis = xuanz[0];

                this.toolTip1.SetToolTip(tb, "请输入正确答案后点回车");
                tb.Text = "请输入";
                tb.ForeColor = Color.Gray;
                tb.GotFocus += new EventHandler(tb_GotFocus);
                tb.KeyDown += new KeyEventHandler(tb_KeyDown);
                tb.LostFocus += new EventHandler(tb_LostFocus);
            }
            else
            {
                tb.Click += new EventHandler(tb_Click);
                tb.LostFocus += new EventHandler(tb_LostFocus);
                //包含新加项的条件下选取长度最长的字符
                for (int p = 0; p < xuanz.Length; p++)
                {
                    // The box is sized for the longest option; on a tie, the earlier one wins.
                    maxis = xuanz[p].Length > maxis.Length ? xuanz[p] : maxis;
                }
            }
            //获得最长长度的宽度
            Graphics gg = this.CreateGraphics();
            SizeF tbwidth;
            // Text is empty only for choice boxes. For them, the width is at least the hint's
            // width plus 5. For example, if the longest option measures 40 px and the hint 60 px,
            // then fix is 65 and the final width is 70.
            if(tb.Text=="")
            {
                tbwidth =gg.MeasureString(maxis,tb.Font);
                int fix = (int)gg.MeasureString("请输入", tb.Font).Width +5;
                if (tbwidth.Width < fix)
                {
                    tbwidth.Width = fix;
                }
            }
            else
            {
                tbwidth = gg.MeasureString(maxis, tb.Font);
            }
          
            gg.Dispose();
            // A typed box's hint text is not measured; only its single option is.
            tb.Width = (int)tbwidth.Width+5;
            flpmain.Controls.Add(tb);
            return j;
        }

        /// <summary>
        /// 文本框获得焦点，清除提示文字
        /// </summary>
        void tb_GotFocus(object sender, EventArgs e)
        {
            // Clears the hint only on the first focus, then detaches itself so later focus keeps
            // what was typed.
            TextBox tbn = sender as TextBox;
            tbn.Text = "";
            tbn.ForeColor = Color.Black;
            tbn.GotFocus -= tb_GotFocus;
        }

        /// <summary>
        /// 文本框失去焦点，其检测当前键入内容
        /// </summary>
        void tb_LostFocus(object sender, EventArgs e)
        {
            // An empty box keeps this handler, so it is checked on a later loss of focus once it
            // has text.
            TextBox tbn = (sender as TextBox);
            if (tbn.Text == null)
            {
                return;
            }
            if (tbn.Text=="")
            {
                return;
            }
            tbn.LostFocus -= tb_LostFocus;
            if (isfinish)
            {
                return;
            }
            CheckAnswer(tbn);
        }
        /// <summary>
        /// 当按下回车键时,检查此次按键是否和答案相同
        /// </summary>
        void tb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TextBox tb = sender as TextBox;
                // Enter on an empty box checks nothing; CheckAnswer drops the handlers.
                if (tb.Text == "")
                {
                    return;
                }
                if (isfinish)
                {
                    return;

                }
                //检测
                CheckAnswer(tb);
                label1.Visible = false;
            }
        }

        /// <summary>
        /// 当前显示文本
        /// </summary>
        /// <param name="words"></param>
        /// <param name="i"></param>
        void AddLable(string[] words, int i,bool islight)
        {
            // The font follows fontname at the time of the call; islight draws the text blue.
            Label lable = new Label();
            lable.Font = new Font(fontname, 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            if (islight)
            {
                lable.ForeColor = Color.Blue;
            }
            lable.AutoSize = true;
            lable.Text = words[i];
            lable.Margin = new Padding(0, 0, 5, 0);
            flpmain.Controls.Add(lable);
        }

        /// <summary>
        /// 检查答案是否正确
        /// </summary>
        /// <param name="tb"></param>
        void CheckAnswer(TextBox tb)
        {
            // A box is checked once: its answering handlers go, and clicking it afterwards opens
            // the pop-up in view mode to show the correct answer.
            tb.KeyDown -= tb_KeyDown;
            tb.LostFocus -= tb_LostFocus;
            tb.Click -= tb_Click;
            tb.Click += tbnew_Click;
            // The Tag was set in AddBlank to the option group, with the correct answer at index 0.
            string[] xuanz = (string[])tb.Tag;
            //1..如果内容不为空,则和答案判断
            if (tb.Text == xuanz[0])
            {
                rightnum++;
            }

            //检测是否全部完成
            isfinish = true;
            // A box that is empty or still shows the hint "请输入" keeps the item unfinished.
            foreach (Control c in flpmain.Controls)
            {
                if (c is TextBox)
                {
                    if ((c as TextBox).Text == null || (c as TextBox).Text == "" || (c as TextBox).Text == "请输入")
                    {
                        isfinish = false;
                    }
                }
            }
            #region 如果全部完成
            if (isfinish)
            {
                if (audio!=null)
                {
                    audio.Visible = true;
                }

                bool isallright = true;
                // Every box is re-checked here, not just the current one. A single wrong box makes
                // the whole item wrong.
                foreach (Control c in flpmain.Controls)
                {
                    if (c is TextBox)
                    {
                        xuanz = (string[])c.Tag;
                        if ((c as TextBox).Text != xuanz[0])
                        {
                            isallright = false;
                            (c as TextBox).ForeColor = Color.Red;
                        }
                        else
                        {
                            (c as TextBox).ForeColor = Color.Blue;
                        }
                    }
                }
                //重置为控件格式
                audioplayer.Focus();
                isRight = isallright;
                if (isallright)
                {
                    pbresult.Visible = true;
                    pbresult.Image = JCHG.Properties.Resources.QRight;
                    // The path for the right or wrong sound comes from JCHGDB, and it plays on the
                    // designer's hidden audioplayer.
                    audioplayer.LoadMediaFile(JCHGDB.GetRightWrongSoundPath(true));
                    audioplayer.PlayAudio();
                }
                else
                {
                    pbresult.Visible = true;
                    pbresult.Image = JCHG.Properties.Resources.QWrong;
                    audioplayer.LoadMediaFile(JCHGDB.GetRightWrongSoundPath(false));
                    audioplayer.PlayAudio();
                }
                if (onFinishBlank != null)
                {
                    onFinishBlank(this, null);
                }
            }

            #endregion
        }

        /// <summary>
        /// 当回车键按下时判断
        /// </summary>
        void tb_audioKeyDown(object sender, KeyEventArgs e)
        {
            // F1 plays the audio. F2 stops it and plays again, which restarts playback.
            SimpleAudioPlayer ps = sender as SimpleAudioPlayer;

            if (e.KeyCode == Keys.F1)
            {
                ps.PlayAudio();
            }
            if (e.KeyCode == Keys.F2)
            {
                ps.Stop();
                ps.PlayAudio();
            }
        }

        /// <summary>
        /// 文本发生变化时判断
        /// </summary>
        void tb_TextChanged(object sender, EventArgs e)
        {
            // Detaches itself first, so the box is checked only on its first text change.
            TextBox tb = sender as TextBox;
            tb.TextChanged -= tb_TextChanged;
            //右键文本正确性
            CheckAnswer(tb);
        }

        /// <summary>
        /// 点击文本框之前先弹出选项
        /// </summary>
        void tb_Click(object sender, EventArgs e)
        {
            // Detaches itself before opening the dialog; the handler is restored only if the
            // dialog closes with the box still empty. The pop-up is placed just under the box, in
            // screen coordinates.
            TextBox tb = (TextBox)sender;
            tb.Click -= tb_Click;
            pop = new FormPopItems();

            pop.AnswerItems = (string[])tb.Tag;
            pop.Opener = tb;
            Point pos = new Point();
            pos.X = tb.PointToScreen(new Point(0, 0)).X;
            pos.Y = tb.PointToScreen(new Point(0, 0)).Y + tb.Height;
            pop.Location = pos;
            pop.AutoSize = true;
            // Blocks until a choice or a click outside closes the pop-up. Closed without a choice,
            // the box stays unanswered and opens the pop-up again.
            pop.ShowDialog();
            if (tb.Text == "")
            {
                tb.Click += tb_Click;
                return;
            }
            CheckAnswer(tb);
        }

        /// <summary>
        /// After checking, each click opens a new, non-modal view-mode pop-up that marks the
        /// correct option. It closes itself when it loses activation.
        /// </summary>
        void tbnew_Click(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;


            pop = new FormPopItems();
            pop.AnswerItems = (string[])tb.Tag;
            pop.IsView = true;
            pop.Opener = tb;
            Point pos = new Point();
            pos.X = tb.PointToScreen(new Point(0, 0)).X;
            pos.Y = tb.PointToScreen(new Point(0, 0)).Y + tb.Height;
            pop.Location = pos;
            pop.AutoSize = true;
            pop.Show();
        }

        /// <summary>
        /// 释放变量资源
        /// </summary>
        public void ReleaseRes()
        {
            // Clears the flow panel, drops the picture, then disposes and nulls both players.
            // After this, audioplayer is null, so CheckAnswer must not reach its finish step
            // again.
            flpmain.Controls.Clear();
            pbmain.Image = null;
            if (audioplayer != null)
            {
                audioplayer.Dispose();
            }
            audioplayer = null;
            
            if (audio!=null)
            {
                audio.Dispose();
            }
            
            audio = null;
        }

        private void lblpre_Click(object sender, EventArgs e)
        {
        }


    }
}
