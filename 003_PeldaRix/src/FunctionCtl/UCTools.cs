/*
 * Draws a fixed-height toolbar strip from a left image cap, a right image cap and a tiled middle
 * panel that hosts a UCInfoCenter, with no behaviour beyond layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using NetModel;

namespace PeldaRix.FunctionCtl
{
    public class UCTools : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblleft;
        private System.Windows.Forms.Label lblright;
        private System.Windows.Forms.Panel panel1;
        private UCInfoCenter ucInfoCenter1;

        public UCTools()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The labels are added after panel1 so they are docked first, and panel1's Fill docking
        /// then takes only the width left between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblleft = new System.Windows.Forms.Label();
            this.lblright = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucInfoCenter1 = new UCInfoCenter();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblleft
            // 
            this.lblleft.BackColor = System.Drawing.Color.Transparent;
            this.lblleft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblleft.Image = global::PeldaRix.Properties.Resources.Tool_RectLeft;
            this.lblleft.Location = new System.Drawing.Point(0, 0);
            this.lblleft.Name = "lblleft";
            this.lblleft.Size = new System.Drawing.Size(19, 83);
            this.lblleft.TabIndex = 0;
            // 
            // lblright
            // 
            this.lblright.BackColor = System.Drawing.Color.Transparent;
            this.lblright.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblright.Image = global::PeldaRix.Properties.Resources.Tool_RectRight;
            this.lblright.Location = new System.Drawing.Point(841, 0);
            this.lblright.Name = "lblright";
            this.lblright.Size = new System.Drawing.Size(15, 83);
            this.lblright.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::PeldaRix.Properties.Resources.Tool_RectMiddle;
            this.panel1.Controls.Add(this.ucInfoCenter1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(19, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(822, 83);
            this.panel1.TabIndex = 2;
            // 
            // ucInfoCenter1
            // 
            this.ucInfoCenter1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucInfoCenter1.BackColor = System.Drawing.Color.FromArgb(72, 71, 67);
            this.ucInfoCenter1.Location = new System.Drawing.Point(6, 10);
            this.ucInfoCenter1.Name = "ucInfoCenter1";
            this.ucInfoCenter1.Size = new System.Drawing.Size(817, 65);
            this.ucInfoCenter1.TabIndex = 0;
            // 
            // UCTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblright);
            this.Controls.Add(this.lblleft);
            this.Name = "UCTools";
            this.Size = new System.Drawing.Size(856, 83);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
