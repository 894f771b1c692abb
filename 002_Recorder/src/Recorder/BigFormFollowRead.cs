/*
 * Scales the 970×572 base column by 1200/970 ≈ 1.24 wide and 752/572 ≈ 1.31 high.
 */
using System.Drawing;

namespace Recorder
{
    /// <summary>
    /// 跟读栏目（1600*900）：1024 的栏目放大到 1200*752
    /// </summary>
    public class BigFormFollowRead : FormFollowRead
    {
        public BigFormFollowRead()
        {
            this.Scale(new SizeF(1200F / 970F, 752F / 572F));
        }
    }
}
