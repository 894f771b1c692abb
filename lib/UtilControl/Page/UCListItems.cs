/*
 * A row of numbered item labels between a previous label and a next label, in which one item at a
 * time can be selected. SetItemsCount rebuilds the items, with each label's Tag holding its
 * zero-based index. Every click, whether on an item or on an arrow, goes through SelectItem, which
 * sets NowIndex (restyling all items) and raises ItemClick. StyleItem styles the items and
 * StylePreNext styles the arrows; each picks the checked, hover or normal look from the style
 * fields, falls back to the normal value for anything unset, and sizes the label to the control's
 * height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UtilControl.Page
{
    /// <summary>
    /// 序号列表：“上一个、1、2、3…、下一个”，每项有常态、鼠标进入、选中三种样式；
    /// 选中项改变时触发 ItemClick，sender 为本控件，NowIndex 为选中项（从0开始，-1 为未选）
    /// </summary>
    public class UCListItems : UserControl
    {
        #region 字段

        /// <summary>
        /// Holds lbpre, then the item labels, then lbnext; Reset and StyleItems tell the two arrows
        /// apart by reference.
        /// </summary>
        private FlowLayoutPanel flpMain = new FlowLayoutPanel();
        /// <summary>
        /// 上一个
        /// </summary>
        public Label lbpre = NewLabel("lbpre");
        /// <summary>
        /// 下一个
        /// </summary>
        public Label lbnext = NewLabel("lbnext");
        /// <summary>
        /// The number of item labels currently built; it bounds how far the next label can move.
        /// </summary>
        private int itemsCount;
        /// <summary>
        /// -1 means no item is selected; SetItemsCount and Reset both return to it.
        /// </summary>
        private int nowIndex = -1;

        private FlowDirection fldirection = FlowDirection.LeftToRight;
        private int itemWidth = 30;
        /// <summary>
        /// The width of the previous and next labels, kept separate from itemWidth, which the
        /// numbered items use.
        /// </summary>
        private int itemPreNextWidth = 18;
        private Padding itemMargin = new Padding(0);
        private string itemPreText = "<<";
        private string itemNextText = ">>";
        private Image imageItemNormal;
        private Image imageItemOn;
        private Image imageItemChecked;
        private Image imagepreNormal;
        private Image imagepreOn;
        private Image imagenextNormal;
        private Image imagenextOn;
        private Color itembgcolor = Color.Transparent;
        /// <summary>
        /// Color.Empty in the hover and checked colours means "use the normal colour"; itembgcolor
        /// itself starts as Transparent.
        /// </summary>
        private Color itembgcoloron = Color.Empty;
        private Color itembgcolorchecked = Color.Empty;
        private Color itemForeColor = Color.Black;
        private Color itemForeColorOn = Color.Empty;
        private Color itemForeColorChecked = Color.Empty;
        /// <summary>
        /// A null item font falls back to the control's own Font.
        /// </summary>
        private Font itemFont;
        private Font itemFontOn;
        private Font itemFontChecked;
        private Color preColor = Color.Black;
        private Color precolorOn = Color.Empty;
        private Color nextColor = Color.Black;
        private Color nextColorOn = Color.Empty;

        #endregion

        /// <summary>
        /// 选中项改变时触发
        /// </summary>
        public event EventHandler ItemClick;

        public UCListItems()
        {
            flpMain.Dock = DockStyle.Fill;
            flpMain.WrapContents = false;
            flpMain.BackColor = Color.Transparent;
            flpMain.Margin = new Padding(0);
            // Does nothing while the first item is selected or while nothing is selected (nowIndex
            // 0 or -1).
            lbpre.Click += delegate { if (nowIndex > 0) SelectItem(nowIndex - 1); };
            // With nothing selected, this moves to the first item: with nowIndex -1 and 3 items,
            // -1 < 2 holds, so item 0 is selected.
            lbnext.Click += delegate { if (nowIndex < itemsCount - 1) SelectItem(nowIndex + 1); };
            lbpre.MouseEnter += delegate { StylePreNext(lbpre, true); };
            lbpre.MouseLeave += delegate { StylePreNext(lbpre, false); };
            lbnext.MouseEnter += delegate { StylePreNext(lbnext, true); };
            lbnext.MouseLeave += delegate { StylePreNext(lbnext, false); };
            flpMain.Controls.Add(lbpre);
            flpMain.Controls.Add(lbnext);
            Controls.Add(flpMain);
            // Applies the initial arrow sizes and colours; they are applied again whenever the
            // size changes.
            StylePreNext(lbpre, false);
            StylePreNext(lbnext, false);
        }

        #region 属性

        /// <summary>
        /// 当前选中项（从0开始，-1 为未选）
        /// </summary>
        public int NowIndex
        {
            get { return nowIndex; }
            // Any value is stored and every item is restyled in its non-hover look; a value that
            // matches no item's Tag leaves all items unchecked.
            set { nowIndex = value; StyleItems(); }
        }

        /// <summary>
        /// 排列方向
        /// </summary>
        public FlowDirection Fldirection
        {
            get { return fldirection; }
            // Only the flow direction changes; the labels are not restyled.
            set { fldirection = value; flpMain.FlowDirection = value; }
        }

        public int ItemWidth
        {
            get { return itemWidth; }
            set { itemWidth = value; StyleItems(); }
        }

        public Padding ItemMargin
        {
            get { return itemMargin; }
            set { itemMargin = value; StyleItems(); }
        }

        public int ItemPreNextWidth
        {
            get { return itemPreNextWidth; }
            set { itemPreNextWidth = value; StylePreNext(lbpre, false); StylePreNext(lbnext, false); }
        }

        public string ItemPreText
        {
            get { return itemPreText; }
            // The arrow labels' text is set only through this property and ItemNextText.
            set { itemPreText = value; lbpre.Text = value; }
        }

        public string ItemNextText
        {
            get { return itemNextText; }
            set { itemNextText = value; lbnext.Text = value; }
        }

        public Image ImageItemNormal
        {
            get { return imageItemNormal; }
            set { imageItemNormal = value; StyleItems(); }
        }

        public Image ImageItemOn
        {
            get { return imageItemOn; }
            // The hover-state setters (this one and the other ...On properties) do not restyle,
            // because those values are read only when the pointer enters a label.
            set { imageItemOn = value; }
        }

        public Image ImageItemChecked
        {
            get { return imageItemChecked; }
            set { imageItemChecked = value; StyleItems(); }
        }

        public Image ImagepreNormal
        {
            get { return imagepreNormal; }
            // The normal-state arrow settings restyle that arrow at once, with on set to false.
            set { imagepreNormal = value; StylePreNext(lbpre, false); }
        }

        public Image ImagepreOn
        {
            get { return imagepreOn; }
            set { imagepreOn = value; }
        }

        public Image ImagenextNormal
        {
            get { return imagenextNormal; }
            set { imagenextNormal = value; StylePreNext(lbnext, false); }
        }

        public Image ImagenextOn
        {
            get { return imagenextOn; }
            set { imagenextOn = value; }
        }

        public Color Itembgcolor
        {
            get { return itembgcolor; }
            set { itembgcolor = value; StyleItems(); }
        }

        public Color Itembgcoloron
        {
            get { return itembgcoloron; }
            set { itembgcoloron = value; }
        }

        public Color Itembgcolorchecked
        {
            get { return itembgcolorchecked; }
            set { itembgcolorchecked = value; StyleItems(); }
        }

        public Color ItemForeColor
        {
            get { return itemForeColor; }
            set { itemForeColor = value; StyleItems(); }
        }

        public Color ItemForeColorOn
        {
            get { return itemForeColorOn; }
            set { itemForeColorOn = value; }
        }

        public Color ItemForeColorChecked
        {
            get { return itemForeColorChecked; }
            set { itemForeColorChecked = value; StyleItems(); }
        }

        public Font ItemFont
        {
            get { return itemFont; }
            set { itemFont = value; StyleItems(); }
        }

        public Font ItemFontOn
        {
            get { return itemFontOn; }
            set { itemFontOn = value; }
        }

        public Font ItemFontChecked
        {
            get { return itemFontChecked; }
            set { itemFontChecked = value; StyleItems(); }
        }

        public Color PreColor
        {
            get { return preColor; }
            set { preColor = value; StylePreNext(lbpre, false); }
        }

        public Color PrecolorOn
        {
            get { return precolorOn; }
            set { precolorOn = value; }
        }

        public Color NextColor
        {
            get { return nextColor; }
            set { nextColor = value; StylePreNext(lbnext, false); }
        }

        public Color NextColorOn
        {
            get { return nextColorOn; }
            set { nextColorOn = value; }
        }

        #endregion

        private static Label NewLabel(string name)
        {
            Label lbl = new Label();
            lbl.Name = name;
            // AutoSize is turned off so that StyleItem and StylePreNext can set each size
            // themselves.
            lbl.AutoSize = false;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Cursor = Cursors.Hand;
            lbl.Margin = new Padding(0);
            return lbl;
        }

        /// <summary>
        /// 重建 count 个序号项，不选中任何项
        /// </summary>
        public void SetItemsCount(int count)
        {
            // Removes and disposes the old items first, which also clears the selection.
            Reset();
            for (int i = 0; i < count; i++)
            {
                Label lbl = NewLabel("item" + i);
                lbl.Text = Convert.ToString(i + 1);
                // Tag holds the zero-based index that the click handler and StyleItem read back.
                lbl.Tag = i;
                lbl.Click += delegate (object sender, EventArgs e) { SelectItem((int)((Label)sender).Tag); };
                lbl.MouseEnter += delegate (object sender, EventArgs e) { StyleItem((Label)sender, true); };
                lbl.MouseLeave += delegate (object sender, EventArgs e) { StyleItem((Label)sender, false); };
                flpMain.Controls.Add(lbl);
                // Index 0 is lbpre, so item i goes to index i + 1 and lbnext stays last. For
                // example, with 3 items the order is lbpre, 1, 2, 3, lbnext.
                flpMain.Controls.SetChildIndex(lbl, i + 1);
            }
            itemsCount = count;
            // Gives every new item its normal look; none is checked because Reset left nowIndex at
            // -1.
            StyleItems();
        }

        /// <summary>
        /// 清除所有序号项和选中状态
        /// </summary>
        public void Reset()
        {
            // Walks backwards so that RemoveAt does not shift the indices still to be visited.
            for (int i = flpMain.Controls.Count - 1; i >= 0; i--)
            {
                System.Windows.Forms.Control c = flpMain.Controls[i];
                if (c != lbpre && c != lbnext)
                {
                    flpMain.Controls.RemoveAt(i);
                    // Removed item labels are disposed here; lbpre and lbnext are kept for reuse.
                    c.Dispose();
                }
            }
            itemsCount = 0;
            // Neither restyles anything nor raises ItemClick.
            nowIndex = -1;
        }

        private void SelectItem(int index)
        {
            // Goes through the property, so the old and new selections are restyled before
            // handlers run. The event fires even when index equals the current selection.
            NowIndex = index;
            if (ItemClick != null)
            {
                ItemClick(this, EventArgs.Empty);
            }
        }

        #region 样式

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Every label's height follows the control's Height, so all labels are resized here.
            StylePreNext(lbpre, false);
            StylePreNext(lbnext, false);
            StyleItems();
        }

        private void StyleItems()
        {
            foreach (System.Windows.Forms.Control c in flpMain.Controls)
            {
                if (c != lbpre && c != lbnext)
                {
                    // on is false, so an item under the pointer loses its hover look until the
                    // mouse leaves and enters again.
                    StyleItem((Label)c, false);
                }
            }
        }

        /// <summary>
        /// 按选中、鼠标进入、常态设置一项的样式；未设置的样式用常态的
        /// </summary>
        private void StyleItem(Label lbl, bool on)
        {
            lbl.Size = new Size(itemWidth, Height);
            lbl.Margin = itemMargin;
            // The checked look wins over hover, so a selected item under the pointer keeps its
            // checked style.
            if ((int)lbl.Tag == nowIndex)
            {
                // Each unset checked value falls back to the normal one; for example, an Empty
                // itembgcolorchecked uses itembgcolor.
                lbl.Image = imageItemChecked ?? imageItemNormal;
                lbl.BackColor = itembgcolorchecked.IsEmpty ? itembgcolor : itembgcolorchecked;
                lbl.ForeColor = itemForeColorChecked.IsEmpty ? itemForeColor : itemForeColorChecked;
                // The font is the checked font if set, then the item font, then the control's
                // Font.
                lbl.Font = itemFontChecked ?? itemFont ?? Font;
            }
            else if (on)
            {
                lbl.Image = imageItemOn ?? imageItemNormal;
                lbl.BackColor = itembgcoloron.IsEmpty ? itembgcolor : itembgcoloron;
                lbl.ForeColor = itemForeColorOn.IsEmpty ? itemForeColor : itemForeColorOn;
                lbl.Font = itemFontOn ?? itemFont ?? Font;
            }
            else
            {
                lbl.Image = imageItemNormal;
                lbl.BackColor = itembgcolor;
                lbl.ForeColor = itemForeColor;
                lbl.Font = itemFont ?? Font;
            }
        }

        private void StylePreNext(Label lbl, bool on)
        {
            bool pre = lbl == lbpre;
            Image normal = pre ? imagepreNormal : imagenextNormal;
            Image over = pre ? imagepreOn : imagenextOn;
            Color color = pre ? preColor : nextColor;
            Color colorOn = pre ? precolorOn : nextColorOn;
            lbl.Size = new Size(itemPreNextWidth, Height);
            // The arrows always get a transparent background; only their image and text colour
            // change on hover.
            lbl.BackColor = Color.Transparent;
            // The hover image is used only while hovered and only when it is set; otherwise the
            // normal image is used, which may be null.
            lbl.Image = on && over != null ? over : normal;
            lbl.ForeColor = on && !colorOn.IsEmpty ? colorOn : color;
        }

        #endregion
    }
}
