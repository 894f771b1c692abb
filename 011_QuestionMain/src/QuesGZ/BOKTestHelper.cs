/*
 * Parses plain-text question files marked up with backslash tags into a tree of QuestionModel
 * objects. Text comes from a file or from a string, and splitQuestion cuts it at each "\shiti"
 * marker. getQuestion reads each block's type tag in braces, its stem, its answer, its explanation
 * and its score. A composite "F" block is cut again at "\xiaoti" markers by getSubQustionList,
 * which hands each piece back to getQuestion. DeleteLastChar tidies the answer, explanation and
 * score pieces. The class keeps no state, so every call builds new models.
 */
using System;
using System.Text;
using QuestionMain.QuesModel;
using System.IO;
using System.Collections;

namespace QuestionMain.QuesGZ
{
    internal class BOKTestHelper
    {
        /// <summary>
        /// Reads the whole file with Encoding.Default, the system ANSI code page, closes the
        /// reader, and then parses the text the same way as the string overload. FileName is passed
        /// on as the filepath argument.
        /// </summary>
        internal QuestionModel FileToQuestion(string examId, string FileName, int orderNo)
        {
            
            QuestionMain.QuesModel.QuestionModel pExam=null;
           
                StreamReader sr = new StreamReader(FileName, Encoding.Default);
                string _content = sr.ReadToEnd();
                sr.Close();
                string s2 = FileName.Substring(FileName.LastIndexOf("\\") + 1);
                pExam = splitQuestion(_content, examId, FileName);
                if (pExam != null)
                {
                    pExam.ShowType = "1";
                }

          
            return pExam;
        }
        /// <summary>
        /// Parses text that is already in memory. FileName is only passed through to splitQuestion
        /// as its filepath argument, and the returned paper is marked ShowType "1".
        /// </summary>
        internal QuestionModel FileToQuestion(string content, string examId,  string FileName )
        {
            QuestionMain.QuesModel.QuestionModel pExam = splitQuestion(content, examId,  FileName);
            if (pExam != null)
            {
                pExam.ShowType = "1";
            }
            return pExam;
        }
        /// <summary>
        /// Each question begins with a "\shiti" marker. Text before the first marker becomes the
        /// paper's Content, with SubOwner "1". Each block is parsed in turn into one question of
        /// the paper's SubItems, marked with ShowType "1" like the sub-questions. With no marker at
        /// all, the result is a paper holding only the Id and no questions.
        /// </summary>
        private QuestionMain.QuesModel.QuestionModel splitQuestion(string content,string examId,string filepath)
        {

            // The paper and each question built by getQuestion all carry the same examId as their
            // Id.
            QuestionModel pQestionModel = new QuestionModel() ;
            pQestionModel.Id = examId;
            pQestionModel.SubItems = new ArrayList();

            string _shiti="\\shiti";
            int index = content.IndexOf(_shiti);
            // A preamble exists only when the first marker sits after position 0. Text that starts
            // with the marker, or has no marker, leaves Content and SubOwner unset.
            if (index > 0)
            {
                pQestionModel.SubOwner = "1";
                pQestionModel.Content = content.Substring(0, index);
            }

            while (index >= 0)
            {
                // The search starts past the current marker so that it cannot find that same
                // marker again. A result of -1 lets the last block run to the end, so markers at
                // 10 and 50 give the blocks [10,50) and [50,end).
                int pos = content.IndexOf(_shiti, index + _shiti.Length);
                string str = "";
                if (pos > 0)
                {
                    str = content.Substring(index, pos - index);
                }
                else
                {
                    str = content.Substring(index);
                }
                // Each block begins with the marker, so getQuestion does not return null for these
                // blocks.
                QuestionModel question = getQuestion(str, true,  examId,filepath);
                question.ShowType = "1";
                pQestionModel.SubItems.Add(question);
                index = pos;
            }

            return pQestionModel;
        }
        /// <summary>
        /// Reads a block that starts with "\shiti" when pquest is true, or with "\xiaoti"
        /// otherwise, and returns null if the marker is absent. The defaults set here stay in place
        /// when the tag or the markers leave a field unset.
        /// </summary>
        private QuestionMain.QuesModel.QuestionModel getQuestion(string filecontent,bool pquest,string examId, string filepath)
        {
            //\\shiti{G}，\\shiti{S4}，\\shiti{M4}
            QuestionMain.QuesModel.QuestionModel question = new QuestionModel();
            question.SubOwner = "0";
            question.PlumplyJudge = "是";
            question.Difficulty = "容易";
            question.Sort = "基础题";
            question.Id = examId;
            string str = "";
            if (pquest)
            {
                str = "\\shiti";
            }
            else
            {
                str = "\\xiaoti";
            }
            //判断题型,\\shiti{S}
            int index = filecontent.IndexOf(str);
            if (index < 0)
            {
                return null;
            }
            // The tag is the text between the first '{' and the next '}' after the marker,
            // trimmed, so "\shiti{ S4 }" gives "S4". index1 is later used to cut the stem off
            // after the tag.
            index = filecontent.IndexOf('{', index + str.Length);
            int index1 = filecontent.IndexOf('}', index + 1);
            string ss = filecontent.Substring(index + 1, index1 - index - 1).Trim();
            // The upper-cased first character picks the type, in half-width or full-width form.
            // Any text after the letter overrides the default BlankCount, so "M5" gives 5 and "G"
            // gives 1.
            switch (ss.ToUpper()[0])
            {
                case 'G':
                case 'T':
                case 'Ｇ':
                case 'Ｔ':
                case 'ｇ':
                case 'ｔ':
                    question.Subtype = "填空题";
                    question.PlumplyJudge = "否";
                    if (ss.Length > 1)
                        question.BlankCount = Convert.ToInt16(ss.Substring(1));
                    else
                    {
                        question.BlankCount = 1;
                    }
                    break;
                case 'S':
                case 'Ｓ':
                case 'ｓ':
                    question.Subtype = "单选题";
                    question.PlumplyJudge = "是";
                    if (ss.Length > 1)
                        question.BlankCount = Convert.ToInt16(ss.Substring(1));
                    else
                    {
                        question.BlankCount = 4;
                    }
                    break;
                case 'M':
                case 'Ｍ':
                case 'ｍ':
                    question.Subtype = "多选题";
                    question.PlumplyJudge = "是";
                    if (ss.Length > 1)
                        question.BlankCount = Convert.ToInt16(ss.Substring(1));
                    else
                    {
                        question.BlankCount = 4;
                    }
                    break;
                // True/false questions always get two choices, and text after the letter is
                // ignored.
                case 'P':
                case 'Ｐ':
                case 'ｐ':
                    question.Subtype = "判断题";
                    question.PlumplyJudge = "是";
                    question.BlankCount = 2;
                    break;
                case 'W':
                case 'Ｗ':
                case 'ｗ':
                    question.Subtype = "问答题";
                    question.PlumplyJudge = "否";
                    question.BlankCount = 1;
                    break;
                case 'Z':
                case 'Ｚ':
                case 'ｚ':
                    // The writing subtype depends on whether examId starts with "YY", compared
                    // without regard to case.
                    if (examId.Substring(0, 2).ToUpper().Equals("YY"))
                        question.Subtype = "书面表达";
                    else
                        question.Subtype = "写作";
                    question.PlumplyJudge = "否";
                    question.BlankCount = 1;
                    break;
                // For a composite question, the passage is the text after '}' up to the first
                // "\xiaoti", or to the end of the block. The rest of the block is parsed into
                // sub-questions. The early return skips the answer, explanation and score parsing
                // below for the composite itself.
                case 'F':
                case 'Ｆ':
                case 'ｆ':
                    //复合题：
                    question.Subtype = "阅读理解"; //fuhe
                    question.SubOwner = "1";
                    question.PlumplyJudge = "";
                    question.SubItems = new ArrayList();
                    int ixio = filecontent.IndexOf("\\xiaoti");
                    if (ixio < 0) ixio = filecontent.Length;
                    question.Content = filecontent.Substring(index1 + 1, ixio - index1 - 1);
                    string tmp = filecontent.Substring(ixio, filecontent.Length - ixio);
                    question.SubItems = getSubQustionList(tmp, examId,filepath);
                    return question;
                // For an unknown letter, the block is logged and parsing goes on with Subtype
                // unset and the default values.
                default:
                    LogLib.LogUtil.WriteLog("examId:"+examId+"||" + filecontent, LogLib.LogType.Error);
                    break;
            }

            // IndexOf returns -1 for a missing marker. A block with "\daan" but without "\jiexi"
            // takes this branch, and a block with neither takes the else branch. In both branches
            // item 0 starts at the beginning of the block, so Substring(index1 + 1) drops the
            // marker and the tag and keeps only the stem.
            if (filecontent.IndexOf("\\jiexi") < filecontent.IndexOf("\\daan"))
            {
                // Example: "\shiti{S}Q\jiexi why\daan A\fen 2" splits into "\shiti{S}Q", " why", "
                // A" and " 2". This gives Content "Q", Parser "why", Result "A" and Point 2.
                string[] _items = filecontent.Split(new string[] { "\\jiexi", "\\daan", "\\fen" }, StringSplitOptions.RemoveEmptyEntries);

                if (_items.Length == 1)
                {
                    question.Content = filecontent.Substring(index1 + 1);
                }
                else
                {
                    question.Content = _items[0].Substring(index1 + 1);
                    int jiexi = filecontent.IndexOf("\\jiexi");
                    if (jiexi < 0)
                        question.Parser = "";
                    else
                        question.Parser = _items[1].Trim();
                    if (filecontent.IndexOf("\\daan") < 0)
                    {
                        question.Result = "";
                    }
                    else if (_items.Length > 2)
                    {
                        if (jiexi >= 0)
                        {
                            question.Result = DeleteLastChar(_items[2]);
                        }
                        else
                        {
                            question.Result = DeleteLastChar(_items[1]);
                        }
                    }
                    else
                    {
                        question.Result = DeleteLastChar(_items[1]);
                    }
                    if (filecontent.IndexOf("\\fen") < 0)
                        question.Point = 0;
                    else
                        question.Point = (int)(Convert.ToDecimal(DeleteLastChar(_items[_items.Length - 1])));
                }
            }
            else
            {
                // This branch mirrors the one above with the roles swapped: the answer comes
                // before the explanation, or "\jiexi" is missing from the block.
                string[] _items = filecontent.Split(new string[] { "\\daan", "\\jiexi", "\\fen" }, StringSplitOptions.RemoveEmptyEntries);
                if (_items.Length == 1)
                {
                    question.Content = filecontent.Substring(index1 + 1);
                }
                else
                {
                    question.Content = _items[0].Substring(index1 + 1);
                    int daan = filecontent.IndexOf("\\daan");
                    if (daan < 0)
                        question.Result = "";
                    else
                        question.Result = _items[1].Trim();
                    if (filecontent.IndexOf("\\jiexi") < 0)
                    {
                        question.Parser = "";
                    }
                    else if (_items.Length > 2)
                    {
                        if (daan >= 0)
                        {
                            question.Parser = DeleteLastChar(_items[2]);
                        }
                        else
                        {
                            question.Parser = DeleteLastChar(_items[1]);
                        }
                    }
                    else
                    {
                        question.Parser = DeleteLastChar(_items[1]);
                    }
                    if (filecontent.IndexOf("\\fen") < 0)
                        question.Point = 0;
                    else
                        question.Point = (int)(Convert.ToDecimal(DeleteLastChar(_items[_items.Length - 1])));
                }
            }

            // For true/false questions, an answer of "T" or "F" in either case becomes 对 or 错. Any
            // other answer is kept as written.
            if ("判断题".Equals(question.Subtype))
            {
                if (question.Result.ToUpper() == "T")
                    question.Result = "对";
                else if (question.Result.ToUpper() == "F")
                {
                    question.Result = "错";
                }
            }
            return question;
        }
        /// <summary>
        /// Uses the same cutting scheme as splitQuestion, but at "\xiaoti" markers. Each piece is
        /// parsed with pquest false, so a sub-question's own tag is read after its "\xiaoti"
        /// marker.
        /// </summary>
        private ArrayList getSubQustionList(string content, string examId,string filepath)
        {
            ArrayList list = new ArrayList();
            string str = "\\xiaoti";
            int index = content.IndexOf(str);
            while (index >= 0)
            {
                int pos = content.IndexOf(str, index + str.Length);
                string str_subcontent = "";
                if (pos > 0)
                {
                    str_subcontent = content.Substring(index, pos - index);
                }
                else
                {
                    str_subcontent = content.Substring(index);
                }
                QuestionModel pQuestion = getQuestion(str_subcontent,false,examId,filepath);
                pQuestion.ShowType = "1";
                list.Add(pQuestion);
                index = pos;
            }

            return list;
        }
        /// <summary>
        /// Turns CRLF into LF, trims the outer whitespace, and doubles every newline that remains,
        /// so "A\r\nB " gives "A\n\nB". It is also applied to the score piece before the decimal
        /// conversion.
        /// </summary>
        private string DeleteLastChar(string oldStr)
        {
            oldStr = oldStr.Replace("\r\n", "\n").Trim();
            string newstring = oldStr;
            while (oldStr.StartsWith("\n"))
            {
                newstring = oldStr.Substring(1);
                newstring = newstring.Trim();
            }
            while (oldStr.EndsWith("\n"))
            {
                newstring = oldStr.Substring(0, oldStr.Length - 1);
                newstring = newstring.Trim();
            }
            newstring = newstring.Replace("\n", "\n\n");
            return newstring;
        }
    }
}
