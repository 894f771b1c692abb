/*
 * A full-screen list of one subject's lessons. The constructor sizes the screen by
 * F_Context.SizeMode, sets MyContext.SoftType and loads the list through LessonUtil.GetLessons.
 * Each lesson becomes a UCLessonRow in a top-down flow panel, and a row's Enter_Click is passed on
 * as Lesson_WebClick with the lesson ID. On close every row drops its download event handlers
 * before the base screen closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using ZalteVia.Model;
using ZalteVia.UC;
using ZalteVia.Util;

namespace ZalteVia.View
{
    /// <summary>
    /// 课程列表（课程类型 v）：从课程服务取学科的课程，每项一行 UCLessonRow（详细信息、进入、下载）；
    /// 进入课程时以课程ID触发 Lesson_WebClick
    /// </summary>
    public class Screen_LessonList : V_Screen
    {
        /// <summary>
        /// 进入课程，参数为课程ID
        /// </summary>
        public event Action<string> Lesson_WebClick;

        /// <param name="sbjShort">学科简称，如 yw</param>
        /// <param name="sbjCode">课程服务中的学科代码（目录的说明）</param>
        /// <param name="lessonName">标题</param>
        /// <param name="softType">课程类别，如 GT</param>
        public Screen_LessonList(string sbjShort, string sbjCode, string lessonName, string softType)
        {
            InitializeComponent();
            // Size1600 gives 1600×900; any other mode gives 1024×768.
            this.Size = F_Context.SizeMode == ESizeMode.Size1600 ? new Size(1600, 900) : new Size(1024, 768);
            this.Title = lessonName;
            lblTitle.Text = lessonName;
            // Set before LoadLessons, since GetLessons and the version-file paths read it.
            MyContext.SoftType = softType;
            LoadLessons(sbjCode);
        }

        private void LoadLessons(string sbjCode)
        {
            List<LessonModel> list;
            try
            {
                list = LessonUtil.GetLessons(sbjCode);
            }
            catch (Exception ex)
            {
                // A failed fetch is logged and reported to the user, and the screen stays open
                // with an empty list.
                Logger.LogError(ex);
                MessageBoxForm.Show("未获取到课程信息");
                return;
            }
            foreach (LessonModel m in list)
            {
                UCLessonRow row = new UCLessonRow();
                row.backColor = Color.White;
                // Each row takes the panel width less its padding and a scroll bar's width, so
                // rows still fit once the vertical scroll bar appears.
                row.Width = flpLessons.ClientSize.Width - flpLessons.Padding.Horizontal - SystemInformation.VerticalScrollBarWidth;
                row.Init(m);
                row.Enter_Click += row_Enter_Click;
                flpLessons.Controls.Add(row);
            }
        }

        private void row_Enter_Click(LessonModel m)
        {
            if (Lesson_WebClick != null)
            {
                Lesson_WebClick(m.ID);
            }
        }

        /// <summary>
        /// 关闭时各行退订下载事件（下载在全局列表中继续）
        /// </summary>
        public override void CloseMe()
        {
            // Every control in flpLessons is a UCLessonRow, since LoadLessons adds nothing else,
            // so the cast in the loop holds.
            foreach (UCLessonRow row in flpLessons.Controls)
            {
                row.DeleteEvent();
            }
            base.CloseMe();
        }

        private void lblBack_Click(object sender, EventArgs e)
        {
            // Back closes the screen through the same CloseMe path, so rows unsubscribe here too.
            CloseMe();
        }

        #region --- Windows Form Designer generated code ---

        private Panel panelTop;
        private Label lblTitle;
        private Label lblBack;
        private FlowLayoutPanel flpLessons;

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblBack = new System.Windows.Forms.Label();
            this.flpLessons = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.ColorTranslator.FromHtml("#12A284");
            this.panelTop.Controls.Add(this.lblBack);
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1024, 64);
            this.panelTop.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(40, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // lblBack
            // 
            this.lblBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBack.AutoSize = true;
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblBack.ForeColor = System.Drawing.Color.White;
            this.lblBack.Location = new System.Drawing.Point(940, 20);
            this.lblBack.Name = "lblBack";
            this.lblBack.TabIndex = 1;
            this.lblBack.Text = "返回";
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // flpLessons
            // 
            this.flpLessons.AutoScroll = true;
            this.flpLessons.BackColor = System.Drawing.Color.White;
            this.flpLessons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpLessons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpLessons.Name = "flpLessons";
            this.flpLessons.Padding = new System.Windows.Forms.Padding(40, 10, 40, 10);
            this.flpLessons.TabIndex = 1;
            this.flpLessons.WrapContents = false;
            // 
            // Screen_LessonList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpLessons);
            this.Controls.Add(this.panelTop);
            this.Name = "Screen_LessonList";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
