// 只被 using 引用、没有用到其中类型的命名空间（002 FormReread.cs、003 ViewDir.cs）。
// 有了 UtilControl.Control，UtilControl 下的代码里 Control 指这个命名空间，控件基类须写全 System.Windows.Forms.Control。
namespace UtilControl.Rhythm
{
}

namespace UtilControl.Control
{
}
