// 只被 using 引用、没有用到其中类型的命名空间（UCSentenceWord.cs）
namespace MemoryChinese.Model
{
}
