using System.Runtime.CompilerServices;

// 外壳的代码编在 Core 里，启动程序 PeldaRix.exe 要用其中的 ViewSbjFactory 和 CommonInfo
[assembly: InternalsVisibleTo("PeldaRix")]
