/*
 * Shows a text in an embedded browser page and highlights its sentences in step with audio
 * playback. LoadText turns the input into HTML: text split by '☆' becomes timed sentences, each a
 * clickable span, while undivided text is shown as a title, a writer line and a body with sync
 * turned off. The highlight moves either through the CurrenTime setter, which looks up a playback
 * time, or through the timer, which steps one sentence per tick using the stored lengths. Start,
 * Pause and Stop drive that timer, and the statu field tells Start whether to restart at sentence
 * 0 or resume. Clicks in the page call back into ClickSentPlay, which plays that sentence's slice
 * of the file named by filename.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BaseView;

namespace Recorder
{
    [ComVisible(true)]
    public partial class ShowMarkText : UserControl
    {
        /// <summary>
        /// Start of each sentence in seconds, parallel by index to iLengthArray and sContentArray;
        /// null while the loaded text has no marks.
        /// </summary>
        private double[] dMarkArray = null;
        /// <summary>
        /// Length of each sentence, used directly as the timer interval in milliseconds and passed
        /// to Media.Play as the play length.
        /// </summary>
        private int[] iLengthArray = null;
        private string[] sContentArray = null;
        /// <summary>
        /// Replaced by a new instance on every sentence click, so the running clip is stopped and
        /// disposed before the next one starts.
        /// </summary>
        private Sounds.Media media = new Sounds.Media();
        /// <summary>
        /// 正在播放还是暂停
        /// </summary>
        private string statu = "waiting";

        public ShowMarkText()
        {
            InitializeComponent();
            // Exposes this control to page script as window.external; the play() function in the
            // generated page reaches ClickSentPlay this way, which is why the class is
            // COM-visible.
            this.webContentText.ObjectForScripting = this;
        }

        /// <summary>
        /// Returns the mark array itself, not a copy, and null when no marked text is loaded.
        /// </summary>
        public double[] startTime
        {
            get
            {
                return dMarkArray;
            }
        }

        public int[] timeLength
        {
            get
            {
                return iLengthArray;
            }
        }
        double mCurrenTime = 0;
        /// <summary>
        /// Picks the last sentence whose start is not after the time. With marks {0, 2.5, 5}, a
        /// time of 3 highlights sentence 1 and a time of 2.5 too; before the first mark sentence 0
        /// stays highlighted.
        /// </summary>
        public double CurrenTime
        {
            set
            {
                mCurrenTime = value;
                // Without marks there is nothing to highlight, but the time is still stored.
                if (dMarkArray == null)
                {
                    return;
                }
                mSentNo = 0;
                for (int i = dMarkArray.Length - 1; i > 0; i--)
                {
                    if (mCurrenTime >= dMarkArray[i])
                    {
                        mSentNo = i;
                        break;
                    }
                }
                ShowSent(mSentNo);
            }
        }

        /// <summary>
        /// 是否可同步
        /// </summary>
        private bool IsSynchro = false;
        public string filename;
        private int mSentNo;

        /// <summary>
        /// Entries of marked text have the form "start-length§content" and are separated by '☆'.
        /// For example, "0-2500§Hi☆2.5-2500§Bye" gives marks {0, 2.5}, lengths {2500, 2500} and the
        /// spans P0 and P1. The page is always replaced, even on failure, because DocumentText is
        /// set in finally.
        /// </summary>
        public void LoadText(string sMark)
        {
            if (sMark == null || sMark == "")
            {
                MessageBoxForm.Show("内容为空!", DBLib.SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string format = "left";

            // The page is built as one string, and the body handlers turn off the context menu,
            // dragging, selecting and copying.
            string sText = "<head>";
            //网站要求将网页限制为本地格式。
            sText += "<SCRIPT language=javascript> if (top.location != self.location){top.location=self.location; } </SCRIPT>"
            + "<noscript><iframe src=*></iframe></noscript>"
            + "<style type='text/css'> span{font-size:18px;line-height: 140%; cursor:hand; margin-top:0px;margin-bottom:0px'}</style></head>"
            + "<body oncontextmenu='return false' ondragstart='return false' onselectstart ='return false' onselect='document.selection.empty()' oncopy='document.selection.empty()' onbeforecopy='return false' onmouseup='document.selection.empty()'>"
            + "<div id='txt'><table align=center><tr><td align=center>";

            try
            {

                string[] sTmp = sMark.Trim().Split(new char[] { '☆' });
                // No '☆' means plain text. The first line becomes the title and the second the
                // writer line, each only when a line break follows at a position above 0. For
                // "T\r\nW\r\nbody" the title is "T", the writer line is "W" and the content is
                // "body", with any remaining line breaks turned into <br>.
                if (sTmp.Length == 1)
                {
                    string title = "";
                    string writterTitle = "";
                    string content = sTmp[0];
                    int beginIndex = sTmp[0].IndexOf("\r\n");
                    if (beginIndex > 0)
                    {
                        title = sTmp[0].Substring(0, beginIndex);
                        content = sTmp[0].Substring(beginIndex + 2);
                        beginIndex = content.IndexOf("\r\n");
                        if (beginIndex > 0)
                        {
                            writterTitle = content.Substring(0, beginIndex);
                            content = content.Substring(beginIndex + 2);
                        }
                    }

                    sText = sText + "<span>"+ title + "<br>" + writterTitle + "<span></td></tr><tr  align='" + format + "'><td>";
                       
                    sText = sText + "<span>" + content.Replace("\r\n", "<br>") + "</span>";
                    // Clearing sync and the arrays makes Start, Pause and Stop return at once, and
                    // makes CurrenTime do nothing for this text.
                    IsSynchro = false;
                    this.tmSynchro.Stop();
                    statu = "waiting";
                    dMarkArray = null;
                    iLengthArray = null;
                    sContentArray = null;
                }
                else
                {
                    int counte = 0;
                    // The arrays are sized by entry count. An entry without a '-' or a '§', or
                    // with a number that does not parse, throws and lands in the catch below.
                    dMarkArray = new double[sTmp.Length];
                    iLengthArray = new int[sTmp.Length];
                    sContentArray = new string[sTmp.Length];
                    foreach (string sTmpStr in sTmp)
                    {
                        if (sTmpStr == null)
                        {
                            continue;
                        }
                        string[] stime = sTmpStr.Split(new char[] { '§' })[0].Split(new char[] { '-' });
                        dMarkArray[counte] = double.Parse(stime[0]);
                        iLengthArray[counte] = int.Parse(stime[1]);
                        sContentArray[counte] = sTmpStr.Split(new char[] { '§' })[1];

                        counte++;
                    }
                    counte = 0;
                    foreach (string sHtmlContent in sContentArray)
                    {
                        // The first sentence fills the centered top cell as a heading; every later
                        // sentence flows inline in the second row, separated by newlines.
                        if (counte == 0)
                        {
                            sText += "<span id='P" + counte + "' onclick='play(" + counte + ")' >" + sHtmlContent + "</span></td></tr>\n<tr  align='" + format + "'><td>";
                        }
                        else
                        {
                            sText += "<span id='P" + counte + "' onclick='play(" + counte + ")' >" + sHtmlContent + "</span>\n";
                        }
                        counte++;
                    }
                    //若传入的是标注，则可进行同步；否则，为长文本只能播放
                    IsSynchro = true;
                }
                // play(rowno) hands the clicked index to ClickSentPlay through window.external.
                // scrollwindow scrolls to a fraction of the content height less 475 pixels: with a
                // scrollHeight of 1475 and a height of 0.5, it scrolls to 1000 × 0.5 + 1 = 501.
                sText += "</td></tr></table></div></body>\n"
                    + "<SCRIPT language=JavaScript> var currentpos;\n"
                    + "function scrollwindow(height)\n"
                    + "{ currentpos=h*height; currentpos+=1; window.scroll(0,currentpos); }\n"
                    + "function play(rowno){window.external.ClickSentPlay(rowno);}\n"
                    + "var h=document.getElementById('txt').scrollHeight-475;\n"
                    + "</script>";
            }
            catch (Exception Ex)
            {
                // Any parse failure leaves sync off and shows an error message in place of the
                // page.
                LogLib.LogUtil.WriteLog(Ex.Source + Environment.NewLine + Ex.Message);
                IsSynchro = false;
                sText = "读取内容出错!";
            }
            finally
            {
                this.webContentText.DocumentText = sText;
            }
        }
        /// <summary>
        /// Webbrowse中点击某句播放
        /// </summary>
        /// <param name="sentno"></param>
        public void ClickSentPlay(int sentno)
        {
            // Called from page script. The sentence index must lie within the mark arrays and
            // filename must be set, since playback takes the slice that starts at
            // dMarkArray[sentno] and runs for iLengthArray[sentno].
            this.media.Stop();   //先停止正在播放的
            this.media.Dispose();
            this.media = null;
            this.media = new Sounds.Media();
            this.mSentNo = sentno;
            ShowSent(sentno);
            this.media.FileName = filename;
            this.media.Play(dMarkArray[sentno], iLengthArray[sentno]);
        }

        /// <summary>
        /// Returns every sentence span to the plain style; any failure, such as having no loaded
        /// sentences, is swallowed.
        /// </summary>
        public void Reset()
        {
            try
            {
                for (int i = 0; i < sContentArray.Length; i++)
                {
                    this.webContentText.Document.GetElementById("p" + i).Style = "font-size:18px;color:blank;cursor:hand";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs only for marked text. After LoadText or Stop (statu "waiting") it restarts at
        /// sentence 0, with that sentence's length as the first interval. After Pause it keeps the
        /// current sentence and the interval that Pause computed, so the highlight resumes where it
        /// stopped.
        /// </summary>
        public void Start() 
        {
            if (!IsSynchro)
            {
                return;
            }
            //刚加载或已经停止,设定从0开始
            if (statu == "waiting")
            {
                mSentNo = 0;
                tmSynchro.Interval = iLengthArray[mSentNo];
            }
            this.tmSynchro.Start();
            ShowSent(mSentNo);
        }

        /// <summary>
        /// 暂停显示
        /// </summary>
        public void Pause(double curr, double durition)
        {
            if (!IsSynchro)
            {
                return;
            }
            // curr and durition are playback times in seconds, and the interval is set to the time
            // left until the next sentence starts. With marks {0, 2.5, 5}, sentence 1 and curr
            // 3.2, the interval becomes (5 − 3.2) × 1000 = 1800 ms.
            this.tmSynchro.Stop();
            statu = "pausing";
            if (mSentNo < sContentArray.Length - 1)
            {
                try
                {
                    tmSynchro.Interval = (int)(Math.Round(dMarkArray[mSentNo + 1] - curr, 4) * 1000);
                }
                catch (Exception Ex)
                {
                    // A zero or negative Interval throws, as happens when curr has already passed
                    // the next mark. The sentence then moves ahead by one, and the interval runs
                    // to the mark after it, or to the duration for the last sentence, never below
                    // 1 ms. For example, sentence 0 at curr 2.6 gives −100 ms, so sentence 1 is
                    // used with (5 − 2.6) × 1000 = 2400 ms.
                    mSentNo++;
                    tmSynchro.Interval = Math.Max(1, (int)(Math.Round((mSentNo < sContentArray.Length - 1 ? dMarkArray[mSentNo + 1] : durition) - curr, 4) * 1000));
                    MessageBoxForm.Show(Ex.ToString(), DBLib.SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // On the last sentence, the rest of the duration becomes the interval.
                tmSynchro.Interval = (int)(Math.Round(durition - curr, 4) * 1000);
            }
        }

        /// <summary>
        /// Stops the timer, sets statu so the next Start begins at sentence 0, and returns every
        /// span to the plain style.
        /// </summary>
        public void Stop()
        {
            if (!IsSynchro)
            {
                return;
            }
            this.tmSynchro.Stop();
            statu = "waiting";
            if (sContentArray == null || sContentArray.Length == 0 || webContentText == null)
            {
                return;
            }
            try
            {
                for (int i = 0; i < sContentArray.Length; i++)
                {
                    this.webContentText.Document.GetElementById("p" + i).Style = "font-size:18px;color:black;cursor:hand";
                }
            }
            catch (Exception Ex)
            {
                MessageBoxForm.Show(Ex.ToString(), DBLib.SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Paints every span black and then the chosen one red, so only one stays highlighted.
        /// Errors such as a missing span or no loaded sentences are shown in a message box.
        /// </summary>
        public void ShowSent(int sent)
        {
            try
            {
                for (int i = 0; i < sContentArray.Length; i++)
                {
                    this.webContentText.Document.GetElementById("p" + i).Style = "font-size:18px;color:black;cursor:hand";
                }
                this.webContentText.Document.GetElementById("p" + sent).Style = "font-size:18px;color:red;cursor:hand";
            }
            catch (Exception Ex)
            {
                MessageBoxForm.Show(Ex.Message, DBLib.SbjUtil.Message_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each tick advances one sentence and sets the next interval to that sentence's length, so
        /// the highlight follows the stored lengths. On the last sentence the timer stops and the
        /// highlight stays where it is.
        /// </summary>
        private void tmSynchro_Tick(object sender, EventArgs e)
        {
            if (this.mSentNo == iLengthArray.Length - 1)
            {
                this.tmSynchro.Stop();
                return;
            }
            this.mSentNo++;
            this.tmSynchro.Interval = iLengthArray[mSentNo];
            this.tmSynchro.Start();
            ShowSent(mSentNo);
        }
    }
}
