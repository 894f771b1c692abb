using System.Windows.Forms;

namespace MarkerForm.GUI
{
    /// <summary>
    /// 标记文本的源文本编辑框（纯文本）
    /// </summary>
    public class SourceEditorText : TextBox
    {
    }
}
