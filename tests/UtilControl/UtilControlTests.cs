/*
 * Tests two controls from the outside. The paging bar is driven through its child labels and
 * checked by the page numbers its onPageClick event reports. The printable rich text box has Print
 * called page after page on an off-screen bitmap until it reaches the end of its text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UtilControl.Page;
using UtilControl.RichTextBoxPrintCtrl;
using Xunit;

namespace Tests.UtilControl
{
    public class UtilControlTests
    {
        /// <summary>
        /// Clicks a child of the paging bar as the user would (raises its Click).
        /// </summary>
        private static void Click(PageInfo pi, string name)
        {
            // Find searches all descendants by Name. An unknown name gives an empty array, so the
            // [0] throws and the test fails.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pi.Controls.Find(name, true)[0], new object[] { EventArgs.Empty });
        }

        [Fact]
        public void PagingBarRaisesThePageToShow()
        {
            PageInfo pi = new PageInfo();
            List<int> pages = new List<int>();
            pi.onPageClick += (s, e) => pages.Add(e.curPage);
            pi.LoadData(1, 20, 45);
            // Starting on page 1: Pre raises nothing, Next gives 2, Last 3, Next on the last page
            // nothing, Pre 2, First 1, and First again nothing. Only real page changes are
            // reported.
            foreach (string b in new[] { "lblPre", "lblNext", "lblLast", "lblNext", "lblPre", "lblFirst", "lblFirst" })
            {
                Click(pi, b);
            }
            Assert.Equal(new[] { 2, 3, 2, 1 }, pages);
        }

        [Fact]
        public void PagingBarCountsWholePagesOnly()
        {
            PageInfo pi = new PageInfo();
            List<int> pages = new List<int>();
            pi.onPageClick += (s, e) => pages.Add(e.curPage);
            pi.LoadData(1, 20, 40);
            // With 40 in place of 45, Last gives page 2 and Next from there raises nothing, so
            // there is no empty third page. After loading 0, neither Next nor Last raises
            // anything.
            Click(pi, "lblLast");
            Click(pi, "lblNext");
            pi.LoadData(1, 20, 0);
            Click(pi, "lblNext");
            Click(pi, "lblLast");
            Assert.Equal(new[] { 2 }, pages);
        }

        [Fact]
        public void PrintFillsOnePageAndTheNextCallGoesOn()
        {
            RichTextBoxPrintCtrl rtbpc = new RichTextBoxPrintCtrl();
            rtbpc.Text = string.Join(" ", Enumerable.Repeat("试题 question", 300));
            using (Bitmap bmp = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Margin bounds of 200 by 150 inside a 300 by 300 page; every Print call below
                // uses these same arguments.
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(10, 10, 200, 150), new Rectangle(0, 0, 300, 300), null);
                // The returned index is passed back as the next start, so each call continues
                // where the page before stopped.
                int first = rtbpc.Print(0, rtbpc.TextLength, e);
                Assert.InRange(first, 1, rtbpc.TextLength - 1);
                int second = rtbpc.Print(first, rtbpc.TextLength, e);
                // Pages of equal size should hold about as many characters, here within 20 of the
                // first page.
                Assert.InRange(second - first, first - 20, first + 20);
                int next = second;
                while (next < rtbpc.TextLength)
                {
                    int from = next;
                    next = rtbpc.Print(from, rtbpc.TextLength, e);
                    Assert.True(next > from);
                }
                Assert.Equal(rtbpc.TextLength, next);
            }
        }
    }
}
