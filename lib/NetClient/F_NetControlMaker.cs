/*
 * Hands out one shared instance each of the order list, chat and three BBS topic controls, each
 * kept in a static field and created on first request. All five getters follow the same rule: if
 * the field is null, or the control it holds has already been disposed (for example along with a
 * page that hosted it), a new control is built and stored. A getter therefore never returns a
 * control that is disposed at the time of the call.
 */
using NetClient.BBS;
using NetClient.Chat;
using NetClient.Integral;

namespace NetClient
{
    /// <summary>
    /// 网络控件工厂：每种控件只建一个，各页面共用；页面关闭时会释放其中的控件，释放后再建一个
    /// </summary>
    public static class F_NetControlMaker
    {
        #region 字段

        private static UcOrderList ucorder;

        private static UcChat ucchat;

        private static BBSTopic1024 bbs1024;

        private static BBSTopic1600 bbs1600;

        private static BBSTopic700 bbs700;

        #endregion

        #region 公共方法

        public static UcOrderList GetUcOrderInstance()
        {
            // IsDisposed is checked as well as null because disposing a control leaves the field
            // still pointing at the dead object.
            if (ucorder == null || ucorder.IsDisposed)
            {
                ucorder = new UcOrderList();
            }
            return ucorder;
        }

        public static UcChat GetChatInstance()
        {
            if (ucchat == null || ucchat.IsDisposed)
            {
                ucchat = new UcChat();
            }
            return ucchat;
        }

        public static BBSTopic1024 GetBBS1024Instance()
        {
            if (bbs1024 == null || bbs1024.IsDisposed)
            {
                bbs1024 = new BBSTopic1024();
            }
            return bbs1024;
        }

        public static BBSTopic1600 GetBBS1600Instance()
        {
            if (bbs1600 == null || bbs1600.IsDisposed)
            {
                bbs1600 = new BBSTopic1600();
            }
            return bbs1600;
        }

        public static BBSTopic700 GetBBS700Instance()
        {
            if (bbs700 == null || bbs700.IsDisposed)
            {
                bbs700 = new BBSTopic700();
            }
            return bbs700;
        }

        #endregion
    }
}
