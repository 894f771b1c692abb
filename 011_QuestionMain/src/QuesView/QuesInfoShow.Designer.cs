namespace QuestionMain.QuesView {
    partial class QuesInfoShow {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelInfo;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panelInfo = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            this.panelInfo.AutoScroll = true;
            this.panelInfo.BackColor = System.Drawing.Color.White;
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfo.Location = new System.Drawing.Point(0, 0);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(240, 197);
            this.panelInfo.TabIndex = 0;
            // 
            // QuesInfoShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelInfo);
            this.Name = "QuesInfoShow";
            this.Size = new System.Drawing.Size(240, 197);
            this.ResumeLayout(false);
        }
    }
}
