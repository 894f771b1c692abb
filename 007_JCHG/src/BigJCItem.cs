/*
 * Turns one "|"-separated question record into a fill-in-the-blank item. The sentence words become
 * labels in a flow panel, and each "_blank" token becomes a box: a typed box when its answer group
 * has one entry, or a click-to-pick box when it has several. An optional picture and audio clip
 * are also attached. Each box is checked once through CheckAnswer, which counts right blanks. When
 * no box is empty or still shows "请输入", CheckAnswer colours every box, shows the right/wrong mark,
 * plays a sound and raises onFinishBlank. In view mode the first answers are shown as blue labels
 * with the stored mark. columnid, isviewmode and isRight must be set before InitAll, which reads
 * them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MultiPlayer;

namespace JCHG
{
    public partial class BigJCItem : UserControl
    {
        private bool isopen = false;
        /// <summary>
        /// When true, InitAll shows answers as labels instead of boxes and shows the mark stored in
        /// isRight.
        /// </summary>
        public bool isviewmode = false;
        public event EventHandler onFinishBlank;//所有空填完时触发

        /// <summary>
        /// Holds the most recently opened pick list; each click on a pick box replaces it.
        /// </summary>
        private FormPopItems pop;
        /// <summary>
        /// Created only when the fourth field names an existing file; in answer mode it stays
        /// hidden until CheckAnswer finds every box filled.
        /// </summary>
        private SimpleAudioPlayer audio;
        /// <summary>
        /// CheckAnswer sets this true only when no box is empty or showing the prompt; once true,
        /// Enter and focus loss check nothing more.
        /// </summary>
        private bool isfinish = false;
        public bool IsFinish { get { return isfinish; } set { isfinish = value; } }//答题是否完成
        public int blanknum = 0;//空格总数量
        public int rightnum = 0;//回答正确空格的数量
        public bool isRight = false;//整道题是否完全回答正确
        public string columnid = "";//目录id
        public ArrayList useranswerlist=new ArrayList();//填空题回答信息
        public ArrayList answerlist = new ArrayList();//答案
        /// <summary>
        /// Whole raw record as passed to InitAll.
        /// </summary>
        private string senmain = "";
        private string sensub = "";//题文
        private string optionsub = "";//答案
        private string imgsub = "";//配图
        private string musicsub = "";//音频
        /// <summary>
        /// AddBlank switches this when columnid contains "yy", so every label and box created after
        /// that point uses the new font.
        /// </summary>
        private string fontname = "宋体";
        public BigJCItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Record fields are sentence, answer groups and image name, with an optional fourth field
        /// for the audio file name.
        /// </summary>
        public void InitAll(string sentenceset)
        {
            pbresult.Visible = false;
            senmain = sentenceset;
            // Null or empty input throws before any split is attempted.
            if (sentenceset == null || sentenceset == "")
            {
                throw new Exception("题文内容不能为空！");
            }
            string[] senparam = senmain.Split('|');
            // Fewer than three fields throws, so a record with no image still needs a trailing
            // "|", as in "I _blank|am|".
            if (senparam.Length < 3)
            {
                throw new Exception("题文参数信息不正确！");
            }
            sensub = senparam[0];
            optionsub = senparam[1];
            imgsub = senparam[2];
            //******题文附加语音
            if (senparam.Length>3)
            {
                // The columnid prefix is part of the file name; File.Exists resolves this relative
                // name against the current directory.
                musicsub = columnid + senparam[3];
            }

            DealMain();
            DealIMG();

            // View mode shows the verdict the caller stored in isRight, not a freshly computed
            // one.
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


            // With no fourth field musicsub stays "", File.Exists returns false and no player is
            // created.
            if (musicsub != null && System.IO.File.Exists(musicsub))
            {
                audio = new SimpleAudioPlayer();
                audio.Width = 30;
                audio.Height = 30;
                audio.LoadMediaFile(musicsub);
                flpmain.Controls.Add(audio);

                
                // In answer mode the clip stays hidden until CheckAnswer finds every box filled.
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

        /// <summary>
        /// Loads columnid + imgsub from the current directory into the bottom picture box; an empty
        /// name skips this entirely.
        /// </summary>
        private void DealIMG()
        {

            if (imgsub != null && imgsub!="")
            {

                string imgpath = System.IO.Path.Combine(System.Environment.CurrentDirectory, columnid + imgsub);
                try
                {
                    pbmain.Image = Image.FromFile(imgpath);
                }
                catch(Exception ex)
                {
                    // On a load failure the path and the exception text are shown, and the item
                    // goes on without a picture.
                    MessageBox.Show(imgpath);
                    MessageBox.Show(ex.ToString());
                }
                pbmain.Dock = DockStyle.Bottom;
            }
            
        }

        /// <summary>
        /// Walks the sentence tokens while j walks the "@" answer groups in step, so the nth blank
        /// takes the nth group. For "I _blank a _blank" with "am@boy^girl", the first blank gets
        /// ["am"] (typed) and the second gets ["boy","girl"] (pick list). Each blank needs its own
        /// group.
        /// </summary>
        private void DealMain()
        {
            this.SuspendLayout();
            string[] sentence = sensub.Split(new char[]{' ',' '},StringSplitOptions.RemoveEmptyEntries);
            string[] optionz = optionsub.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);//答案信息
            int j=0;//遍历答案编号
            for (int i = 0; i < sentence.Length; i++)
            {

                 
                // Lowercasing is only for matching; ordinary words are still added in their
                // original case.
                string word = sentence[i].ToLower();
                switch (word)
                {

                    // The literal two-character token \n adds an empty 5-pixel label as wide as
                    // the control, which pushes the following words onto a new flow row.
                    case "\\n":
                       
                        Label nline = new Label();
                        nline.AutoSize = false;
                        nline.Width = this.Width;
                        nline.Height = 5;
                        nline.Text = "";
                        flpmain.Controls.Add(nline);

                        
                        break;

                    // blanknum counts blanks in both modes, but only answer mode adds to
                    // answerlist.
                    case "_blank":
                        blanknum++;
                        if (isviewmode)
                        {
                            string allanswer = optionz[j];
                            j++;
                            string[] rightanswer = allanswer.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);

                            AddLable(rightanswer, 0,true);
                        }
                        else
                        {
                            // AddBlank consumes one answer group and returns the index of the next
                            // one.
                            j = AddBlank(optionz, j);
                        }
                        break;

                    default:
                        AddLable(sentence, i,false);
                        
                        break;

                }



            }
            flpmain.Dock = DockStyle.Top;



            this.ResumeLayout(true);
        }

        /// <summary>
        /// The first "^" entry of a group is the correct answer. One entry gives a typed box with a
        /// grey prompt; several give a pick box whose width fits the longest option.
        /// </summary>
        private int AddBlank( string[] optionz, int j)
        {
            //筛选有关该空格的参数

            TextBox tb = new TextBox();
            if(columnid.ToLower().IndexOf("yy")!=-1)
            {
                fontname = ("Times New Roman");
            }
            tb.Font = new Font(fontname, 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            string allanswer = optionz[j];
            j++;
            string[] rightanswer = allanswer.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);

            // Only the correct (first) entry is recorded.
            answerlist.Add(rightanswer[0]);

            // CheckAnswer and the pick list both read the full option array from Tag.
            tb.Tag = rightanswer;
            string longstr = "";//tb宽度受最长的option控制
            
            // Only typed boxes show the Enter hint label and carry the prompt text.
            if (rightanswer.Length == 1)
            {
                label1.Visible = true;
                longstr = rightanswer[0];
                toolTip1.SetToolTip(tb, "请输入正确答案后点回车");
                tb.Text = "请输入";
                tb.ForeColor = Color.Gray;
                tb.GotFocus += new EventHandler(tb_GotFocus);
                tb.KeyDown += new KeyEventHandler(tb_KeyDown);
                tb.LostFocus += new EventHandler(tb_LostFocus);

            }
            else
            {
                // Pick boxes start empty and are filled from the list that opens on click.
                tb.Click += new EventHandler(tb_Click);
                tb.LostFocus += new EventHandler(tb_LostFocus);

                for (int i = 0; i < rightanswer.Length; i++)
                {
                    // The longest option is chosen by character count, and only its measured width
                    // is used.
                    longstr = rightanswer[i].Length > longstr.Length ? rightanswer[i] : longstr;

                }
            }


            Graphics g = this.CreateGraphics();
            SizeF size;
            // Only pick boxes are empty here, so their width is at least the prompt's width plus
            // 5. Example: if the longest option measures 20 and the prompt 40, the width becomes
            // 45 and the box is 50 wide.
            if (tb.Text == "")
            {
                size = g.MeasureString(longstr, tb.Font);
                int length =(int) g.MeasureString("请输入", tb.Font).Width+5;
                if (size.Width < length)
                {
                    size.Width = length;
                }

            }
            else
            {
                size = g.MeasureString(longstr, tb.Font);
            }
            g.Dispose();

            // The extra 5 pixels leave room around the measured text.
            tb.Width = (int)(size.Width+5);

            flpmain.Controls.Add(tb);
            return j;

        }

        /// <summary>
        /// Clears the grey prompt on first focus, then unsubscribes so later focus keeps typed
        /// text.
        /// </summary>
        void tb_GotFocus(object sender, EventArgs e)
        {
            (sender as TextBox).Text = "";
            (sender as TextBox).ForeColor = Color.Black;
            (sender as TextBox).GotFocus -= new EventHandler(tb_GotFocus);
        }

        /// <summary>
        /// An empty box keeps this handler so it can still be checked later; a filled box drops it
        /// before checking.
        /// </summary>
        void tb_LostFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;

            if (tb.Text != null && tb.Text != "")
            {
                tb.LostFocus -= new EventHandler(tb_LostFocus);
                if (isfinish)
                {
                    return;

                }
                CheckAnswer(tb);
            }
        }

        void tb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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
                CheckAnswer(tb);
                // The Enter hint is hidden once a typed answer has been checked.
                label1.Visible = false;
            }
        }


        /// <summary>
        /// Adds words[i] as a bold label with a 5-pixel right gap; islight colours it blue for
        /// shown answers.
        /// </summary>
        private void AddLable(string[] words, int i,bool islight)
        {

            Label label = new Label();
            label.Font = new Font(fontname, 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            if (islight)
            {
                label.ForeColor = Color.Blue;
            }
            label.AutoSize = true;
            label.Text = words[i];
            label.Margin = new Padding(0, 0,5,0);
            flpmain.Controls.Add(label);
        }

        /// <summary>
        /// A box is checked once: its answering handlers go, and a later click opens the list in
        /// view mode, where a pick changes the text and colour but runs no new check. Matching is
        /// exact and case-sensitive against the first answer.
        /// </summary>
        private void CheckAnswer(TextBox tb)
        {
            tb.KeyDown -= new KeyEventHandler(tb_KeyDown);
            tb.LostFocus -= new EventHandler(tb_LostFocus);
            tb.Click -= new EventHandler(tb_Click);
            tb.Click += new EventHandler(tbnew_Click);
            string[] anwser = tb.Tag as string[];
            // rightnum counts this box alone, by its text at the moment it is checked.
            if (tb.Text == anwser[0])
            {
                this.rightnum++;
            }

            this.isfinish = true;
            // Pick boxes stay empty and typed boxes show the prompt until answered, and either
            // keeps the item unfinished.
            foreach (Control ct in flpmain.Controls)
            {
                if (ct is TextBox)
                {
                    if ((ct as TextBox).Text == null || (ct as TextBox).Text == "" || (ct as TextBox).Text == "请输入")
                    {
                        isfinish = false;
                    }
                }
            }

	            if (isfinish)
	            {

	                if (audio != null)
	                {
	                    audio.Visible = true;
	                }

	                // Every box is recoloured here, blue when it matches its first answer and red
	                // otherwise.
	                bool isallright=true;
	                //判断对错
	                foreach(Control ct in flpmain.Controls)
	                {
	                    if (ct is TextBox)
	                    {
	                        anwser = ct.Tag as string[];

	                        if ((ct as TextBox).Text != anwser[0])
	                        {
	                            isallright = false;
	                            (ct as TextBox).ForeColor = Color.Red;

	                        }
	                        else
	                        {
	                            (ct as TextBox).ForeColor = Color.Blue;
	                        }
	                    }

	                }
				

	                this.audioplayer.Focus();
                    // isRight is computed from all boxes' current text, while rightnum was summed
                    // one box at a time as each was checked.
                    this.isRight = isallright;
                    if (isallright)
                    {
                        pbresult.Visible = true;
                        pbresult.Image = JCHG.Properties.Resources.QRight ;
                        // The feedback sound path comes from JCHGDB and plays through the hidden
                        // designer player.
                        audioplayer.LoadMediaFile(DB.JCHGDB.GetRightWrongSoundPath(true));
                        audioplayer.PlayAudio();
                    }
                    else
                    {
                        pbresult.Visible = true;
                        pbresult.Image = JCHG.Properties.Resources.QWrong;
                        audioplayer.LoadMediaFile(DB.JCHGDB.GetRightWrongSoundPath(false));
                        audioplayer.PlayAudio();
                    }
					
		            // The event carries null arguments; listeners read rightnum and isRight from
		            // the sender.
		            if (onFinishBlank != null)//通知父组件
		            {
		                onFinishBlank(this, null);
		            }
	            }

        }

        void tb_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.TextChanged -= new EventHandler(tb_TextChanged);
            CheckAnswer(tb);
        }

        void tb_Click(object sender, EventArgs e)
        {

            TextBox tb = (TextBox)sender;
            // Taken off before the modal list opens, and re-added below if nothing was chosen.
            tb.Click -= new EventHandler(tb_Click);

            pop = new FormPopItems();
            pop.AnswerItems = tb.Tag as string[];
            pop.Opener = tb;

            // Places the list just under the box in screen coordinates.
            pop.Location = new Point(tb.PointToScreen(new Point(0,0)).X, tb.PointToScreen(new Point(0,0)).Y+tb.Height);
            pop.AutoSize = true;
            pop.ShowDialog();


            // ShowDialog blocks, so the check runs only after the list closes. Closed without a
            // choice, the box stays unanswered and opens the list again.
            if (tb.Text == "")
            {
                tb.Click += new EventHandler(tb_Click);
                return;
            }
            CheckAnswer(tb);
        }

        /// <summary>
        /// After a box is checked, every click opens a non-modal list in view mode, replacing pop.
        /// </summary>
        void tbnew_Click(object sender, EventArgs e)
        {

            TextBox tb = (TextBox)sender;
            pop = new FormPopItems();
            pop.AnswerItems = tb.Tag as string[];
            pop.IsView = true;
            pop.Opener = tb;

            pop.Location = new Point(tb.PointToScreen(new Point(0,0)).X, tb.PointToScreen(new Point(0,0)).Y+tb.Height);
            pop.AutoSize = true;
            pop.Show();

        }

        /// <summary>
        /// Called by the host before closing: it clears the item's controls, drops the image, then
        /// disposes both players and sets their fields to null.
        /// </summary>
        public void ReleaseRes()
        {
            
                flpmain.Controls.Clear();
                pbmain.Image = null;
				if (audioplayer != null)
				{
	                audioplayer.Dispose();

				}
				audioplayer = null;
				if (audio != null)
				{
	                audio.Dispose();

				}
				audio = null;
        }



    }
}
