/*
 * Shows a list of questions for one column, with the selected question's rich-text content and its
 * error-prone point in a left panel and, on request, a second panel with the correct solution, the
 * wrong solution or an analysis of it. ColumnsID must be set before InitData, which fetches the
 * list and loads the first question. Clicking an entry in the scroll list loads that question's
 * content into the shared item models and rebuilds the text box. The tab handlers read the shared
 * indexExam and track the pressed tab in lbltem. The volume slider sets the wave-out volume
 * through winmm.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Package;
using QuestionMain.Properties;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
namespace QuestionMain.QuesView
{
	public class FormSXYCD : BaseView.V_View
	{
		/// <summary>
		/// Key for the column used in every list, question and sound-file lookup.
		/// </summary>
		public string ColumnsID
		{
			get
			{
				return this._columnsID;
			}
			set
			{
				this._columnsID = value;
			}
		}

		/// <summary>
		/// Both panels stay hidden until a question has been loaded.
		/// </summary>
		public FormSXYCD()
		{
			this.InitializeComponent();
			this.SetStyle();
			this.panleJX.Visible = false;
			this.panelLeft.Visible = false;
		}

		private void FormQuestShowLR_Load(object sender, EventArgs e)
		{
			this.startTime = DateTime.Now;
		}

		/// <summary>
		/// Only the Size1600 mode changes the layout; other modes keep the designer sizes.
		/// </summary>
		private void SetStyle()
		{
			if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
			{
				base.Size = new Size(1200, 752);
				this.panelLeft.Location = new Point(0, 0);
				this.panelLeft.Height = 750;
				this.panleJX.Location = new Point(380, 1);
				this.panleJX.Height = 750;
			}
		}

		private void timerShow_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// An empty or missing list returns before any control is touched, so both panels stay
		/// hidden. The "5" argument and skillInfo are passed through to getExamListByID as given.
		/// </summary>
		public void InitData()
		{
			this.item = QuesDal.getExamListByID(this._columnsID, "5", ref this.skillInfo);
			if (this.item == null || this.item.Count == 0)
			{
				return;
			}
			this.index = 0;
			this.indexExam = (QuestionModel)this.item[0];
			if (this.indexExam == null)
			{
				return;
			}
			// The slider runs from 0 to 10, so 5 is its midpoint.
			this.SoundCtrl.Value = 5;
			this.loadData();
		}

		/// <summary>
		/// For the first question the content is always fetched again from PackageDal. The
		/// sound-file paths are only assigned when that fetch finds the question.
		/// </summary>
		private void loadData()
		{
			this.scrollListCtrl.setItemCount(this.item.Count);
			QuestionModel question = PackageDal.GetQuestion(this.indexExam.Id, this._columnsID);
			if (question == null)
			{
				this.indexExam.Content = "";
				this.indexExam.Result = "";
				this.indexExam.Parser = "";
				this.indexExam.Skill = "";
			}
			else
			{
				this.indexExam.Content = question.Content;
				this.indexExam.Result = question.Result;
				this.indexExam.Parser = question.Parser;
				this.indexExam.Skill = question.Skill;
				this.indexExam.ParserSoundFile = PkgGeter.GetFile(this.indexExam.Id, this._columnsID, this.indexExam.Id + ".parser" + ".mp3");
				this.indexExam.SkillSoundFile = PkgGeter.GetFile(this.indexExam.Id, this._columnsID, this.indexExam.Id + ".skill" + ".mp3");
			}
			// If there is no error-prone point, the caption is hidden and the label gets two
			// spaces instead of the text.
			if (this.indexExam.Ycd != null && this.indexExam.Ycd != "")
			{
				this.label3.Visible = true;
				this.lblPase.Text = this.indexExam.Ycd;
			}
			else
			{
				this.label3.Visible = false;
				this.lblPase.Text = "  ";
			}
			this.ShowQstContent(this.indexExam.Content, null);
			base.SuspendLayout();
			this.setVolumeState();
			if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
			{
				this.panelLeft.Location = new Point(195, 1);
			}
			else
			{
				this.panelLeft.Location = new Point(60, 1);
			}
			this.panelLeft.Visible = true;
			base.PerformLayout();
		}

		/// <summary>
		/// Clicking the current question again changes nothing. index is updated before the bounds
		/// check, so an out-of-range selection is still recorded. Content is cached on the models
		/// in item: the first visit fetches it, and later visits reuse it. Unlike the first-load
		/// overload, this one never changes label3's visibility.
		/// </summary>
		private void loadData(int questNo)
		{
			if (questNo == this.index)
			{
				return;
			}
			this.label1.Text = "";
			this.index = questNo;
			if (this.item.Count == 0 || this.index >= this.item.Count)
			{
				return;
			}
			this.indexExam = (QuestionModel)this.item[this.index];
			if (this.indexExam == null)
			{
				return;
			}
			if (this.indexExam.Content == null || this.indexExam.Content.Equals(""))
			{
				QuestionModel question = PackageDal.GetQuestion(this.indexExam.Id, this._columnsID);
				if (question == null)
				{
					this.indexExam.Content = "";
					this.indexExam.Result = "";
					this.indexExam.Parser = "";
					this.indexExam.Skill = "";
				}
				else
				{
					this.indexExam.Content = question.Content;
					this.indexExam.Result = question.Result;
					this.indexExam.Parser = question.Parser;
					this.indexExam.Skill = question.Skill;
					this.indexExam.ParserSoundFile = PkgGeter.GetFile(this.indexExam.Id, this._columnsID, this.indexExam.Id + ".parser" + ".mp3");
					this.indexExam.SkillSoundFile = PkgGeter.GetFile(this.indexExam.Id, this._columnsID, this.indexExam.Id + ".skill" + ".mp3");
				}
			}
			if (this.indexExam.Ycd != null && this.indexExam.Ycd != "")
			{
				this.lblPase.Text = this.indexExam.Ycd;
			}
			else
			{
				this.lblPase.Text = "  ";
			}
			this.ShowQstContent(this.indexExam.Content, null);
			this.setVolumeState();
		}

		/// <summary>
		/// Stops audio and hides the answer panel, which stays hidden until a tab label is clicked
		/// again.
		/// </summary>
		private void scrollListCtrl_OnClick(object sender, EventArgs e)
		{
			int selectedIndex = this.scrollListCtrl.selectedIndex;
			if (selectedIndex == this.index)
			{
				return;
			}
			this.panleJX.Visible = false;
			this.panelLeft.Visible = false;
			this.StopSound();
			this.loadData(selectedIndex);
			if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
			{
				this.panelLeft.Location = new Point(195, 1);
			}
			else
			{
				this.panelLeft.Location = new Point(60, 1);
			}
			this.panelLeft.Visible = true;
		}

		private void RTFRate_value_Changed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// If the file is missing, playback stops instead of starting.
		/// </summary>
		private void PlaySound(string soundFile)
		{
			if (System.IO.File.Exists(soundFile))
			{
				this._player.LoadMediaFile(soundFile);
				this._player.PlayAudio();
			}
			else
			{
				this._player.Stop();
			}
		}

		/// <summary>
		/// Stops only when the player reports the "playing" state.
		/// </summary>
		public void StopSound()
		{
			if (this._player.Type.Equals("playing"))
			{
				this._player.Stop();
			}
		}

		private void SoundCtrl_Scroll(object sender, EventArgs e)
		{
			// Maps the slider position onto the 0..65535 range, assuming MinValue is 0 as in the
			// designer. Example: Value 5, range 10 gives 65535*5/10 = 32767.5, which truncates to
			// 32767.
			double value = ushort.MaxValue * (double)this.SoundCtrl.Value / (double)(this.SoundCtrl.MaxValue - this.SoundCtrl.MinValue);
			uint volume = (uint)value;
			if (volume < 0U)
			{
				volume = 0U;
			}
			if (volume > ushort.MaxValue)
			{
				volume = ushort.MaxValue;
			}
			uint deviceID = 0U;
			// The low word sets the left channel and the high word the right, so both channels get
			// the same level on device 0.
			FormSXYCD.waveOutSetVolume(deviceID, volume << 16 | volume);
		}

		/// <summary>
		/// Reverses the mapping in SoundCtrl_Scroll. Example: both channels at 32767 give 32767 |
		/// 32767 = 32767, then 32767*10/65535 = 4 after integer division.
		/// </summary>
		private void GetVolume()
		{
			uint volume;
			FormSXYCD.waveOutGetVolume(0U, out volume);
			uint left_volume = volume & ushort.MaxValue;
			uint right_volume = (volume & 4294901760U) >> 16;
			this.SoundCtrl.Value = (int.Parse(left_volume.ToString()) | int.Parse(right_volume.ToString())) * (this.SoundCtrl.MaxValue - this.SoundCtrl.MinValue) / ushort.MaxValue;
		}

		/// <summary>
		/// The slider is shown only if at least one explanation sound path is non-empty.
		/// </summary>
		private void setVolumeState()
		{
			if (this.indexExam.ParserSoundFile.Equals("") && this.indexExam.SkillSoundFile.Equals(""))
			{
				this.SoundCtrl.Visible = false;
			}
			else
			{
				this.SoundCtrl.Visible = true;
			}
		}

		private void panelLeft_Click(object sender, EventArgs e)
		{
			this.panelLeft.BringToFront();
		}

		/// <summary>
		/// Replaces the answer text box in panleJX. A null or empty stype loads content as RTF, and
		/// any other value loads it as plain text. In Size1600 the two wrong-solution tab labels
		/// are centred near the bottom of the panel. The new box uses the shared zoom from
		/// UCRate.CommonValue, and a click on it raises the panel.
		/// </summary>
		private void ShowParserContent(string content, string stype)
		{
			foreach (Control obj in this.panleJX.Controls)
			{
				if (obj is UtilControl.RichTextBoxShow.RTFShow)
				{
					this.panleJX.Controls.Remove(obj);
				}
			}
			UtilControl.RichTextBoxShow.RTFShow rtfshow = new UtilControl.RichTextBoxShow.RTFShow();
			rtfshow.Location = new Point(42, 70);
			if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
			{
				this.lblF1.Location = new Point(this.panleJX.Width / 2 - 120, 640);
				this.lblFP.Location = new Point(this.panleJX.Width / 2, 640);
				rtfshow.Size = new Size(750, 560);
			}
			else
			{
				rtfshow.Size = new Size(726, 465);
			}
			rtfshow.ReadOnly = true;
			rtfshow.BackColor = Color.White;
			if (stype == null || stype == "")
			{
				rtfshow.Rtf = content;
			}
			else
			{
				rtfshow.Text = content;
			}
			rtfshow.ZoomFactor = UtilControl.Learn.UCRate.CommonValue;
			rtfshow.Click += this.panleJX_Click;
			this.panleJX.Controls.Add(rtfshow);
		}

		/// <summary>
		/// Replaces the question text box in panelLeft. Only the first RTFShow found is removed,
		/// and the new box is placed at a fixed position and size.
		/// </summary>
		private void ShowQstContent(string content, string stype)
		{
			foreach (Control obj in this.panelLeft.Controls)
			{
				if (obj is UtilControl.RichTextBoxShow.RTFShow)
				{
					this.panelLeft.Controls.Remove(obj);
					break;
				}
			}
			UtilControl.RichTextBoxShow.RTFShow rtfshow = new UtilControl.RichTextBoxShow.RTFShow();
			rtfshow.Location = new Point(53, 150);
			rtfshow.Size = new Size(727, 364);
			rtfshow.ReadOnly = true;
			rtfshow.BackColor = Color.White;
			if (stype == null || stype == "")
			{
				rtfshow.Rtf = content;
			}
			else
			{
				rtfshow.Text = content;
			}
			rtfshow.ZoomFactor = UtilControl.Learn.UCRate.CommonValue;
			rtfshow.Click += this.panelLeft_Click;
			this.panelLeft.Controls.Add(rtfshow);
		}

		private void panleJX_Click(object sender, EventArgs e)
		{
			this.panleJX.BringToFront();
		}

		/// <summary>
		/// Shows the Result field as the correct solution and hides the two wrong-solution tabs.
		/// Moving panelLeft to x=0 and bringing panleJX to the front makes the answer panel overlap
		/// the question panel.
		/// </summary>
		private void lblR_Click(object sender, EventArgs e)
		{
			base.SuspendLayout();
			this.label1.Text = "请注意：这是正确的解法！";
			if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
			{
				this.panleJX.Location = new Point(383, 1);
			}
			else
			{
				this.panleJX.Location = new Point(165, 1);
			}
			this.panelLeft.Location = new Point(0, 1);
			this.panleJX.BringToFront();
			base.ResumeLayout();
			this.panleJX.Visible = true;
			this.panleJX.BringToFront();
			this.lblF1.Visible = false;
			this.lblFP.Visible = false;
			// With no current question, an empty plain-text box is shown.
			if (this.indexExam == null)
			{
				this.ShowParserContent("", "1");
				return;
			}
			this.ShowParserContent(this.indexExam.Result, null);
		}

		/// <summary>
		/// Opens the answer panel, then clicks lblF1 in code so the wrong solution is shown first
		/// with lblF1 drawn as pressed. The previous pressed tab is first reset to the normal
		/// image.
		/// </summary>
		private void lblF_Click(object sender, EventArgs e)
		{
			base.SuspendLayout();
			this.panelLeft.Location = new Point(0, 1);
			if (BaseView.F_Context.SizeMode == BaseView.ESizeMode.Size1600)
			{
				this.panleJX.Location = new Point(383, 1);
			}
			else
			{
				this.panleJX.Location = new Point(165, 1);
			}
			this.panleJX.BringToFront();
			base.ResumeLayout();
			this.lblF1.Visible = true;
			this.lblFP.Visible = true;
			this.panleJX.Visible = true;
			if (this.lbltem != null)
			{
				this.lbltem.Image = Resources.按钮正常;
			}
			this.lbltem = this.lblF1;
			this.lblF1_Click(this.lbltem, e);
		}

		/// <summary>
		/// Shows the Skill field as the analysis, moves the pressed image from the previous tab to
		/// lblFP and clears the heading.
		/// </summary>
		private void lblFP_Click(object sender, EventArgs e)
		{
			this.panleJX.BringToFront();
			this.label1.Text = "";
			this.lblF1.Visible = true;
			this.lblFP.Visible = true;
			if (this.indexExam == null)
			{
				this.ShowParserContent("", "1");
			}
			else
			{
				this.ShowParserContent(this.indexExam.Skill, null);
			}
			if (this.lbltem != null)
			{
				this.lbltem.Image = Resources.按钮正常;
			}
			this.lbltem = this.lblFP;
			this.lbltem.Image = Resources.按钮按下;
		}

		/// <summary>
		/// Hover images are wired only to lblF and lblR in the designer.
		/// </summary>
		private void lblF1_MouseEnter(object sender, EventArgs e)
		{
			(sender as Label).Image = Resources.按钮选中;
		}

		private void lblF1_MouseLeave(object sender, EventArgs e)
		{
			(sender as Label).Image = Resources.按钮正常;
		}

		/// <summary>
		/// Shows the Parser field as the wrong solution and marks lblF1 as the pressed tab.
		/// </summary>
		private void lblF1_Click(object sender, EventArgs e)
		{
			this.label1.Text = "请注意：这是错解！";
			if (this.indexExam == null)
			{
				this.ShowParserContent("", "1");
			}
			else
			{
				this.ShowParserContent(this.indexExam.Parser, null);
			}
			if (this.lbltem != null)
			{
				this.lbltem.Image = Resources.按钮正常;
			}
			this.lbltem = this.lblF1;
			this.lbltem.Image = Resources.按钮按下;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// panelLeft and panleJX overlap on the form, so the order in which controls are added and
		/// the later BringToFront calls decide which panel is on top. pictureBox1 fills the form as
		/// a white background.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormSXYCD));
			this.timerShow = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new ToolTip(this.components);
			this.panelLeft = new Panel();
			this.lblF = new Label();
			this.lblR = new Label();
			this.panel1 = new Panel();
			this.lblPase = new Label();
			this.label3 = new Label();
			this.panleJX = new Panel();
			this.label1 = new Label();
			this.lblFP = new Label();
			this.lblF1 = new Label();
			this.pictureBox1 = new PictureBox();
			this.SoundCtrl = new Recorder.ProgressBar(this.components);
			this.scrollListCtrl = new ScrollListYC();
			this.panelLeft.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panleJX.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.timerShow.Interval = 1000;
			this.timerShow.Tick += this.timerShow_Tick;
			this.panelLeft.BackColor = Color.White;
			this.panelLeft.BackgroundImage = Resources.YCbg;
			this.panelLeft.BackgroundImageLayout = ImageLayout.Stretch;
			this.panelLeft.Controls.Add(this.lblF);
			this.panelLeft.Controls.Add(this.lblR);
			this.panelLeft.Controls.Add(this.panel1);
			this.panelLeft.Controls.Add(this.lblPase);
			this.panelLeft.Controls.Add(this.label3);
			this.panelLeft.Location = new Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new Size(809, 620);
			this.panelLeft.TabIndex = 55;
			this.panelLeft.Click += this.panelLeft_Click;
			this.lblF.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblF.BackColor = Color.White;
			this.lblF.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblF.ForeColor = Color.DimGray;
			this.lblF.Image = Resources.按钮正常;
			this.lblF.Location = new Point(290, 557);
			this.lblF.Name = "lblF";
			this.lblF.Size = new Size(96, 29);
			this.lblF.TabIndex = 55;
			this.lblF.Text = "错解";
			this.lblF.TextAlign = ContentAlignment.MiddleCenter;
			this.lblF.Click += this.lblF_Click;
			this.lblF.MouseEnter += this.lblF1_MouseEnter;
			this.lblF.MouseLeave += this.lblF1_MouseLeave;
			this.lblR.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblR.BackColor = Color.White;
			this.lblR.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblR.ForeColor = Color.DimGray;
			this.lblR.Image = Resources.按钮正常;
			this.lblR.Location = new Point(431, 557);
			this.lblR.Name = "lblR";
			this.lblR.Size = new Size(96, 29);
			this.lblR.TabIndex = 55;
			this.lblR.Text = "正解";
			this.lblR.TextAlign = ContentAlignment.MiddleCenter;
			this.lblR.Click += this.lblR_Click;
			this.lblR.MouseEnter += this.lblF1_MouseEnter;
			this.lblR.MouseLeave += this.lblF1_MouseLeave;
			this.panel1.BackColor = Color.White;
			this.panel1.Controls.Add(this.scrollListCtrl);
			this.panel1.Location = new Point(13, 11);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(781, 35);
			this.panel1.TabIndex = 49;
			this.lblPase.AutoSize = true;
			this.lblPase.BackColor = Color.White;
			this.lblPase.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblPase.ForeColor = Color.Red;
			this.lblPase.Location = new Point(144, 115);
			this.lblPase.Name = "lblPase";
			this.lblPase.Size = new Size(90, 21);
			this.lblPase.TabIndex = 54;
			this.lblPase.Text = "易错点内容";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.White;
			this.label3.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.label3.ForeColor = Color.Red;
			this.label3.Location = new Point(54, 114);
			this.label3.Name = "label3";
			this.label3.Size = new Size(74, 22);
			this.label3.TabIndex = 54;
			this.label3.Text = "易错点：";
			this.panleJX.BackColor = Color.White;
			this.panleJX.BackgroundImage = Resources.DTotherBg;
			this.panleJX.BackgroundImageLayout = ImageLayout.Stretch;
			this.panleJX.Controls.Add(this.label1);
			this.panleJX.Controls.Add(this.lblFP);
			this.panleJX.Controls.Add(this.lblF1);
			this.panleJX.Location = new Point(152, 1);
			this.panleJX.Name = "panleJX";
			this.panleJX.Size = new Size(816, 619);
			this.panleJX.TabIndex = 53;
			this.panleJX.Click += this.panleJX_Click;
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("微软雅黑", 15f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.label1.ForeColor = Color.FromArgb(122, 210, 163);
			this.label1.Location = new Point(53, 19);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0, 27);
			this.label1.TabIndex = 57;
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.lblFP.BackColor = Color.White;
			this.lblFP.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblFP.ForeColor = Color.DimGray;
			this.lblFP.Image = Resources.按钮正常;
			this.lblFP.Location = new Point(418, 534);
			this.lblFP.Name = "lblFP";
			this.lblFP.Size = new Size(96, 29);
			this.lblFP.TabIndex = 56;
			this.lblFP.Text = "错解辨析";
			this.lblFP.TextAlign = ContentAlignment.MiddleCenter;
			this.lblFP.Click += this.lblFP_Click;
			this.lblF1.BackColor = Color.White;
			this.lblF1.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblF1.ForeColor = Color.DimGray;
			this.lblF1.Image = Resources.按钮正常;
			this.lblF1.Location = new Point(305, 534);
			this.lblF1.Name = "lblF1";
			this.lblF1.Size = new Size(96, 29);
			this.lblF1.TabIndex = 56;
			this.lblF1.Text = "错解";
			this.lblF1.TextAlign = ContentAlignment.MiddleCenter;
			this.lblF1.Click += this.lblF1_Click;
			this.pictureBox1.BackColor = Color.White;
			this.pictureBox1.Dock = DockStyle.Fill;
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(970, 623);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.SoundCtrl.BackgroundImage = Resources.soundbg;
			this.SoundCtrl.BgColor1 = Color.Aqua;
			this.SoundCtrl.BgColor2 = Color.White;
			this.SoundCtrl.IsSound = true;
			this.SoundCtrl.Location = new Point(850, 20);
			this.SoundCtrl.MaxValue = 10;
			this.SoundCtrl.MinValue = 0;
			this.SoundCtrl.Name = "SoundCtrl";
			this.SoundCtrl.Size = new Size(77, 16);
			this.SoundCtrl.TabIndex = 58;
			this.SoundCtrl.Value = 0;
			this.SoundCtrl.Visible = false;
			this.scrollListCtrl.BackColor = Color.FromArgb(184, 242, 211);
			this.scrollListCtrl.BackgroundImage = (Image)componentResourceManager.GetObject("scrollListCtrl.BackgroundImage");
			this.scrollListCtrl.Dock = DockStyle.Fill;
			this.scrollListCtrl.Location = new Point(0, 0);
			this.scrollListCtrl.Name = "scrollListCtrl";
			this.scrollListCtrl.Size = new Size(781, 35);
			this.scrollListCtrl.TabIndex = 0;
			this.scrollListCtrl.OnClick += this.scrollListCtrl_OnClick;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panelLeft);
			base.Controls.Add(this.panleJX);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.SoundCtrl);
			base.Name = "FormSXYCD";
			base.Size = new Size(970, 623);
			base.Load += this.FormQuestShowLR_Load;
			this.panelLeft.ResumeLayout(false);
			this.panelLeft.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panleJX.ResumeLayout(false);
			this.panleJX.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// winmm entry point. The packed volume carries the left channel in the low word and the
		/// right channel in the high word.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "waveOutSetVolume")]
		public static extern long waveOutSetVolume(uint deviceID, uint Volume);

		[System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "waveOutGetVolume")]
		public static extern long waveOutGetVolume(uint deviceID, out uint Volume);

		private string _columnsID;

		/// <summary>
		/// The question currently displayed; the tab handlers read its Result, Parser and Skill
		/// fields.
		/// </summary>
		private QuestionModel indexExam;

		/// <summary>
		/// QuestionModel entries from getExamListByID; their content is filled in as each one is
		/// visited.
		/// </summary>
		private ArrayList item;

		/// <summary>
		/// Position of indexExam in item, compared against the scroll list's selection.
		/// </summary>
		private int index;

		private int doTimer;

		private DateTime startTime;

		/// <summary>
		/// The tab label that currently shows the pressed image. It is null until the first tab
		/// click.
		/// </summary>
		private Label lbltem;

		private IContainer components;

		private PictureBox pictureBox1;

		private System.Windows.Forms.Timer timerShow;

		private ToolTip toolTip1;

		private Panel panel1;

		private Panel panleJX;

		private Panel panelLeft;

		private ScrollListYC scrollListCtrl;

		private Label label3;

		private Label lblPase;

		private Label lblF;

		private Label lblR;

		private Label lblF1;

		private Label lblFP;

		private Label label1;

		private Recorder.ProgressBar SoundCtrl;

		/// <summary>
		/// Filled by getExamListByID through its ref parameter.
		/// </summary>
		private string skillInfo = "";

		/// <summary>
		/// Audio player shared by PlaySound and StopSound.
		/// </summary>
		private MultiPlayer.SimpleAudioPlayer _player = new MultiPlayer.SimpleAudioPlayer();
	}
}
