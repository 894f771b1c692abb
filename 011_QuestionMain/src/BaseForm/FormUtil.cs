/*
 * Shows a popup form by calling Show, and does nothing when the popup is null; the overloads that
 * take a location or a size go through that same single-argument call.
 */
using System.Drawing;


namespace QuestionMain.BaseForm
{
    public class FormUtil
    {
        public static void ShowPopup(FormPopupBase popup)
        {
            if (popup == null)
            {
                return;
            }
            popup.Show();
        }
        public static void ShowPopup(FormPopupBase popup, Point location)
        {
            FormUtil.ShowPopup(popup);
        }
        public static void ShowPopup(FormPopupBase popup, Point location, Size size)
        {
            FormUtil.ShowPopup(popup);
        }
    }
}
