// Stand-in for CefSharp (embedded Chromium, Windows only): the types the code names. The handler
// interfaces carry no members, since this browser renders nothing and never calls them.
using System;

namespace CefSharp
{
    public class IsBrowserInitializedChangedEventArgs : EventArgs
    {
        public IsBrowserInitializedChangedEventArgs(bool isBrowserInitialized)
        {
            IsBrowserInitialized = isBrowserInitialized;
        }

        public bool IsBrowserInitialized { get; private set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    public interface ILifeSpanHandler
    {
    }

    public interface IRequestHandler
    {
    }

    public interface IContextMenuHandler
    {
    }

    public interface IBrowser
    {
        void CloseBrowser(bool forceClose);
    }
}
