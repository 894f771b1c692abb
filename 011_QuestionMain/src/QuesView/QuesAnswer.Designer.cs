namespace QuestionMain.QuesView
{
    partial class QuesAnswer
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "QuesAnswer";
            this.Size = new System.Drawing.Size(199, 62);
            this.Resize += new System.EventHandler(this.QuesAnswer_Resize);
            this.ResumeLayout(false);
        }
    }
}
