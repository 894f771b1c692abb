namespace QuestionMain.QuesView
{
    partial class UCWrQstInfoAdd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.sourceEditor1 = new MarkerForm.GUI.SourceEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblsubmit = new System.Windows.Forms.Label();
            this.lblWrongExamSelect = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sourceEditor1
            // 
            this.sourceEditor1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sourceEditor1.Font = new System.Drawing.Font("宋体", 12F);
            this.sourceEditor1.Location = new System.Drawing.Point(4, 4);
            this.sourceEditor1.MaxLength = 6000;
            this.sourceEditor1.Name = "sourceEditor1";
            this.sourceEditor1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.sourceEditor1.Size = new System.Drawing.Size(470, 90);
            this.sourceEditor1.TabIndex = 1;
            this.sourceEditor1.Text = "";
            this.sourceEditor1.TextChanged += new System.EventHandler(this.sourceEditor1_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::QuestionMain.Properties.Resources.QuestTextMul2;
            this.panel1.Controls.Add(this.sourceEditor1);
            this.panel1.Location = new System.Drawing.Point(113, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 100);
            this.panel1.TabIndex = 2;
            // 
            // lblsubmit
            // 
            this.lblsubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblsubmit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblsubmit.Image = global::QuestionMain.Properties.Resources.ExamConfirm;
            this.lblsubmit.Location = new System.Drawing.Point(597, 56);
            this.lblsubmit.Name = "lblsubmit";
            this.lblsubmit.Size = new System.Drawing.Size(82, 26);
            this.lblsubmit.TabIndex = 3;
            this.lblsubmit.Text = "确 定";
            this.lblsubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblsubmit.Click += new System.EventHandler(this.lblsubmit_Click);
            this.lblsubmit.MouseEnter += new System.EventHandler(this.lblsubmit_MouseEnter);
            this.lblsubmit.MouseLeave += new System.EventHandler(this.lblsubmit_MouseLeave);
            // 
            // lblWrongExamSelect
            // 
            this.lblWrongExamSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWrongExamSelect.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWrongExamSelect.ForeColor = System.Drawing.Color.Crimson;
            this.lblWrongExamSelect.Image = global::QuestionMain.Properties.Resources.QuestCheckedF;
            this.lblWrongExamSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWrongExamSelect.Location = new System.Drawing.Point(111, 139);
            this.lblWrongExamSelect.Name = "lblWrongExamSelect";
            this.lblWrongExamSelect.Size = new System.Drawing.Size(300, 24);
            this.lblWrongExamSelect.TabIndex = 5;
            this.lblWrongExamSelect.Text = "     加入错题本";
            this.lblWrongExamSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWrongExamSelect.Visible = false;
            this.lblWrongExamSelect.Click += new System.EventHandler(this.lblWrongExamSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(10, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "【错误分析】";
            // 
            // UCWrQstInfoAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblWrongExamSelect);
            this.Controls.Add(this.lblsubmit);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "UCWrQstInfoAdd";
            this.Size = new System.Drawing.Size(690, 163);
            this.Load += new System.EventHandler(this.UCWrQstInfoAdd_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MarkerForm.GUI.SourceEditor sourceEditor1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblsubmit;
        private System.Windows.Forms.Label lblWrongExamSelect;
        private System.Windows.Forms.Label label1;
    }
}
