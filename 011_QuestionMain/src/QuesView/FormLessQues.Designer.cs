namespace QuestionMain.QuesView
{
    partial class FormLessQues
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
            // 
            // FormLessQues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormLessQues";
            this.Size = new System.Drawing.Size(249, 150);
            this.Load += new System.EventHandler(this.FormLessQues_Load);
            this.ResumeLayout(false);
        }
    }
}
