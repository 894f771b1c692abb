/*
 * Builds a FormJLForSX view for a column. One overload serves the shared IViewFactory contract.
 * The other also lets a caller pick the button title style, and only the ForLS style is ever
 * applied to the form.
 */
using BaseView;
using QuestionMain.QuesGZ;

namespace QuestionMain
{
    public class DTForSXFactory : IViewFactory
    {
        #region IViewFactory 成员

        /// <summary>
        /// Sets only ColumnID, so NameStyle keeps whatever value the form itself starts with.
        /// </summary>
        public V_View CreateView(string columnid)
        {
            FormJLForSX f = new FormJLForSX();
            f.ColumnID = columnid;
            return f;
        }
        /// <summary>
        /// 获取表
        /// </summary>
        /// <param name="columnid">目录</param>
        /// <param name="em">标题显示模式</param>
        /// <returns></returns>
        public FormJLForSX CreateView(string columnid, QSTJLButtonNameStyle em)
        {
            FormJLForSX f = new FormJLForSX();
            f.ColumnID = columnid;
            // Any style other than ForLS is ignored, and the form keeps its own default NameStyle.
            if(em==QSTJLButtonNameStyle.ForLS)
            {
                f.NameStyle = QSTJLButtonNameStyle.ForLS;
            }
            return f;
        }

        #endregion
    }
}
