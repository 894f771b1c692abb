/*
 * Builds a printable exam from the question models in InitItems and sends it to the printer or to
 * a preview window. CreateTempFile starts a Word instance. It then formats each question, its
 * sub-questions and, optionally, an answer section. Each piece is formatted in a scratch
 * RichTextBox (rtborg) and copied as RTF into the shared print control rtbpc. The result is saved
 * as a timestamped .rtf file, and Word is quit. The preview and print buttons rebuild rtbpc only
 * while isPreview is false. The PrintDocument handlers then page through rtbpc, using checkPrint
 * as the running character offset.
 */
using System;
using System.Collections;

using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BaseView;
using LogLib;
using MarkerForm;
using MarkerForm.GUI;
using Microsoft.Office.Interop.Word;
using QuestionMain.Properties;
using QuestionMain.QuesDAL;
using QuestionMain.QuesModel;
using UtilControl.RichTextBoxPrintCtrl;
using _Document = Microsoft.Office.Interop.Word._Document;
using Task = System.Threading.Tasks.Task;
namespace QuestionMain.QuesView
{
    /// <summary>
    /// 试题打印界面
    /// </summary>
    public partial class PrintUI : V_View
    {
        /// <summary>
        /// Word instance used by WebToRTF; it exists only between its creation and the Quit call at
        /// the end of CreateTempFile.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application wordapp;
        /// <summary>
        /// Character index in rtbpc where the next printed page starts; BeginPrint resets it and
        /// PrintPage advances it.
        /// </summary>
        private int checkPrint;
        /// <summary>
        /// Passed by ref for every optional COM argument that Word should leave at its default.
        /// </summary>
        object o = Missing.Value;  //用于丢弃参数，将其设置为缺省值
        private RichTextBoxPrintCtrl rtbpc = new RichTextBoxPrintCtrl();
        /// <summary>
        /// Given to Word's Quit so that documents still open are closed without being saved.
        /// </summary>
        object saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
        /// <summary>
        /// True once rtbpc holds content built for the current checkbox state, so a later preview
        /// or print reuses it instead of rebuilding.
        /// </summary>
        private bool isPreview;
        /// <summary>
        /// 存储栏目ID
        /// </summary>
        private string _columnid = string.Empty;
        /// <summary>
        /// Passed with each question id to DrawingHelper when content is rendered as images.
        /// </summary>
        public string Columnid
        {
            get
            {
                return _columnid;
            }
            set { _columnid = value; }
        }
        /// <summary>
        /// 初始化item数据
        /// </summary>
        private ArrayList _InitItems;
        /// <summary>
        /// Must be set before preview or print; every element is cast to QuestionModel, and a null
        /// list throws in CreateTempFile.
        /// </summary>
        public ArrayList InitItems
        {
            get { return _InitItems; }
            set { _InitItems = value; }
        }

        /// <summary>
        /// 生成的rtf文件名
        /// </summary>
        private string rtfFileName = string.Empty;
        public PrintUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 打印答案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkShowAnswer_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the cached build so the next preview or print regenerates the content with or
            // without answers.
            isPreview = false;
        }
        /// <summary>
        /// 预览Word
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPreview_Click(object sender, EventArgs e)
        {

            // Builds only when nothing is cached; after this click, later previews and prints
            // reuse the same content until the checkbox changes.
            if (!isPreview)
            {
                bool showanswer = checkShowAnswer.Checked;
                CreateTempFile(showanswer);
            }
            isPreview = true;
            // Creates a fresh dialog on each click, replacing the designer instance, and binds it
            // to the same printDocument1 whose handlers render rtbpc.
            printPreviewDialog1 = new PrintPreviewDialog();
            printPreviewDialog1.Document = printDocument1;
            try
            {
                printPreviewDialog1.ShowDialog();
            }
            catch (InvalidPrinterException ex)
            {
                MessageBoxForm.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 创建临时文件
        /// </summary>
        private void CreateTempFile(bool showanswer)
        {
            // Word has to be running before the loop, because HTML-backed content (ShowType "3")
            // is converted through it in WebToRTF.
            wordapp = new Microsoft.Office.Interop.Word.ApplicationClass();
            // Empties the print control so a rebuild replaces the previous exam instead of adding
            // to it.
            rtbpc.Clear();
            rtbpc.SelectionLength = 0;
            RichTextBox rtborg = new RichTextBox();
            DrawingHelper dh = new DrawingHelper();
            Font f = new Font("宋体", 12, FontStyle.Bold);
            string strexamdir;
            // Numbers the top-level questions from 1, and every number after the first starts a
            // new line; for example, i = 0 gives "1." and i = 2 gives a newline followed by "3.".
            for (int i = 0; i < _InitItems.Count; i++)
            {
                QuestionModel qm = (QuestionModel)_InitItems[i];
                string indexstr = string.Empty;
                if (i == 0)
                {
                    indexstr = (i + 1) + ".";
                }
                else
                {
                    indexstr = Environment.NewLine + (i + 1) + ".";
                }
                DealPrintContent(qm, rtborg, dh, indexstr, f);
                // SubOwner "0" prints the question followed by spacing; any other value prints its
                // SubItems, numbered "1).", "2)." and so on.
                if (qm.SubOwner.Equals("0"))
                {
                    //开始打印内容
                    int selectTypeCode = QuesTypes.GetResult(qm.Subtype);
                    // Questions whose type maps to 5 or 6 get five blank lines after them, and all
                    // other types get one.
                    if (selectTypeCode == 5 || selectTypeCode == 6)
                    {
                        rtborg.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine +
                                      Environment.NewLine + Environment.NewLine;
                    }
                    else
                    {
                        rtborg.Text = Environment.NewLine;
                    }
                    // Each fragment is selected in full so that its SelectedRtf, with formatting,
                    // is inserted into rtbpc at its current selection.
                    rtborg.SelectAll();
                    rtbpc.SelectedRtf = rtborg.SelectedRtf;
                }
                else
                {
                    for (int j = 0; j < qm.SubItems.Count; j++)
                    {
                        QuestionModel sqm = (QuestionModel)qm.SubItems[j];
                        string subindexstr = string.Empty;
                        // Sub-question numbering restarts at 1 for each parent; for example, j = 1
                        // gives a newline followed by "2).".
                        if (j == 0)
                        {
                            subindexstr = (j + 1) + ").";
                        }
                        else
                        {
                            subindexstr = Environment.NewLine + (j + 1) + ").";
                        }
                        DealPrintContent(sqm, rtborg, dh, subindexstr, f);

                        //开始打印内容
                        int selectTypeCode = QuesTypes.GetResult(sqm.Subtype);
                        if (selectTypeCode == 5 || selectTypeCode == 6)
                        {
                            rtborg.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine +
                                          Environment.NewLine + Environment.NewLine;
                        }
                        else
                        {
                            rtborg.Text = Environment.NewLine;
                        }
                        rtborg.SelectAll();
                        rtbpc.SelectedRtf = rtborg.SelectedRtf;


                    }
                }

            }
            // Adds the answer section after all questions, with a centred bold separator, then
            // answers in the same order and numbering.
            if (showanswer)
            {
                rtborg.Text = Environment.NewLine + "-------------------------------答案-----------------------------" +
                              Environment.NewLine;
                rtborg.SelectAll();
                rtborg.SelectionAlignment = HorizontalAlignment.Center;
                rtborg.SelectionFont = f;
                rtbpc.SelectedRtf = rtborg.SelectedRtf;
                for (int j = 0; j < _InitItems.Count; j++)
                {
                    string indexstr = string.Empty;
                    QuestionModel qm = (QuestionModel)_InitItems[j];
                    if (j == 0)
                    {
                        indexstr = (j + 1) + ".";
                    }
                    else
                    {
                        indexstr = Environment.NewLine + (j + 1) + ".";
                    }
                    DealPrintResult(qm, rtborg, dh, indexstr, f);
                    if (!qm.SubOwner.Equals("0"))
                    {
                        for (int k = 0; k < qm.SubItems.Count; k++)
                        {
                            QuestionModel subqm = (QuestionModel)qm.SubItems[k];
                            string subindexstr = string.Empty;
                            // Sub-answers stay on the parent's line with no leading newline; for
                            // example, k = 0 gives " 1). ".
                            subindexstr = " " + (k + 1) + "). ";
                            DealPrintResult(subqm, rtborg, dh, subindexstr, f);
                        }
                    }
                }
            }
            // Creates the exam folder if it is missing, so that SaveFile does not fail on a
            // nonexistent directory.
            strexamdir = QuestionUtil.GetExamFilePath();
            if (!Directory.Exists(strexamdir))
            {
                Directory.CreateDirectory(strexamdir);
            }
            // The name has second resolution, so two builds in the same second give the same name,
            // and the existing file is deleted before it is saved again.
            rtfFileName = strexamdir + @"\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".rtf";
            if (File.Exists(rtfFileName))
            {
                File.Delete(rtfFileName);
            }
            rtbpc.SaveFile(rtfFileName);
            ((_Application)wordapp).Quit(ref saveChanges, ref o, ref o);
        }

        /// <summary>
        /// 处理打印题目
        /// </summary>
        private void DealPrintContent(QuestionModel em, RichTextBox rtborg, DrawingHelper dh, string indexstr, Font f)
        {
            // ShowType "1" renders the index plus the content into images 550 wide, so the
            // question number appears inside the first image instead of as text.
            if (em.ShowType.Equals("1"))
            {
                var imgs = dh.GetContentImgs(indexstr + em.Content, em.Id, _columnid
                , 550, System.Drawing.Imaging.ImageFormat.Jpeg) ;
                for (int k = 0; k < imgs.Count; k++)
                {
                    // Each image is pasted into rtborg through the system clipboard, then the
                    // clipboard is cleared, so anything the user had copied is lost.
                    Clipboard.SetImage(imgs[k]);
                    rtborg.Focus();
                    rtborg.Paste();
                    Clipboard.Clear();
                    rtborg.SelectAll();
                    rtbpc.SelectedRtf = rtborg.SelectedRtf;
                    // A newline follows every image, and each image is disposed once its RTF has
                    // been copied.
                    rtborg.Text = Environment.NewLine;
                    rtborg.SelectAll();
                    rtbpc.SelectedRtf = rtborg.SelectedRtf;
                    imgs[k].Dispose();
                }
            }
            else
            {
                // Non-image content first gets its number written as bold text in font f, then the
                // body is added according to ShowType.
                rtborg.Text = indexstr;
                rtborg.SelectAll();
                rtborg.SelectionFont = f;
                rtbpc.SelectedRtf = rtborg.SelectedRtf;
                // ShowType "2" stores RTF markup in Content, while "3" stores a path to a file
                // that Word converts to RTF; a missing file is only logged, and the question body
                // is left empty.
                if (em.ShowType.Equals("2"))
                {
                    rtborg.Rtf = em.Content;
                    rtborg.SelectAll();
                    rtbpc.SelectedRtf = rtborg.SelectedRtf;
                }
                else if (em.ShowType.Equals("3"))
                {
                    string contentpath = em.Content;
                    if (File.Exists(contentpath))
                    {
                        string contenttempfile = WebToRTF(contentpath);
                        rtborg.LoadFile(contenttempfile);
                        rtborg.SelectAll();
                        rtbpc.SelectedRtf = rtborg.Rtf;
                        LogUtil.WriteLog("RTF路径：" + contenttempfile);
                    }
                    else
                    {
                        LogUtil.WriteLog("没能找到文件：" + contentpath);
                    }
                }
            }
        }
        /// <summary>
        /// 处理答案
        /// </summary>
        /// <param name="em"></param>
        /// <param name="rtborg"></param>
        /// <param name="dh"></param>
        /// <param name="indexstr"></param>
        /// <param name="f"></param>
        private void DealPrintResult(QuestionModel em, RichTextBox rtborg, DrawingHelper dh, string indexstr, Font f)
        {
            if (em.ShowType.Equals("1"))
            {

                var imgs = dh.GetContentImgs(indexstr + em.Result, em.Id, _columnid
                , 550, System.Drawing.Imaging.ImageFormat.Jpeg);
                for (int k = 0; k < imgs.Count; k++)
                {
                    Clipboard.SetImage(imgs[k]);
                    rtborg.Focus();
                    rtborg.Paste();
                    Clipboard.Clear();
                    rtborg.SelectAll();
                    rtbpc.SelectedRtf = rtborg.SelectedRtf;
                    rtborg.Text = Environment.NewLine;
                    rtborg.SelectAll();
                    rtbpc.SelectedRtf = rtborg.SelectedRtf;
                    imgs[k].Dispose();
                }
            }
            else
            {
                rtborg.Text = indexstr;
                rtborg.SelectAll();
                rtborg.SelectionFont = f;
                rtbpc.SelectedRtf = rtborg.SelectedRtf;
                if (em.ShowType.Equals("2"))
                {
                    // For "2", results of types mapped to 1, 2 or 3 are plain text, and any other
                    // type holds RTF markup.
                    int selectTypeCode = QuesTypes.GetResult(em.Subtype);
                    switch (selectTypeCode)
                    {
                        case 1:
                        case 2:
                        case 3:
                            rtborg.Text = em.Result;
                            break;
                        default:
                            rtborg.Rtf = em.Result;
                            break;
                    }

                    rtborg.SelectAll();
                    rtbpc.SelectedRtf = rtborg.SelectedRtf;


                }
                else if (em.ShowType.Equals("3"))
                {
                    // The answer file sits beside the content file, with ".content." replaced by
                    // ".result."; for example, "q7.content.html" becomes "q7.result.html".
                    string resultpath = em.Content.Replace(".content.", ".result.");
                    if (File.Exists(resultpath))
                    {
                        string resulttempfile = WebToRTF(resultpath);
                        rtborg.LoadFile(resulttempfile);
                        rtborg.SelectAll();
                        rtbpc.SelectedRtf = rtborg.Rtf;
                        LogUtil.WriteLog("RTF路径：" + resulttempfile);
                    }
                    else
                    {
                        LogUtil.WriteLog("没能找到文件：" + resultpath);
                    }
                }

            }
        }

        /// <summary>
        /// Returns an empty string for a null, empty or missing path; otherwise it returns the
        /// whole file read as UTF-8.
        /// </summary>
        private string ReadFile(string filepath)
        {
            if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
            {
                return string.Empty;
            }
            string rtfcontent = string.Empty;
            using (StreamReader reader = new StreamReader(filepath, Encoding.UTF8))
            {
                rtfcontent = reader.ReadToEnd();
            }
            return rtfcontent;
        }

        /// <summary>
        /// 把HTML文件或HTM文件转为RTF格式的文件 2013-12-12
        /// </summary>
        /// <param name="fn">HTML文件的完整路径，生成的文件为该路径加上.rtf</param>
        /// <returns></returns>
        private string WebToRTF(string fn)
        {
            // The output is the input path with ".rtf" appended; for example, "a.html" becomes
            // "a.html.rtf", beside the source.
            object Filename = fn + ".rtf";
            object Source = fn;
            Object FileFormat = WdSaveFormat.wdFormatRTF;
            object Confirmation = true;
            object AddToRecentFiles = false;
            object Save = true;
            // Requires wordapp to be running, so this works only while it is called from
            // CreateTempFile's build.
            _Document currentdoc = wordapp.Documents.Open(ref Source, ref o, ref Confirmation,
                                                                   ref o, ref o, ref o,
                                                                   ref o, ref o, ref o,
                                                                   ref o, ref o, ref AddToRecentFiles,
                                                                   ref o, ref o, ref o, ref o);
            currentdoc.Activate();
            // Saves as RTF, then closes the document, so that Word holds no open file when
            // CreateTempFile quits it.
            currentdoc.SaveAs(ref Filename, ref FileFormat, ref o, ref o, ref o, ref o, ref o, ref o, ref Save, ref o, ref o, ref o, ref o, ref o, ref o, ref o);
            currentdoc.Close(ref o, ref o, ref o);
            return fn + ".rtf";
        }
        /// <summary>
        /// 打印Word
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCreateExam_Click(object sender, EventArgs e)
        {
            // Builds only when nothing is cached; unlike preview, printing leaves isPreview
            // unchanged, so printing again without a preview rebuilds the content.
            if (!isPreview)
            {
                bool showanswer = checkShowAnswer.Checked;
                CreateTempFile(showanswer);
            }
            // An InvalidPrinterException from the dialog or the print job is shown to the user
            // instead of being thrown further.
            try
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch (InvalidPrinterException ex)
            {
                MessageBoxForm.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblClose_Click(object sender, EventArgs e)
        {
            CloseMe();
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Runs before every print or preview pass, so each pass starts from the first
            // character of rtbpc.
            checkPrint = 0;
        }
        /// <summary>
        /// 预览输出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints from checkPrint to the end of rtbpc and stores the returned offset as the
            // next page's start; pages are requested while that offset is still below TextLength.
            checkPrint = rtbpc.Print(checkPrint, rtbpc.TextLength, e);
            if (checkPrint < rtbpc.TextLength)
            {
                e.HasMorePages = true; ;
            }
            else
            {
                e.HasMorePages = false;
            }

        }




    }
}
