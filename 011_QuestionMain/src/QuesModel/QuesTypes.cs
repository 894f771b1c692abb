/*
 * Looks up the result-method code for a question subtype name. The list is loaded from the data
 * layer on first use and then kept in a static field.
 */
using System;
using System.Collections.Generic;
using QuestionMain.QuesDAL;

namespace QuestionMain.QuesModel
{
    public class QuesTypes
    {
        private static List<QuesTypeModel> _types;

        private static List<QuesTypeModel> QuestTypeList
        {
            get
            {
                // If the data layer returns null, the load runs again on the next access.
                if (_types == null)
                {
                    _types = QuesDal.GetQuestTypeList();
                }
                return _types;
            }
        }
        public static int GetResult(string subTypeName)
        {
            foreach (QuesTypeModel model in QuestTypeList)
            {
                // The match is case-sensitive and the first match wins; a null argument matches
                // nothing.
                if (model.SubTypeName.Equals(subTypeName)) return model.ResultMethod;
            }
            // -1 means no subtype matched, and callers must test for it.
            return -1;
        }
    }
}
