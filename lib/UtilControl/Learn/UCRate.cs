/*
 * Zoom picker that shows a minus label, the current percentage and a plus label. Each click asks
 * ChangeValue for the current value plus or minus Step. ChangeValue clamps the result, updates
 * this control, copies the value into the static commonValue shared by all instances, and raises
 * value_Changed only when the value really changed. Setting Nowvalue directly just updates the
 * display, without touching commonValue or raising the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UtilControl.Learn
{
    /// <summary>
    /// 显示比例控件：“－ 150% ＋”，点击减小或放大比例并触发 value_Changed
    /// </summary>
    public class UCRate : UserControl
    {
        #region 字段

        /// <summary>
        /// 每次点击改变的比例
        /// </summary>
        private const float Step = 0.25f;
        private const float MinValue = 0.5f;
        private const float MaxValue = 3f;
        /// <summary>
        /// Static, so every UCRate writes to the same value; it stays 1 until a user changes any of
        /// these controls.
        /// </summary>
        private static float commonValue = 1f;
        private float nowvalue = 1f;
        private FlowLayoutPanel flpMain;
        private Label lblDown;
        private Label lblValue;
        private Label lblUp;

        #endregion

        #region 属性

        /// <summary>
        /// 用户最近一次在任一比例控件上选定的比例，供没有比例控件的界面统一显示大小
        /// </summary>
        public static float CommonValue
        {
            get { return commonValue; }
        }

        /// <summary>
        /// 当前比例（1 为原大小）
        /// </summary>
        public float Nowvalue
        {
            get { return nowvalue; }
            set
            {
                nowvalue = value;
                // Shown as a rounded whole percent, so 1.25 reads 125%.
                lblValue.Text = (int)Math.Round(value * 100) + "%";
            }
        }

        #endregion

        /// <summary>
        /// 比例被用户改变后触发
        /// </summary>
        public event EventHandler value_Changed;

        public UCRate()
        {
            flpMain = new FlowLayoutPanel();
            flpMain.AutoSize = true;
            flpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpMain.WrapContents = false;
            flpMain.Margin = new Padding(0);
            flpMain.BackColor = Color.Transparent;
            lblDown = NewLabel("lblDown", "－");
            lblValue = NewLabel("lblValue", "");
            lblUp = NewLabel("lblUp", "＋");
            lblDown.Click += delegate { ChangeValue(nowvalue - Step); };
            lblUp.Click += delegate { ChangeValue(nowvalue + Step); };
            lblDown.Cursor = lblUp.Cursor = Cursors.Hand;
            flpMain.Controls.AddRange(new System.Windows.Forms.Control[] { lblDown, lblValue, lblUp });
            Controls.Add(flpMain);
            // Fills lblValue, which was created empty, with 100%.
            Nowvalue = 1f;
        }

        private Label NewLabel(string name, string text)
        {
            Label lbl = new Label();
            lbl.Name = name;
            lbl.Text = text;
            lbl.AutoSize = true;
            lbl.Margin = new Padding(2, 3, 2, 0);
            return lbl;
        }

        /// <summary>
        /// 在允许范围内改变比例，记为公共比例并通知
        /// </summary>
        private void ChangeValue(float value)
        {
            // Keeps the value between 0.5 and 3: at 3 a plus click gives 3.25, which is clamped
            // back to 3.
            value = Math.Max(MinValue, Math.Min(MaxValue, value));
            // Steps of 0.25 are exact in binary floats, so this equality test is reliable; at a
            // limit the clamped value equals the current one, and no event is raised.
            if (value == nowvalue)
            {
                return;
            }
            Nowvalue = value;
            commonValue = value;
            if (value_Changed != null)
            {
                value_Changed(this, EventArgs.Empty);
            }
        }
    }
}
