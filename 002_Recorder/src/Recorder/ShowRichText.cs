/*
 * Read-only, borderless text viewer that shows a file either as RTF or as plain text in a larger
 * font. It derives from RichTextBox but shows its content through the inner richTextBox1 docked
 * over it, and it passes focus on with a Tab key press whenever it is entered.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using DBLib;

namespace Recorder
{
    class ShowRichText : RichTextBox
    {
        private System.ComponentModel.IContainer components = null;
        private RichTextBox richTextBox1;
        string mFileName = string.Empty;
        public ShowRichText()
        {
            this.InitializeComponent();
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.None;            //无边框
            this.ReadOnly = true;                           //只读
            this.TabStop = false;                           //不支持Tab键
            this.Cursor = Cursors.Arrow;
            this.Enter += new EventHandler(rtb_Enter);      //进入richtextbox时，执行所在窗口Tab操作
        }
        /// <summary>
        /// Reads the whole file as bytes and decodes it with SbjUtil.EncodeLocal. Content starting
        /// with "{\rtf" is loaded as RTF, and anything else as plain text. A null or missing path
        /// shows a message and leaves the content unchanged.
        /// </summary>
        public void LoadFile(string mFileName)
        {
            if (mFileName == null || !File.Exists(mFileName))
            {
                MessageBox.Show("找不到文本内容");
                return;
            }
            FileStream fs = new FileStream(mFileName, FileMode.Open);
            BinaryReader br = new BinaryReader(fs, SbjUtil.EncodeLocal);
            byte[] content = br.ReadBytes((int)fs.Length);
            br.Close();
            fs.Close();
            string sContent = SbjUtil.EncodeLocal.GetString(content);
            if (sContent.StartsWith(@"{\rtf"))
            {
                this.richTextBox1.Rtf = sContent;
            }
            else
            {
                // The box stays hidden while the whole text is selected and restyled to Arial 22
                // with 20-pixel indents, and the selection is cleared before the box is shown
                // again.
                richTextBox1.Visible = false;
                this.richTextBox1.Text = sContent;
                this.richTextBox1.SelectAll();
                this.richTextBox1.SelectionFont = new Font(new FontFamily("Arial"), 22);
                this.richTextBox1.SelectionIndent = 20;
                this.richTextBox1.SelectionRightIndent = 20;
                richTextBox1.SelectionLength = 0;
                richTextBox1.Visible = true;
            }
        }
        /// <summary>
        /// 响应TAB键
        /// </summary>
        private void rtb_Enter(Object sender, EventArgs e)
        {
            // Sending Tab moves focus to the next control, so the read-only box never keeps focus.
            System.Windows.Forms.SendKeys.Send("{Tab}");    //richtextbox不能获取tab键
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(123, 128);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // ShowRichText
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.richTextBox1);
            this.Size = new System.Drawing.Size(127, 132);
            this.ResumeLayout(false);
        }

    }
}
