namespace QuestionMain.QuesView
{
    partial class ShowQuesAnswer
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
            this.fillPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // fillPanel
            // 
            this.fillPanel.AutoSize = true;
            this.fillPanel.BackColor = System.Drawing.Color.White;
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fillPanel.Location = new System.Drawing.Point(0, 0);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(290, 140);
            this.fillPanel.TabIndex = 0;
            // 
            // ShowQuesAnswer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fillPanel);
            this.Name = "ShowQuesAnswer";
            this.Size = new System.Drawing.Size(290, 140);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel fillPanel;
    }
}
