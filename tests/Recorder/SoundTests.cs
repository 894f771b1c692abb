using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using BaseView;
using Recorder;
using Xunit;

namespace Tests.Recorder
{
    public class SoundTests
    {
        /// <summary>
        /// Raises a control's Click as the user's click does.
        /// </summary>
        internal static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Lets the message loop run for a while (timers, posted events).
        /// </summary>
        internal static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs action, answering each message box it shows with the named button (the default
        /// one when null); returns the texts shown.
        /// </summary>
        internal static List<string> Answering(string button, Action action)
        {
            List<string> texts = new List<string>();
            Timer t = new Timer { Interval = 30 };
            t.Tick += (s, e) =>
            {
                MessageBoxForm box = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    texts.Add(Field<Label>(box, "lbltext").Text);
                    (button == null ? (Button)box.AcceptButton : box.Controls.OfType<Button>().First(b => b.Text == button)).PerformClick();
                }
            };
            t.Start();
            try
            {
                action();
            }
            finally
            {
                t.Dispose();
            }
            return texts;
        }

        [Fact]
        public void HighlightFollowsTheLastSentenceStarted()
        {
            ShowMarkText mark = new ShowMarkText();
            mark.LoadText("1-1500§床前明月光，☆2.5-2500§疑是地上霜。☆5-1000§举头望明月，");
            List<int> chosen = new List<int>();
            // The WebBrowser has no document here, so each highlight ends in an error message.
            Answering(null, () =>
            {
                foreach (double t in new[] { 0, 0.5, 1, 2.5, 3, 6 })
                {
                    mark.CurrenTime = t;
                    chosen.Add(Field<int>(mark, "mSentNo"));
                }
            });
            Assert.Equal(new[] { 0, 0, 0, 1, 1, 2 }, chosen);

            // Plain text loaded after it has no sentences to follow: no highlight, no error message.
            mark.LoadText("静夜思\r\n李白\r\n床前明月光，疑是地上霜。");
            Assert.Null(mark.startTime);
            Assert.Empty(Answering(null, () => mark.CurrenTime = 3));
        }

        /// <summary>
        /// A WAV header whose data lasts dataBytes / bytesPerSecond seconds, followed by the data.
        /// </summary>
        private static string Wav(int bytesPerSecond, int dataBytes)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write("RIFF".ToCharArray());
                w.Write(dataBytes + 36);
                w.Write("WAVEfmt ".ToCharArray());
                w.Write(16);
                w.Write(new short[] { 1, 1 }.SelectMany(BitConverter.GetBytes).ToArray());
                w.Write(bytesPerSecond);
                w.Write(bytesPerSecond);
                w.Write(new short[] { 1, 8 }.SelectMany(BitConverter.GetBytes).ToArray());
                w.Write("data".ToCharArray());
                w.Write(dataBytes);
                w.Write(new byte[dataBytes]);
            }
            return file;
        }

        [Fact]
        public void StopReleasesTheFile()
        {
            Sounds.Media media = new Sounds.Media();
            media.FileName = Wav(8000, 16000);
            media.Play();
            Assert.Equal("playing", media.Statu);
            media.Stop();
            // Sharing violation while the player still holds the file.
            new FileStream(media.FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            File.Delete(media.FileName);
        }

        [Fact]
        public void TimeShowsWholeSecondsAndMinutes()
        {
            Sounds.Media media = new Sounds.Media();
            media.FileName = Wav(10, 596);
            media.Play();
            Assert.Equal("01:00", media.DuritionTime);
            media.Stop();
            File.Delete(media.FileName);
        }

        [Fact]
        public void RecordButtonWritesA16kMonoWavWithItsSizes()
        {
            // The recorder takes Windows paths (the folder is the part before the last backslash).
            string dir = Path.Combine(Path.GetTempPath(), "rec-" + Guid.NewGuid().ToString("N"));
            Sounds.Recorder recorder = new Sounds.Recorder();
            recorder.FileName = dir + "\\take.wav";
            Click(Field<Label>(recorder, "lblStart"));
            Assert.Equal("recing", recorder.Statu);
            Pump(1100);
            recorder.Stop();

            byte[] wav = File.ReadAllBytes(Path.Combine(dir, "take.wav"));
            int data = BitConverter.ToInt32(wav, 40);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
            Assert.Equal(data + 36, BitConverter.ToInt32(wav, 4));
            Assert.Equal(wav.Length - 44, data);
            Assert.True(data > 0 && data % 2 == 0);
            Assert.Equal(16000, BitConverter.ToInt32(wav, 24));
            Assert.Equal(1, BitConverter.ToInt16(wav, 22));
            Assert.Equal(16, BitConverter.ToInt16(wav, 34));

            // Closing the control while a take records completes that take as well.
            Click(Field<Label>(recorder, "lblStart"));
            Pump(600);
            recorder.Dispose();
            wav = File.ReadAllBytes(Path.Combine(dir, "take.wav"));
            Assert.True(wav.Length > 44);
            Assert.Equal(wav.Length - 44, BitConverter.ToInt32(wav, 40));
            Directory.Delete(dir, true);
        }
    }
}
