namespace Recorder
{
    partial class ShowMarkText
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.webContentText = new System.Windows.Forms.WebBrowser();
            this.tmSynchro = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // webContentText
            // 
            this.webContentText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webContentText.IsWebBrowserContextMenuEnabled = false;
            this.webContentText.Location = new System.Drawing.Point(0, 0);
            this.webContentText.MinimumSize = new System.Drawing.Size(20, 20);
            this.webContentText.Name = "webContentText";
            this.webContentText.ScriptErrorsSuppressed = true;
            this.webContentText.Size = new System.Drawing.Size(150, 150);
            this.webContentText.TabIndex = 1;
            // 
            // tmSynchro
            // 
            this.tmSynchro.Tick += new System.EventHandler(this.tmSynchro_Tick);
            // 
            // ShowMarkText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webContentText);
            this.Name = "ShowMarkText";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser webContentText;
        private System.Windows.Forms.Timer tmSynchro;
    }
}
