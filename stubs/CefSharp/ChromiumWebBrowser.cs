// Stand-in for CefSharp.WinForms.ChromiumWebBrowser: a control that keeps the loaded address and the
// objects bound for scripts, raises IsBrowserInitializedChanged when its window is made and
// FrameLoadEnd after each Load, and draws the address as text in place of the page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IBrowser
    {
        private Dictionary<string, object> boundObjects = new Dictionary<string, object>();

        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IRequestHandler RequestHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public event EventHandler<IsBrowserInitializedChangedEventArgs> IsBrowserInitializedChanged;

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public void RegisterAsyncJsObject(string name, object objectToBind, bool camelCaseJavascriptNames)
        {
            boundObjects[name] = objectToBind;
        }

        public void Load(string url)
        {
            Address = url;
            Invalidate();
            if (FrameLoadEnd != null)
            {
                FrameLoadEnd(this, new FrameLoadEndEventArgs(url));
            }
        }

        public IBrowser GetBrowser()
        {
            return this;
        }

        public void CloseBrowser(bool forceClose)
        {
            Address = "";
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (IsBrowserInitializedChanged != null)
            {
                IsBrowserInitializedChanged(this, new IsBrowserInitializedChangedEventArgs(true));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Address, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
