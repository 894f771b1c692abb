namespace QuestionMain.QuesPaper
{
    partial class PaperSizeAnswer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblIndex = new System.Windows.Forms.Label();
            this.peltop = new System.Windows.Forms.Panel();
            this.panelFill = new System.Windows.Forms.Panel();
            this.quesContent1 = new QuestionMain.QuesView.QuesContent();
            this.showQuesAnswer1 = new QuestionMain.QuesView.ShowQuesAnswer();
            this.ucRate1 = new UtilControl.Learn.UCRate();
            this.peltop.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIndex
            // 
            this.lblIndex.Location = new System.Drawing.Point(3, 0);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(32, 0);
            this.lblIndex.TabIndex = 0;
            // 
            // peltop
            // 
            this.peltop.BackColor = System.Drawing.Color.White;
            this.peltop.Controls.Add(this.ucRate1);
            this.peltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.peltop.Location = new System.Drawing.Point(0, 0);
            this.peltop.Name = "peltop";
            this.peltop.Size = new System.Drawing.Size(408, 19);
            this.peltop.TabIndex = 4;
            // 
            // panelFill
            // 
            this.panelFill.AutoSize = true;
            this.panelFill.Controls.Add(this.lblIndex);
            this.panelFill.Controls.Add(this.quesContent1);
            this.panelFill.Controls.Add(this.showQuesAnswer1);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFill.Location = new System.Drawing.Point(0, 19);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(408, 0);
            this.panelFill.TabIndex = 5;
            // 
            // quesContent1
            // 
            this.quesContent1.AutoSize = true;
            this.quesContent1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.quesContent1.Dock = System.Windows.Forms.DockStyle.Top;
            this.quesContent1.Exam = null;
            this.quesContent1.IsTeacher = false;
            this.quesContent1.Location = new System.Drawing.Point(0, 0);
            this.quesContent1.Name = "quesContent1";
            this.quesContent1.Size = new System.Drawing.Size(408, 0);
            this.quesContent1.TabIndex = 6;
            // 
            // showQuesAnswer1
            // 
            this.showQuesAnswer1.AddRemark = false;
            this.showQuesAnswer1.AutoSize = true;
            this.showQuesAnswer1.BackColor = System.Drawing.Color.White;
            this.showQuesAnswer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.showQuesAnswer1.Exam = null;
            this.showQuesAnswer1.IsShowDoResult = false;
            this.showQuesAnswer1.IsShowMark = false;
            this.showQuesAnswer1.IsShowRealPoint = false;
            this.showQuesAnswer1.IsShowRemark = false;
            this.showQuesAnswer1.IsShowWrongCheck = false;
            this.showQuesAnswer1.IsTeacher = false;
            this.showQuesAnswer1.Location = new System.Drawing.Point(0, 0);
            this.showQuesAnswer1.Name = "showQuesAnswer1";
            this.showQuesAnswer1.Size = new System.Drawing.Size(408, 0);
            this.showQuesAnswer1.TabIndex = 6;
            // 
            // ucRate1
            // 
            this.ucRate1.AutoSize = true;
            this.ucRate1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucRate1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucRate1.Location = new System.Drawing.Point(302, 0);
            this.ucRate1.Margin = new System.Windows.Forms.Padding(0);
            this.ucRate1.Name = "ucRate1";
            this.ucRate1.Nowvalue = 1.5F;
            this.ucRate1.Size = new System.Drawing.Size(106, 19);
            this.ucRate1.TabIndex = 0;
            this.ucRate1.value_Changed += new System.EventHandler(this.ucRate1_value_Changed);
            // 
            // PaperSizeAnswer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.peltop);
            this.Name = "PaperSizeAnswer";
            this.Size = new System.Drawing.Size(408, 102);
            this.peltop.ResumeLayout(false);
            this.peltop.PerformLayout();
            this.panelFill.ResumeLayout(false);
            this.panelFill.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblIndex;
        private QuestionMain.QuesView.QuesContent quesContent1;
        private QuestionMain.QuesView.ShowQuesAnswer showQuesAnswer1;
        private UtilControl.Learn.UCRate ucRate1;
        private System.Windows.Forms.Panel peltop;
        private System.Windows.Forms.Panel panelFill;
    }
}
