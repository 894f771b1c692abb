/*
 * A WinForms view that lists the column's resources on the left. Clicking one loads its ".bok.txt"
 * content, parses it with BOKTestHelper and shows each question as a PaperSize control in
 * panelContent. Two button labels switch the panel to an explanation view (a QuesContent named
 * "jj") or to an answer view (ShowQuesAnswer and QuesContent pairs). They do this by hiding the
 * other controls, not by removing them. lbtem tracks the selected list label and labtem tracks the
 * pressed button, and BeforeClose empties the panel before each new load. The up and down labels
 * start timer1, which slides the list toward a target held in its Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using MultiPlayer;

namespace QuestionMain.QuesGZ
{
    internal partial class FormBOKTest : BaseView.V_ClomunView
    {
        /// <summary>
        /// The paper parsed for the selected resource. lb_Click sets it, and label2_Click and
        /// setVolumeState read it.
        /// </summary>
        QuestionMain.QuesModel.QuestionModel indexExam;
        /// <summary>
        /// In the winmm volume value, the low word holds the left channel and the high word holds
        /// the right channel, each from 0 to 0xFFFF.
        /// </summary>
        [DllImport("winmm.dll")]

        public static extern long waveOutSetVolume(uint deviceID, uint Volume);
        [DllImport("winmm.dll")]
        public static extern long waveOutGetVolume(uint deviceID, out uint Volume);
        System.Collections.ArrayList item;
        int index = 0;
        int doTimer = 0;
        string skillInfo = "";
        MultiPlayer.SimpleAudioPlayer _player = new SimpleAudioPlayer();
        DateTime startTime;
        List<string> items;
        /// <summary>
        /// The list label currently highlighted. InitData also stores the first label here so that
        /// it can be selected automatically.
        /// </summary>
        Label lbtem;
        /// <summary>
        /// The button label shown pressed, either lblJie or lblResult. Its image is reset when
        /// another button is pressed or a resource is chosen.
        /// </summary>
        Label labtem;
        public FormBOKTest()
        {
            InitializeComponent();
            SetStyle();
        }

        /// <summary>
        /// Only Size1600 mode changes the layout. Other modes keep the sizes set by the designer.
        /// </summary>
        private void SetStyle()
        {
            if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
            {
                this.Size = new Size(1200, 752);
                pictureBox1.Width = 1200;
                pictureBox1.Height = 752;
                this.lblAll.Location = new Point(190, 82);
                this.panel1.Location = new Point(15, 139);
                this.panel1.Width = 280;
                this.panel1.Height = 598;
                this.flpitems.Width = 879;
                this.flpitems.Height = 554;

                this.panelContent.Location = new Point(309, 146);
                this.panelContent.Width = 879;
                this.panelContent.Height = 527;
                this.lblJie.Location = new Point(610, 693);
                this.lblResult.Location = new Point(740, 693);
            }
        }
        private void timerShow_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds one label per resource row. The shown text is cut to 12 characters in Size1600
        /// mode and to 10 otherwise, so a 15-character name shows its first 10 characters plus
        /// "...". The Tag keeps the full name.
        /// </summary>
        public void InitData()
        {
            var dt = DBLib.DBUtil.GetCata_Res(ColumnID);
            foreach (System.Data.DataRowView dr in dt)
            {
                if (dr.Row[0] != null)
                {
                    string resid = dr.Row["resid"].ToString();
                    string mainname = QuestionMain.QuesDAL.QuesDal.GetResName(ColumnID, resid);

                    Label lb = new Label();
                    lb.AutoSize = false;
                    lb.TextAlign = ContentAlignment.MiddleLeft;
                    string mn = mainname;
                    if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
                    {
                        if (mn.Length > 12)
                            mn = mainname.Substring(0, 12) + "...";
                    }
                    else
                    {
                        if (mn.Length > 10)
                            mn = mainname.Substring(0, 10) + "...";
                    }
                    lb.Text = mn;
                    lb.Height = 32;
                    lb.ForeColor = Color.Black;
                    if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
                    {
                        lb.Width = 270;
                    }
                    else
                    {
                    lb.Width = 193;
                    }
                    lb.Margin = new Padding(0);
                    lb.Padding = new Padding(0);
                    lb.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    lb.Cursor = Cursors.Hand;
                    lb.MouseEnter += new System.EventHandler(lb_MouseEnter);
                    lb.MouseLeave += new System.EventHandler(lb_MouseLeave);
                    lb.Click += new EventHandler(lb_Click);
                    // lb_Click splits this "resid@@name" Tag to get back the id and the
                    // untruncated name.
                    lb.Tag = resid + "@@" + mainname;
                    flpitems.Controls.Add(lb);
                    if (lbtem == null)
                        lbtem = lb;

                }
            }
            int height = flpitems.Height;
            // Programmatically clicks the first resource with null event arguments, so a paper is
            // shown as soon as the form loads.
            if (lbtem != null)
                lb_Click(lbtem,null);
        }

        private void lb_Click(object sender, EventArgs e)
        {
              if (labtem != null)
                    labtem.Image = QuestionMain.Properties.Resources.按钮正常;
                if (lbtem != null)
                    lbtem.BackColor = Color.Transparent;
                // Releases and removes the old paper controls before loading. Without this, the
                // new questions would stack under the previous resource's controls.
                BeforeClose();
                this.lblAll.Text = "";
                lbtem = sender as Label;
                lbtem.BackColor = Color.FromArgb(244, 217, 138);
                // RemoveEmptyEntries means a Tag with an empty name yields one item and triggers
                // the message. The panel has already been cleared at that point.
                string[] infos = lbtem.Tag.ToString().Split(new string[] { "@@" }, StringSplitOptions.RemoveEmptyEntries);
                if (infos == null || infos.Length < 2)
                {
                    BaseView.MessageBoxForm.Show("信息格式不正确", DBLib.SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                string resid = infos[0];
                lblAll.Text = infos[1];
                string resfile = DBLib.DBUtil.GetResMainName(resid, ColumnID, ".bok.txt");
                string content = Package.PkgGeter.GetFileContent(resid, BaseView.F_Context.NowLessonid, resfile);
                BOKTestHelper helper = new BOKTestHelper();
                // ColumnID only fills the helper's filepath argument. The Id and ColumnID are then
                // set on the paper and copied to each question.
                indexExam = helper.FileToQuestion(content,  resid, ColumnID);
                indexExam.Id = resid;
                indexExam.ColumnID = ColumnID;
                // Docked to the top, each added control goes above the earlier ones. Adding the
                // last question first leaves question 1 at the top, and Index holds its 1-based
                // number.
                for (int i = indexExam.SubItems.Count - 1; i >= 0; i--)
                {

                    QuestionMain.QuesModel.QuestionModel tmp = indexExam.SubItems[i] as QuestionMain.QuesModel.QuestionModel;
                    tmp.ColumnID = indexExam.ColumnID;
                    QuestionMain.QuesPaper.PaperSize ps = new QuestionMain.QuesPaper.PaperSize();
                    ps.AutoScroll = true;
                    ps.Dock = DockStyle.Top;
                    ps.Visible = true;
                    panelContent.Controls.Add(ps);
                    ps.Exam = tmp;
                    ps.Index = i+1;
                }
        }
        /// <summary>
        /// Also removes the explanation and answer views, because Clear drops every control, not
        /// only the PaperSize controls.
        /// </summary>
        public override void BeforeClose()
        {
            foreach (Control c in this.panelContent.Controls)
            {
                if (c is QuestionMain.QuesPaper.PaperSize)
                    (c as QuestionMain.QuesPaper.PaperSize).ReleaseResource();
            }
                this.panelContent.Controls.Clear();
        }

        private void lb_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lb_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A missing file stops any current playback instead of playing.
        /// </summary>
        private void PlaySound(string soundFile)
        {
            if (System.IO.File.Exists(soundFile))
            {
                _player.LoadMediaFile(soundFile);
                _player.PlayAudio();
            }
            else
            {
                _player.Stop();
            }
        }

        public void StopSound()
        {
            // Stops the player only when its Type reports "playing".
            if (_player.Type.Equals("playing"))
            {
                _player.Stop();
            }
        }

        private void SoundCtrl_Scroll(object sender, EventArgs e)
        {
            // Scales the slider's fraction of its range to 0..65535. With Value 5 and a range of
            // 0..10, 65535 × 0.5 is truncated to 32767, and the same level is packed into both
            // channel words.
            uint v = (uint)(ushort.MaxValue * (SoundCtrl.Value / (double)(SoundCtrl.MaxValue - SoundCtrl.MinValue)));
            if (v < uint.MinValue) v = uint.MinValue;
            if (v > ushort.MaxValue) v = ushort.MaxValue;
            uint lv = v & 0xFFFF; uint rv = v;
            uint left_right_volume = (lv << 16) | rv;
            waveOutSetVolume(0, left_right_volume);
        }

        private void GetVolume()
        {
            uint Volume;
            waveOutGetVolume(0, out Volume);
            uint left_volume = Volume & 0xFFFF;//左声道
            uint right_volume = (Volume & 0xFFFF0000) >> 16;//右声道
            // ORs the two channel levels and scales them back to the slider range with integer
            // division. With both channels at 32767, 32767 × 10 / 65535 gives 4.
            this.SoundCtrl.Value = (int.Parse(left_volume.ToString()) | int.Parse(right_volume.ToString())) * (this.SoundCtrl.MaxValue - this.SoundCtrl.MinValue) / ushort.MaxValue;
        }
        /// <summary>
        /// 再设置放音控制条可见状态
        /// </summary>
        private void setVolumeState()
        {
            // The slider is hidden only when both sound-file fields are empty strings.
            if (this.indexExam.ParserSoundFile.Equals("")
                && this.indexExam.SkillSoundFile.Equals(""))
                this.SoundCtrl.Visible = false;
            else
                this.SoundCtrl.Visible = true;
        }

        private void scrollList31_OnClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 查看讲解
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_Click(object sender, EventArgs e)
        {
            if (labtem != null)
                labtem.Image = QuestionMain.Properties.Resources.按钮正常;
            labtem = this.lblJie;
             labtem.Image = QuestionMain.Properties.Resources.按钮按下;
             bool b = false;
             // Shows only the explanation control. It is created on the first click after each
             // load, because BeforeClose removes it, and later clicks reuse it. It receives the
             // whole paper, not single questions.
             foreach (Control c in panelContent.Controls)
             {
                 if (c is QuestionMain.QuesView.QuesContent && c.Name == "jj")
                 {
                     c.Visible = true;
                     b = true;
                 }
                 else
                     c.Visible = false;
             }
             if (!b)
             {
                 QuestionMain.QuesView.QuesContent ct=new QuestionMain.QuesView.QuesContent();
                 ct.Width = panelContent.Width;
                 ct.Name = "jj";
                 ct.AutoScroll = true;
                 ct.Dock = DockStyle.Top;
                 ct.Visible = true;
                 ct.Exam=indexExam;
                 panelContent.Controls.Add(ct);
               
             }
        }
        private void FormBOKTest_Load(object sender, EventArgs e)
        {
            startTime = DateTime.Now;
            InitData();
        }

        private void lbdown_Click(object sender, EventArgs e)
        {
            // 425 is the visible list height used here, and 26 is the list's top offset below
            // lbup. A list that fits needs no scrolling.
            if (this.flpitems.Height <= 425)
            {
                return;
            }

            int he = flpitems.Height;
            int loc = flpitems.Location.Y;
            // Nothing happens when the list's bottom is already within view. Otherwise the target
            // is 35 px higher, so from Y 26 the list steps 26→21→…→-9 and stops.
            if (he + loc - 26 <= 425)
                return;

            move = 0;
            (this.timer1.Tag) = this.flpitems.Location.Y - 35;
            this.timer1.Start();
        }

        private void lbup_Click(object sender, EventArgs e)
        {
            if (this.flpitems.Height <= 425)
            {
                return;
            }
            // Scrolling up is possible only after the list has been moved up. The target is 35 px
            // lower, capped at 26, so from Y -9 it returns to 26.
            if (flpitems.Location.Y < 26)
            {
                move = 1;
                if (flpitems.Location.Y + 35 > 26)
                { (this.timer1.Tag) = 26; }
                else
                {
                    (this.timer1.Tag) = this.flpitems.Location.Y + 35;
                }
                this.timer1.Start();
            }
        }
        /// <summary>
        /// The direction shared by the click handlers and timer1_Tick: 0 means down and 1 means up.
        /// </summary>
        int move;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Tag holds the boxed target Y. The list moves 5 px per tick until it reaches or
            // passes the target, and then the timer stops.
            int _move = (int)((sender as Timer).Tag);
            int loc = this.flpitems.Location.Y;
            if (move == 0)
            {
                if (loc > _move)
                {
                    flpitems.Location = new Point(0, flpitems.Location.Y - 5);
                }
                else
                {
                    this.timer1.Stop();
                }
            }
            else if (move == 1)
            {
                if (loc < _move)
                {
                    flpitems.Location = new Point(0, flpitems.Location.Y + 5);
                }
                else
                {
                    this.timer1.Stop();
                }
            }
        }

        /// <summary>
        /// Rebuilt on every click of the result button, from the PaperSize controls in the panel's
        /// order.
        /// </summary>
        System.Collections.Generic.List<QuestionMain.QuesModel.QuestionModel> answerList;
        private void label3_Click(object sender, EventArgs e)
        {
            if (labtem != null)
                labtem.Image = QuestionMain.Properties.Resources.按钮正常;
            labtem = this.lblResult;
            labtem.Image = QuestionMain.Properties.Resources.按钮按下;
            answerList = null;
            bool b = false;
            // Answer and stem controls other than "jj" are shown, and everything else is hidden,
            // including the papers. New pairs are built only when no answer view exists yet.
            foreach (Control c in panelContent.Controls)
            {
                if (c is QuestionMain.QuesView.ShowQuesAnswer || (c is QuestionMain.QuesView.QuesContent && c.Name != "jj"))
                {
                    b = true;
                    c.Visible = true;
                }
                else
                    c.Visible = false;
                if (c is QuestionMain.QuesPaper.PaperSize)
                {
                    QuestionMain.QuesPaper.PaperSize ct = c as QuestionMain.QuesPaper.PaperSize;
                    if (answerList == null)
                        answerList = new System.Collections.Generic.List<QuestionMain.QuesModel.QuestionModel>();
                    answerList.Add(ct.Exam);
                }
            }
            // answerList stays null when the panel holds no paper.
            if (!b && answerList != null)
            {
                // The papers sit in the panel last question first, so with Dock Top this order
                // leaves question 1's pair at the top.
                foreach (QuestionMain.QuesModel.QuestionModel q in answerList)
                {
                    // Docked to the top, the control added last is highest: the answer goes in
                    // first so that the stem stands above it.
                    QuestionMain.QuesView.ShowQuesAnswer ct = new QuestionMain.QuesView.ShowQuesAnswer();
                    ct.Width = panelContent.Width;
                    ct.Exam = q;
                    ct.Dock = DockStyle.Top;
                    panelContent.Controls.Add(ct);
                    QuestionMain.QuesView.QuesContent ct1 = new QuestionMain.QuesView.QuesContent();
                    ct1.Width = panelContent.Width;
                    ct1.Exam=q;
                    ct1.Dock = DockStyle.Top;
                    panelContent.Controls.Add(ct1);
                }
            }
        }

        private void panelContent_Paint(object sender, PaintEventArgs e)
        {
            Panel p=sender as Panel;
             Graphics g = e.Graphics;

             int width = 1;
                // Subtracting the pen width keeps the right and bottom edges inside the client
                // area, so all four sides of the 1 px white frame are drawn.
                Rectangle r = new Rectangle(new Point(0, 0), new Size(p.Width-width , p.Height-width ));
                Pen nullPen = new Pen(new SolidBrush(Color.White), width);
                g.DrawRectangle(nullPen, r);
        }

        /// <summary>
        /// Shows the highlighted button image while the mouse is over the label. MouseLeave
        /// restores the normal image.
        /// </summary>
        private void label2_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = QuestionMain.Properties.Resources.按钮选中;
        }

        private void label2_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = QuestionMain.Properties.Resources.按钮正常;
        }
    }
}
