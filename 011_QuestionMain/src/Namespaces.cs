// 只被 using 引用、没有用到其中类型的命名空间（QuesView 的 DTShower、ShowQuesAnswer、UCQuestShowRTF、QuesScreen1600）
namespace QuestionMain.ViewManager
{
}

namespace QuestionMain.TimeController
{
}

namespace QuestionMain.UCShower
{
}

namespace QuestionMain.QuesEntity
{
}

namespace LoginInfoDAL
{
}

namespace DBUtility
{
}

namespace Tool
{
}

namespace Base.Util
{
}

namespace Base.Log
{
}
