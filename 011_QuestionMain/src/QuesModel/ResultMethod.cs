/*
 * Six result kinds valued 1 through 6, so the default value 0 matches none of them.
 */
namespace QuestionMain.QuesModel
{
    public enum ResultMethod
    {
        SingleType = 1,
        MulType = 2,
        PlgType = 3,
        BlankType = 4,
        AnswerType = 5,
        ComType = 6,
    }
}
