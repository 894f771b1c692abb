/*
 * Pairs a question subtype name with two integer method codes.
 */
namespace QuestionMain.QuesModel
{
    public class QuesTypeModel
    {
        public string SubTypeName;
        public int ResultMethod;
        public int AnswerMethod;
    }
}
