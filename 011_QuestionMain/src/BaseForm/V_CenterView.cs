/*
 * A fixed-size centre view built on V_ClomunView that records when it loaded and lets callers
 * raise a change notification. Load sets Starttime to the current time, and SizeChanged snaps the
 * control back to 970 by 640 whenever anything resizes it. TrigRefChange raises CallRefChange with
 * this view as sender and null event arguments. BeforeClose disposes the view, which also disposes
 * the components container that owns the timer.
 */
using System;
using System.Drawing;
using System.ComponentModel;



namespace QuestionMain.BaseForm//命名空间
{
    public class V_CenterView : BaseView.V_ClomunView
    {
        #region 界面基类 +/////////////////////////////////////////////////营造控件界面基类
        public string ColumnID = ""; //双击调整大小是唯一的ID

        //触发值改变事件
        public event EventHandler CallRefChange;

        private bool IsPassed = false;

        //记录开始时间
        public DateTime Starttime;

        private int totalseconds;

        public int Totalseconds
        {
            get { return totalseconds; }
            set { totalseconds = value; }
        }


        public V_CenterView()
        {
            InitializeComponent();
        }


        public virtual void BeforeClose()
        {
            Dispose(true);
        }

        public void TrigRefChange()
        {
            if (CallRefChange != null)
                CallRefChange(this, null);
        }



        #endregion
        private void V_CenterView_Load(object sender, EventArgs e)
        {
            Starttime = System.DateTime.Now;
        }

        private void V_CenterView_SizeChanged(object sender, EventArgs e)
        {
            // The inequality checks matter because each assignment raises SizeChanged again; on
            // that re-entry the size already matches, so the handler stops there.
            if (Width != 970)
                Width = 970;
            if (Height != 640)
                Height = 640;
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer _timecounter;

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
            this._timecounter = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // V_CenterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "V_CenterView";
            this.Size = new System.Drawing.Size(458, 300);
            this.Load += new System.EventHandler(this.V_CenterView_Load);
            this.SizeChanged += new System.EventHandler(this.V_CenterView_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
