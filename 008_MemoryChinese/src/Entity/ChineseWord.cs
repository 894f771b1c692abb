/*
 * Defines the StatusCode values Learn, Review, Excise and Test and the ChineseWord entity, which
 * is a plain holder of get/set properties over private fields with no logic of its own.
 * MemoryChineseDB.GetEntity fills WordID, Word, WordType, Content, Answer and Isjudge from a
 * chineseword row and leaves IsFinish and Userresult at their defaults.
 */
namespace MemoryChinese.Entity
{
    public enum StatusCode
    {
        Learn,
        Review,
        Excise,
        Test
    }

    public class ChineseWord
    {
        #region 课文
        private string wordtype;

        /// <summary>
        /// GetEntity stores the showtype column here in lowercase, so any comparison with it should
        /// use lowercase letters.
        /// </summary>
        public string WordType
        {
            get { return wordtype; }
            set { wordtype = value; }
        }
        private string word;

        public string Word
        {
            get { return word; }
            set { word = value; }
        }

        private string wordid;

        public string WordID
        {
            get { return wordid; }
            set { wordid = value; }
        }

        private string content;
        /// <summary>
        /// 根据课文输入的内容
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }


        private string answer;

        public string Answer
        {
            get { return answer; }
            set { answer = value; }
        }

        private string useranswer;

        private bool isjudge;
        /// <summary>
        /// 是否需要判断对错
        /// </summary>
        public bool Isjudge
        {
            get { return isjudge; }
            set { isjudge = value; }
        }
        private bool isfinish;
        /// <summary>
        /// 当前课文是否已完成
        /// </summary>
        public bool IsFinish
        {
            get { return isfinish; }
            set { isfinish = value; }
        }

        private string userresult;

        public string Userresult
        {
            get { return userresult; }
            set { userresult = value; }
        }

        #endregion
}
}
