/*
 * Plays back one saved recording beside the lesson text it was made from. Load calls Init, which
 * reads the record set through RecId and passes it to LoadRes. LoadRes points media1 at the audio
 * file and shows the text in one of two panels: mShowMark for mark files or mShowRich for plain or
 * rich text. While audio plays, mTimer copies media1's position into the time label, the progress
 * bar and mShowMark. The stop handlers clear all of that again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using BaseView;
using Recorder.DB;
using DBLib;
using Package;

namespace Recorder
{
    public partial class FormRecPlay : Form
    {
        /// <summary>
        /// Catalog resource type of the loaded text: "4" selects mark-file mode, and the stop
        /// handlers check it before resetting mShowMark.
        /// </summary>
        private string mContentID = "";
        /// <summary>
        /// Folder that recording files are read from; the record's recname is appended to it.
        /// </summary>
        private string mPath = Application.StartupPath + @"\Recorder\";
        private string resType = "";       
        private string recID = "";
        /// <summary>
        /// Tracks whether label1 last showed the volume bar, so the next click hides it.
        /// </summary>
        private bool isFlg = false;

        /// <summary>
        /// 构造
        /// </summary>
        public FormRecPlay()
        {
            InitializeComponent();
            // Reparenting onto pictureBox1 makes the buttons' transparent BackColor show the
            // SoundBG image instead of the form behind it.
            this.media1.Parent = this.pictureBox1;
            this.media1.BringToFront();
            this.stop1.Parent = this.pictureBox1;
            this.stop1.BringToFront();
        }
        /// <summary>
        /// Write-only; set it before the form loads, because Init reads it during Load.
        /// </summary>
        public string RecId
        {
            set { recID = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // This runs alongside the designer-wired media1_Stopping, so both handlers fire on
            // each stop and reset the same state.
            this.media1.Stopping += new EventHandler(media1_Stoping);
            this.stop1.Enabled = false;
            // With no record ID, the volume bar is never hooked up and no file is loaded.
            if (recID.Equals(""))
            {
                return;
            }
            this.vScrollBar2.ValueChanged += new VScrollBar.DlgValueChanged(ValueChanged);
            LoadRes(recID);
        }

        void ValueChanged(int iVal)
        {
            // The bar runs from -3000 to 0, and its value is passed to media1 unchanged.
            media1.Volume = vScrollBar2.Value;
        }
        /// <summary>
        /// 加载录音资源
        /// </summary>
        /// <param name="Recinfoid">录音资源ID</param>
        private void LoadRes(string Recinfoid)
        {
            DataRowView drResource = FormFollowReadDB.GetRecObjByID(Recinfoid);
            if (drResource == null)
            {
                return;
            }
            string resID = drResource["content"].ToString();
            string CatalogID = drResource["catalogid"].ToString();
            string recname = drResource["recname"].ToString();

            this.mTimer.Stop();
            this.media1.Stop();
            this.pbProcess.Value = 0;
            // The file name is set before any text check, but media1 stays disabled until the end
            // of this method.
            this.media1.FileName = mPath + recname;
            this.media1.Enabled = false;
            string strFileName = "";

            // If the record's catalog entry is gone, the form shows a message and closes instead
            // of playing audio without its text.
            if (CatalogUtil.GetCatalogObjByID(CatalogID) == null)
            {
                MessageBoxForm.Show("你安装的教材版本，是否已卸载，未找到原文件！", SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
            if (CatalogUtil.GetCatalogObjByID(CatalogID)["restype"].ToString().Equals("4"))//如果是标记文件
            {
                resType = "4";
            }
            else
            {
                resType = "";
            }

            if (this.resType.Equals("4"))
            {
                string content = FormFollowReadDB.GetStringResName(CatalogID, resID);
                string LessonID = CatalogUtil.GetLessonIDByCataID(CatalogID);
                strFileName = PkgGeter.GetFile(resID, LessonID, content);
                // A missing text file returns early, so media1 and pbProcess stay disabled.
                if (!File.Exists(strFileName))
                {
                    return;
                }
                string strExpression = File.ReadAllText(strFileName, SbjUtil.EncodeLocal);
                this.mShowMark.LoadText(strExpression);
                mShowMark.Show();
                mShowRich.Hide();
            }
            else
            {
                string[] tRes = FormFollowReadDB.GetResources(CatalogID, resID);
                if (tRes != null && tRes.Length > 0)
                {
                    // Every .txt or .rtf resource is loaded in turn into the same box, so the last
                    // match is what stays shown.
                    foreach (string str in tRes)
                    {
                        //获取文本文件
                        if (str.EndsWith(".txt") || str.EndsWith(".rtf"))
                        {
                            string LessonID = CatalogUtil.GetLessonIDByCataID(CatalogID);
                            strFileName = PkgGeter.GetFile(resID, LessonID, str);
                            if (!File.Exists(strFileName))
                            {
                                return;
                            }
                            mShowRich.LoadFile(strFileName);
                            mShowMark.Hide();
                            mShowRich.Show();
                        }
                    }
                }
            }
            // Playback is enabled only once the matching text has loaded.
            this.media1.Enabled = true;
            this.pbProcess.Enabled = true;
        }

        void media1_Stoping(object sender, EventArgs e)
        {
            mTimer.Stop();
            this.pbProcess.Value = 0;
            lblTimes.Text = "00:00/00:00";
            stop1.Enabled = false;
            if (this.resType.Equals("4"))
            {
                mShowMark.Reset();
            }
        }
        private void mTimer_Tick(object sender, EventArgs e)
        {
            // The bar's maximum was set to the whole-second duration on play. For example, a
            // position of 12.7 shows as 12 of 95.
            this.lblTimes.Text = this.media1.CurrentTime + "/" + this.media1.DuritionTime;
            this.pbProcess.Value = (int)(this.media1.CurrentPosition);
            this.mShowMark.CurrenTime = this.media1.CurrentPosition;
        }

        private void stop1_Stop_Click(object sender, System.EventArgs e)
        {
            this.pbProcess.Value = 0;
            this.media1.Stop();
        }
        private void media1_Play_Click(object sender, EventArgs e)
        {
            // "playing" starts tracking, and the bar is synced to media1's current volume.
            // "waiting" means no file could be opened. Any other state, such as paused, freezes
            // the display by stopping the timer.
            if (this.media1.Statu == "playing")
            {
                this.pbProcess.Enabled = true;
                // The cast truncates the duration, so the bar's maximum and its value are both
                // whole seconds.
                this.pbProcess.MaxValue = (int)this.media1.Durition;
                vScrollBar2.Value = media1.Volume;
                mTimer.Start();
                stop1.Enabled = true;
            }
            else
                if (this.media1.Statu.Equals("waiting"))
                {
                    MessageBoxForm.Show("未找到录音文件！", SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    mTimer.Stop();
                }
        }

        private void media1_Stopping(object sender, EventArgs e)
        {
            mTimer.Stop();
            this.pbProcess.Value = 0;
            lblTimes.Text = "00:00/00:00";
            stop1.Enabled = false;
            if (this.resType.Equals("4"))
            {
                mShowMark.Reset();
            }
        }

        private void FormRecPlay_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            if (this.media1 != null)
            {
                // Audio is stopped before closing so playback does not continue after the form is
                // gone.
                this.media1.Stop();
            }
            this.Close();
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on the background hides the volume bar but leaves isFlg as it was.
            this.vScrollBar2.Visible = false;
        }

        private void vScrollBar2_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!isFlg)
            {
                // Toggles the volume bar on each press of the speaker label.
                this.vScrollBar2.Visible = true;
                  isFlg = true;
               
            }
            else
            {
                this.vScrollBar2.Visible = false;
                isFlg = false;
            }
        }
  }
}
