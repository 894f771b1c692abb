/*
 * Shows a full-size player for one saved recording along with the lesson text it belongs to. A
 * caller sets RecId, and the form's Load event runs Init, which calls LoadRes. LoadRes points
 * media1 at the audio file under mPath and fills either mShowMark or mShowRich with the text.
 * While media1 plays, mTimer copies the current time and position into lblTimes, pbProcess and
 * mShowMark, and the Stopping handlers stop the timer and reset these displays. resType, set by
 * LoadRes, is the shared state that decides which text view is used and whether stopping resets
 * mShowMark.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DBLib;
using Package;
using BaseView;
using LogLib;
using Recorder.DB;
/// <summary>
/// 窗体
/// </summary>
namespace Recorder
{
    public class BigFormRecPlay : Form
    {
        private string mContentID = "";          // 唯一标识
        /// <summary>
        /// Folder under the application start-up directory. LoadRes appends the record's recname to
        /// it to form media1.FileName.
        /// </summary>
        private string mPath=Application.StartupPath + "\\Recorder\\";      //路径
        /// <summary>
        /// Set by LoadRes to "4" when the record's catalog has restype 4, otherwise empty. The
        /// Stopping handlers read it to decide whether mShowMark needs resetting.
        /// </summary>
        private string resType = "";            //文件类型

        public BigFormRecPlay()
        {
            // Reparenting onto pictureBox1 lets these controls draw over the background image
            // instead of the form, since media1 and stop1 have a transparent background.
            // BringToFront keeps each of them above the picture in pictureBox1's z-order.
            InitializeComponent();
            lblTitle.Parent = pictureBox1;
            lblTitle.BringToFront();
            media1.Parent = pictureBox1;
            media1.BringToFront();
            stop1.Parent = pictureBox1;
            stop1.BringToFront();
        }
        /// <summary>
        /// Records whether label1 last showed the volume bar, so the next click on label1 hides it
        /// instead.
        /// </summary>
        private bool isFlg = false;
        /// <summary>
        /// Empty until RecId is set. Init loads nothing while it is empty, so RecId has to be
        /// assigned before the form is shown.
        /// </summary>
        private string recID = "";     //唯一id

        #region 属性
        /// <summary>
        /// 录音ID属性
        /// </summary>

        public string RecId
        {
            set
            {
                this.recID = value;
            }
        }
        #endregion 属性

        /// <summary>
        /// Called from the Load event. The Stopping subscription and the disabling of stop1 happen
        /// even with no record; the volume handler and LoadRes only run when recID is set.
        /// </summary>
        public void Init()
        {
            media1.Stopping += new EventHandler(this.media1_Stoping);
            this.stop1.Enabled = false;
            if (recID.Equals(""))
            {
                return;
            }           
            this.vScrollBar2.ValueChanged+=new VScrollBar.DlgValueChanged(ValueChanged);
            LoadRes(this.recID);
        }
 
     
        /// <summary>
        /// Copies the volume bar position straight into media1.Volume. The bar's range is -3000 to
        /// 0, as set in InitializeComponent.
        /// </summary>
        private void ValueChanged(int iVal)
        {
            media1.Volume = this.vScrollBar2.Value;
        }
        /// <summary>
        /// 加载文件
        /// </summary>
       private void LoadRes(string Recinfoid)
        {
            // Reads the record's content key, catalog id and file name, then stops any playback
            // and keeps media1 disabled until the text is found. A missing record returns
            // silently, and a missing catalog shows a message and closes the form. For restype 4
            // the text file is read with SbjUtil.EncodeLocal into mShowMark. Otherwise every .txt
            // or .rtf resource is loaded into mShowRich in turn, so the last one listed stays
            // shown. A missing text file returns early with media1 still disabled.
            try
            {
                DataRowView res = FormFollowReadDB.GetRecObjByID(Recinfoid);
                if (res == null)
                {
                    return;
                }
                //返回的唯一标识
                string strResID = res["content"].ToString();
                string CatalogId = res["catalogid"].ToString();
                string recname = res["recname"].ToString();
                // Timer, player and progress are reset first so nothing from a previous file keeps
                // updating the display.
                mTimer.Stop();
                media1.Stop();
                this.pbProcess.Value = 0;
                this.media1.FileName = mPath + recname;
                this.media1.Enabled = false;
                string resPath = "";
                //教材是否存在
                if (CatalogUtil.GetCatalogObjByID(CatalogId) == null)
                {
                    MessageBoxForm.Show("你安装的教材版本，是否已卸载，未找到原文件！", SbjUtil.Message_Caption,
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.Close();
                    return;
                }
                //判断是否为听力资源文件
                if (CatalogUtil.GetCatalogObjByID(CatalogId)["restype"].ToString().Equals("4"))
                {
                    resType = "4";
                }
                else
                {
                    resType = "";
                }
                if (resType.Equals("4"))//听力材料使用key值 
                {
                    string filename = FormFollowReadDB.GetStringResName(CatalogId, strResID);
                    string lessonid = CatalogUtil.GetLessonIDByCataID(CatalogId);
                    resPath = PkgGeter.GetFile(strResID, lessonid, filename);
                    if (!System.IO.File.Exists(resPath))
                    {
                        return;
                    }
                    else
                    {
                        System.IO.StreamReader aReader = new System.IO.StreamReader(resPath, SbjUtil.EncodeLocal);
                        string strSound = aReader.ReadToEnd();
                        aReader.Close();
                        this.mShowMark.LoadText(strSound);
                        this.mShowMark.Show();
                        this.mShowRich.Hide();
                    }
                }
                else
                {
                    string[] str = FormFollowReadDB.GetResources(CatalogId, strResID);
                    // A null or empty resource list skips text loading, and media1 is still
                    // enabled below.
                    if (str != null && str.Length != 0)
                    {
                        foreach (string s in str)
                        {
                            if (s.EndsWith(".txt") || s.EndsWith(".rtf"))
                            {
                                string lessonid = CatalogUtil.GetLessonIDByCataID(CatalogId);
                                resPath = PkgGeter.GetFile(strResID, lessonid, s);
                                if (!System.IO.File.Exists(resPath))
                                {
                                    return;
                                }
                                this.mShowRich.LoadFile(resPath);
                                this.mShowMark.Hide();
                                this.mShowRich.Show();
                            }
                        }
                    }
                }
                // Reached only when no early return happened, so playback is offered only once the
                // text is in place or none was listed.
                this.media1.Enabled = true;
                this.pbProcess.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown. media1 stays disabled if the failure came after
                // it was disabled above.
                LogUtil.WriteLog(ex.Message);
                MessageBoxForm.Show(ex.Message);
            }
        }
        /// <summary>
        /// Subscribed in Init alongside media1_Stopping from InitializeComponent. Both reset the
        /// timer, progress bar, time label and stop button, and reset mShowMark for restype 4.
        /// </summary>
        private void media1_Stoping(object sender, EventArgs e)
        {
            mTimer.Stop();
            pbProcess.Value = 0;
            lblTimes.Text = "00:00/00:00";
            stop1.Enabled = false;
            if (resType.Equals("4"))
            {
                this.mShowMark.Reset();
            }
        }
        /// <summary>
        /// Each tick mirrors playback. For example, a position of 12 moves pbProcess to 12 out of
        /// the Durition set as MaxValue on play, and mShowMark.CurrenTime receives the same 12.
        /// </summary>
        private void mTimer_Tick(object sender, EventArgs e)
        {
            lblTimes.Text = media1.CurrentTime + "/" + media1.DuritionTime;
            this.pbProcess.Value = (int)this.media1.CurrentPosition;
            this.mShowMark.CurrenTime = this.media1.CurrentPosition;
        }

        /// <summary>
        /// Resets the bar immediately, then stops media1.
        /// </summary>
        private void stop1_Stop_Click(object sender, EventArgs e)
        {
            this.pbProcess.Value = 0;
            this.media1.Stop();
        }

        /// <summary>
        /// Branches on media1.Statu after a play click. "playing" sizes pbProcess to the duration,
        /// syncs the volume bar from media1, starts the timer and enables stop. "waiting", the
        /// initial state set in InitializeComponent, is reported as a missing recording. Any other
        /// state stops the timer, so the display freezes at the current position.
        /// </summary>
        private void media1_Play_Click(object sender, EventArgs e)
        {
            try
            {
                if (media1.Statu == "playing")
                {
                    this.pbProcess.Enabled = true;
                    this.pbProcess.MaxValue = (int)this.media1.Durition;
                    this.vScrollBar2.Value = media1.Volume;
                    mTimer.Start();                  
                    this.stop1.Enabled = true;
                }
                else
                {
                    if (media1.Statu.Equals("waiting"))
                    {
                        BaseView.MessageBoxForm.Show("未找到录音文件！", SbjUtil.Message_Caption,
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    mTimer.Stop();                    
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex.Message);
                MessageBoxForm.Show(ex.Message);
            }

        }


        private void media1_Stopping(object sender, EventArgs e)
        {
            mTimer.Stop();
            pbProcess.Value = 0;
            lblTimes.Text = "00:00/00:00";
            this.stop1.Enabled = false;
            if (resType.Equals("4"))
            {
                this.mShowMark.Reset();
            }

        }

        private void FormRecPlay_Load(object sender, EventArgs e)
        {
            Init();

        }
        //关闭文件播放
        private void lbtnClose_Click(object sender, EventArgs e)
        {
            // media1 is stopped before the form closes so playback does not outlive the window.
            if (media1 != null)
            {
                media1.Stop();
            }
            base.Close();
        }

         /// <summary>
         /// Clicking the background hides the volume bar but leaves isFlg unchanged.
         /// </summary>
         private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            vScrollBar2.Visible = false;           
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!isFlg)
            {
                vScrollBar2.Visible = true;
                isFlg = true;
            }
            else
            {
                vScrollBar2.Visible = false;
                isFlg = false;
            }
        }
        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases components created through the components container, such as mTimer and
        /// imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private PictureBox pictureBox1;
        private Label lblTitle;
        private Panel panel1;
        private ShowRichText mShowRich;
        private ShowMarkText mShowMark;
        private Label lblTimes;
        private ProgressBar pbProcess;   
        private Sounds.Media media1;
        private Sounds.Stop stop1;
        private ImageList imageList1;
        private Timer mTimer;
        private UtilControl.Other.ImageButton lbtnClose;
        private Label label5;
        private VScrollBar vScrollBar2;
        private Label label1;    
        /// <summary>
        /// Initial state set here: vScrollBar2 is hidden at -3000 within -3000..0, and media1 has
        /// Statu "waiting" with Volume 0. pbProcess is disabled with MaxValue 1 until play sets the
        /// real duration. Load is wired to FormRecPlay_Load, which starts Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BigFormRecPlay));
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vScrollBar2 = new VScrollBar();
            this.mShowRich = new Recorder.ShowRichText();
            this.mShowMark = new Recorder.ShowMarkText();
            this.lblTimes = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbtnClose = new UtilControl.Other.ImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.stop1 = new Sounds.Stop();
            this.media1 = new Sounds.Media();
            this.pbProcess = new Recorder.ProgressBar(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(369, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(449, 39);
            this.lblTitle.TabIndex = 29;
            this.lblTitle.Text = "我的录音";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.vScrollBar2);
            this.panel1.Controls.Add(this.mShowRich);
            this.panel1.Controls.Add(this.mShowMark);
            this.panel1.Location = new System.Drawing.Point(25, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1150, 590);
            this.panel1.TabIndex = 30;
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(980, 333);
            this.vScrollBar2.MaxValue = 0;
            this.vScrollBar2.MinValue = -3000;
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(30, 252);
            this.vScrollBar2.TabIndex = 91;
            this.vScrollBar2.Value = -3000;
            this.vScrollBar2.Visible = false;
            // 
            // mShowRich
            // 
            this.mShowRich.BackColor = System.Drawing.Color.White;
            this.mShowRich.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mShowRich.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.mShowRich.Location = new System.Drawing.Point(1, 2);
            this.mShowRich.Name = "mShowRich";
            this.mShowRich.ReadOnly = true;
            this.mShowRich.Size = new System.Drawing.Size(1150, 585);
            this.mShowRich.TabIndex = 2;
            this.mShowRich.TabStop = false;
            this.mShowRich.Text = "";
            // 
            // mShowMark
            // 
            this.mShowMark.Location = new System.Drawing.Point(1, 2);
            this.mShowMark.Name = "mShowMark";
            this.mShowMark.Size = new System.Drawing.Size(1150, 585);
            this.mShowMark.TabIndex = 0;
            // 
            // lblTimes
            // 
            this.lblTimes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.lblTimes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lblTimes.Location = new System.Drawing.Point(1057, 689);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(120, 25);
            this.lblTimes.TabIndex = 31;
            this.lblTimes.Text = "00:00/00:00";
            this.lblTimes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mTimer
            // 
            this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Image = global::Recorder.Properties.Resources.Bigyin;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(1005, 690);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 26);
            this.label1.TabIndex = 104;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Image = global::Recorder.Properties.Resources.Bigjiedu;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(248, 684);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 43);
            this.label5.TabIndex = 103;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbtnClose
            // 
            this.lbtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(123)))));
            this.lbtnClose.Btn_Text = "";
            this.lbtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbtnClose.DisableImage = null;
            this.lbtnClose.DownImage = null;
            this.lbtnClose.ImageEnter = ((System.Drawing.Image)(resources.GetObject("lbtnClose.ImageEnter")));
            this.lbtnClose.ImageLeave = ((System.Drawing.Image)(resources.GetObject("lbtnClose.ImageLeave")));
            this.lbtnClose.Location = new System.Drawing.Point(1153, 5);
            this.lbtnClose.Name = "lbtnClose";
            this.lbtnClose.Size = new System.Drawing.Size(39, 39);
            this.lbtnClose.TabIndex = 89;
            this.lbtnClose.ToopTip_Text = null;
            this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Recorder.Properties.Resources.BigSoundBG;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1200, 752);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // stop1
            // 
            this.stop1.BackColor = System.Drawing.Color.Transparent;
            this.stop1.ImgStartOver = global::Recorder.Properties.Resources.R_StopOver;
            this.stop1.ImgStop = global::Recorder.Properties.Resources.R_Stop;
            this.stop1.Location = new System.Drawing.Point(152, 674);
            this.stop1.Name = "stop1";
            this.stop1.Size = new System.Drawing.Size(69, 69);
            this.stop1.TabIndex = 34;
            this.stop1.Stop_Click += new System.EventHandler(this.stop1_Stop_Click);
            // 
            // media1
            // 
            this.media1.BackColor = System.Drawing.Color.Transparent;
            this.media1.CurrentPosition = 0;
            this.media1.FileName = null;
            this.media1.ImgPause = global::Recorder.Properties.Resources.R_Pause;
            this.media1.ImgPauseOver = global::Recorder.Properties.Resources.R_PauseOver;
            this.media1.ImgPlay = global::Recorder.Properties.Resources.R_Play;
            this.media1.ImgPlayOver = global::Recorder.Properties.Resources.R_PlayOver;
            this.media1.Location = new System.Drawing.Point(56, 672);
            this.media1.Name = "media1";
            this.media1.Size = new System.Drawing.Size(70, 69);
            this.media1.Statu = "waiting";
            this.media1.TabIndex = 33;
            this.media1.Volume = 0;
            this.media1.Stopping += new System.EventHandler(this.media1_Stopping);
            this.media1.Play_Click += new System.EventHandler(this.media1_Play_Click);
            // 
            // pbProcess
            // 
            this.pbProcess.BgColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            this.pbProcess.BgColor2 = System.Drawing.Color.White;
            this.pbProcess.Enabled = false;
            this.pbProcess.IsSound = false;
            this.pbProcess.Location = new System.Drawing.Point(290, 702);
            this.pbProcess.MaxValue = 1;
            this.pbProcess.MinValue = 0;
            this.pbProcess.Name = "pbProcess";
            this.pbProcess.Size = new System.Drawing.Size(699, 6);
            this.pbProcess.TabIndex = 32;
            this.pbProcess.Text = "progressBar1";
            this.pbProcess.Value = 0;
            // 
            // BigFormRecPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 752);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbtnClose);
            this.Controls.Add(this.stop1);
            this.Controls.Add(this.media1);
            this.Controls.Add(this.pbProcess);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BigFormRecPlay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormRecPlay_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

    }
}
