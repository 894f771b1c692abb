namespace QuestionMain.QuesPaper
{
    partial class PaperSize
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
            this.peltop = new System.Windows.Forms.Panel();
            this.ucRate1 = new UtilControl.Learn.UCRate();
            this.lblIndex = new System.Windows.Forms.Label();
            this.pelZoom = new System.Windows.Forms.Panel();
            this.ctrlQuesContent = new QuestionMain.QuesView.QuesContent();
            this.ctrlQuestAnswer = new QuestionMain.QuesView.QuesAnswer();
            this.peltop.SuspendLayout();
            this.pelZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // peltop
            // 
            this.peltop.Controls.Add(this.ucRate1);
            this.peltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.peltop.Location = new System.Drawing.Point(0, 0);
            this.peltop.Name = "peltop";
            this.peltop.Size = new System.Drawing.Size(400, 19);
            this.peltop.TabIndex = 0;
            // 
            // ucRate1
            // 
            this.ucRate1.AutoSize = true;
            this.ucRate1.BackColor = System.Drawing.Color.White;
            this.ucRate1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucRate1.Location = new System.Drawing.Point(322, 0);
            this.ucRate1.Margin = new System.Windows.Forms.Padding(0);
            this.ucRate1.Name = "ucRate1";
            this.ucRate1.Nowvalue = 1.5F;
            this.ucRate1.Size = new System.Drawing.Size(78, 19);
            this.ucRate1.TabIndex = 3;
            this.ucRate1.value_Changed += new System.EventHandler(this.ucRateCtrl_value_Changed);
            // 
            // lblIndex
            // 
            this.lblIndex.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIndex.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lblIndex.Location = new System.Drawing.Point(0, 0);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(0, 0);
            this.lblIndex.TabIndex = 1;
            // 
            // pelZoom
            // 
            this.pelZoom.AutoSize = true;
            this.pelZoom.Controls.Add(this.lblIndex);
            this.pelZoom.Controls.Add(this.ctrlQuesContent);
            this.pelZoom.Controls.Add(this.ctrlQuestAnswer);
            this.pelZoom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelZoom.Location = new System.Drawing.Point(0, 19);
            this.pelZoom.Name = "pelZoom";
            this.pelZoom.Size = new System.Drawing.Size(400, 0);
            this.pelZoom.TabIndex = 6;
            // 
            // ctrlQuesContent
            // 
            this.ctrlQuesContent.AutoSize = true;
            this.ctrlQuesContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlQuesContent.BackColor = System.Drawing.Color.White;
            this.ctrlQuesContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlQuesContent.Exam = null;
            this.ctrlQuesContent.IsTeacher = false;
            this.ctrlQuesContent.Location = new System.Drawing.Point(0, 0);
            this.ctrlQuesContent.Name = "ctrlQuesContent";
            this.ctrlQuesContent.Size = new System.Drawing.Size(400, 0);
            this.ctrlQuesContent.TabIndex = 4;
            // 
            // ctrlQuestAnswer
            // 
            this.ctrlQuestAnswer.AutoSize = true;
            this.ctrlQuestAnswer.BackColor = System.Drawing.Color.White;
            this.ctrlQuestAnswer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlQuestAnswer.Location = new System.Drawing.Point(0, 0);
            this.ctrlQuestAnswer.Name = "ctrlQuestAnswer";
            this.ctrlQuestAnswer.Size = new System.Drawing.Size(400, 0);
            this.ctrlQuestAnswer.TabIndex = 5;
            // 
            // PaperSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pelZoom);
            this.Controls.Add(this.peltop);
            this.Name = "PaperSize";
            this.Size = new System.Drawing.Size(400, 122);
            this.peltop.ResumeLayout(false);
            this.peltop.PerformLayout();
            this.pelZoom.ResumeLayout(false);
            this.pelZoom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblIndex;
        private QuestionMain.QuesView.QuesContent ctrlQuesContent;
        private QuestionMain.QuesView.QuesAnswer ctrlQuestAnswer;
        private System.Windows.Forms.Panel peltop;
        private UtilControl.Learn.UCRate ucRate1;
        private System.Windows.Forms.Panel pelZoom;
    }
}
