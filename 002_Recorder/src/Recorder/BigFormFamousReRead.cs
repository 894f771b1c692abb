/*
 * Scales the 980×620 base dialog by 1200/980 ≈ 1.22 wide and 752/620 ≈ 1.21 high.
 */
using System.Drawing;

namespace Recorder
{
    /// <summary>
    /// 名篇跟读对话框（1600*900）：1024 的对话框放大到 1200*752
    /// </summary>
    public class BigFormFamousReRead : FormFamousReRead
    {
        public BigFormFamousReRead()
        {
            this.Scale(new SizeF(1200F / 980F, 752F / 620F));
        }
    }
}
