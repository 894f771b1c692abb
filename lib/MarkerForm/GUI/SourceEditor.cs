using System.Windows.Forms;

namespace MarkerForm.GUI
{
    /// <summary>
    /// 标记文本的源文本编辑框（多格式）
    /// </summary>
    public class SourceEditor : RichTextBox
    {
    }
}
