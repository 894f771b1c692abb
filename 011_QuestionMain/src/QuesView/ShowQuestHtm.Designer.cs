namespace QuestionMain.QuesView
{
    partial class ShowQuestHtm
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
            this.QuestWebBrowser = new System.Windows.Forms.WebBrowser();
            this.fillPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // QuestWebBrowser
            // 
            this.QuestWebBrowser.AllowNavigation = false;
            this.QuestWebBrowser.AllowWebBrowserDrop = false;
            this.QuestWebBrowser.Dock = System.Windows.Forms.DockStyle.Top;
            this.QuestWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.QuestWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.QuestWebBrowser.Name = "QuestWebBrowser";
            this.QuestWebBrowser.ScrollBarsEnabled = false;
            this.QuestWebBrowser.Size = new System.Drawing.Size(527, 54);
            this.QuestWebBrowser.TabIndex = 0;
            this.QuestWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.QuestWebBrowser_DocumentCompleted);
            // 
            // fillPanel
            // 
            this.fillPanel.AutoSize = true;
            this.fillPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fillPanel.Location = new System.Drawing.Point(0, 54);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(527, 165);
            this.fillPanel.TabIndex = 0;
            // 
            // ShowQuestHtm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fillPanel);
            this.Controls.Add(this.QuestWebBrowser);
            this.Name = "ShowQuestHtm";
            this.Size = new System.Drawing.Size(527, 219);
            this.Load += new System.EventHandler(this.ShowQuestHtm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.WebBrowser QuestWebBrowser;
        private System.Windows.Forms.FlowLayoutPanel fillPanel;
    }
}
