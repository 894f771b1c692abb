/*
 * Holds one answered word the way MemoryChineseDB.saveChineseWord writes it to the
 * ChineseWordResult table, one row per object. It has only plain get/set properties and performs
 * no checks.
 */
namespace MemoryChinese.Entity
{
   public class ChineseWordResult
   {
       #region 课文
       private string columnid;
       /// <summary>
       /// 课程序列ID
       /// </summary>
       public string Columnid
       {
           get { return columnid; }
           set { columnid = value; }
       }
       private string wordid;
       /// <summary>
       /// 课文id
       /// </summary>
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
       private string word;
       /// <summary>
       /// 所填内容
       /// </summary>
       public string Word
       {
           get { return word; }
           set { word = value; }
       }
       private bool isright;
       /// <summary>
       /// 是否正确
       /// </summary>
       public bool Isright
       {
           // Written to the isright column unquoted, as True or False.
           get { return isright; }
           set { isright = value; }
       }

       private string showtype;

       public string Showtype
       {
           get { return showtype; }
           set { showtype = value; }
       }

       #endregion
    
    }
}
