/*
 * A column view built on V_View that records when it was loaded and lets listeners get a
 * RightRateArgs notice through CallRefChange. Load stamps Starttime from F_Context.TimeNow.
 * RaiseRightRate passes the caller's args and TrigRefChange passes null. BeforeClose disposes the
 * control along with the components container that owns the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BaseView
{
    [ComVisible(true)]
    public class V_ClomunView : V_View
    {
        private FormMain _formContainer;

        public FormMain FormContainer
        {
            get { return _formContainer; }
            set { _formContainer = value; }
        }

        public DateTime Starttime;

        private int totalseconds;

        public int Totalseconds
        {
            get { return totalseconds; }
            set { totalseconds = value; }
        }
        //栏目对应的栏目ID;
        public string ColumnID = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer _timecounter;

        public V_ClomunView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers must accept a null RightRateArgs, since TrigRefChange raises this event with no
        /// arguments.
        /// </summary>
        public event EventHandler<RightRateArgs> CallRefChange;

        private void ViewCenter_SizeChanged(object sender, EventArgs e)
        {
            
        }

        public virtual void RaiseRightRate(RightRateArgs e)
        {
            if (CallRefChange != null)
            {
                CallRefChange(this, e);
            }
        }
        //views before close,call this function.
        public virtual void BeforeClose()
        {
            // Disposes directly; unlike V_View.CloseMe, it neither removes the control from its
            // parent nor removes a mask from the form.
            Dispose(true);
        }
        /// <summary>
        /// 触发回调函数
        /// </summary>
        public void TrigRefChange()
        {
            if (CallRefChange != null)
            {
                CallRefChange(this, null);
            }
        }

        private void ViewCenter_Load(object sender, EventArgs e)
        {
            // Set only in the Load handler, so Starttime stays default(DateTime) until the control
            // is first loaded.
            Starttime = F_Context.TimeNow;
        }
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
            // ViewCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ViewCenter";
            this.Size = new System.Drawing.Size(970, 640);
            this.Load += new System.EventHandler(this.ViewCenter_Load);
            this.SizeChanged += new System.EventHandler(this.ViewCenter_SizeChanged);
            this.ResumeLayout(false);

        }
    }

    public class RightRateArgs : EventArgs
    {
        public double Rightrate { get; set; }
        public string ColumnID { get; set; }
    }
}
