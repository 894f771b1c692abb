using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using InstallSubject;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests.DBLib
{
    /// <summary>
    /// The program folder of the tests (bin/tests) with a fresh system database and the small
    /// test package (语文人教版, key ywrj) installed as the installer does it. Test classes that read
    /// data through DBLib join the "DataLayer" collection, so they share this one install.
    /// </summary>
    public class TestPackage
    {
        public static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;

        public TestPackage()
        {
            string src = Path.Combine(Root, "DBLib");
            string sys = Path.Combine(Root, "sys");
            if (Directory.Exists(sys))
            {
                Directory.Delete(sys, true);
            }
            Directory.CreateDirectory(sys);
            MakeDatabase(Path.Combine(sys, "sys.mdb"), Path.Combine(src, "sys.sql"));

            // The package as a subject disc holds it: Config.ini, sd with the edition database
            // (named with an @ suffix, which the installer drops), ld with one archive per lesson.
            string pkg = Path.Combine(Path.GetTempPath(), "pkg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(pkg, "sd"));
            Directory.CreateDirectory(Path.Combine(pkg, "ld"));
            File.Copy(Path.Combine(src, "pkg", "Config.ini"), Path.Combine(pkg, "Config.ini"));
            MakeDatabase(Path.Combine(pkg, "sd", "ywrj@1.mdb"), Path.Combine(src, "subject.sql"), Path.Combine(src, "pkg", "ywrj.sql"));
            // The read-along audio (silence) is made here rather than kept as a binary file.
            WriteSilence(Path.Combine(src, "pkg", "ld", "yw01rj0101", "r002", "r002.wav"), 9);
            WriteSilence(Path.Combine(src, "pkg", "ld", "yw01rj0103", "r101", "r101.wav"), 10);
            // The two videos of the lesson list's video lesson: WAV silence, whose length the
            // Windows Media Player stand-in reads from the header.
            foreach (string video in new[] { "r401/01@导入.mp4", "r402/02@例题.mp4" })
            {
                string file = Path.Combine(src, "pkg", "ld", "yw01rj0401", video);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                WriteSilence(file, 5);
            }
            // The pictures and the reading of the sentence fill-in column.
            WritePicture(Path.Combine(src, "pkg", "ld", "yw01rj0302", "r310", "p1.png"), Color.SteelBlue);
            WritePicture(Path.Combine(src, "pkg", "ld", "yw01rj0302", "r310", "p2.png"), Color.Goldenrod);
            WriteSilence(Path.Combine(src, "pkg", "ld", "yw01rj0302", "r310", "s1.wav"), 2);
            // The map of lesson type "8", and the packages of the lessons whose content is all in the
            // database: they are installed when their package is there.
            WritePicture(Path.Combine(src, "pkg", "ld", "yw01rj0504", "r504", "map.png"), Color.SeaGreen);
            foreach (string lesson in new[] { "yw01rj0301", "yw01rj0203" })
            {
                Directory.CreateDirectory(Path.Combine(src, "pkg", "ld", lesson));
            }
            foreach (string lesson in Directory.GetDirectories(Path.Combine(src, "pkg", "ld")))
            {
                new FastZip().CreateZip(Path.Combine(pkg, "ld", Path.GetFileName(lesson) + ".data"), lesson, true, null);
            }

            // The install steps of FormInstallSbj.lbstart_Click, without its message boxes.
            using (FormInstallSbj form = new FormInstallSbj())
            {
                Call(form, "InitUI", pkg);
                Call(form, "DealStructure", Path.Combine(pkg, "sd"), sys);
                Call(form, "DealLesson", Path.Combine(pkg, "ld"), Path.Combine(sys, "ywrj"));
                Call(form, "SaveInstallInfo", Root);
            }
            Directory.Delete(pkg, true);
            // The comprehensive package of the subject (key yw, the four blocks), registered only by
            // the tests that show the blocks.
            MakeDatabase(Path.Combine(sys, "yw.mdb"), Path.Combine(src, "subject.sql"), Path.Combine(src, "pkg", "yw.sql"));
        }

        internal static void MakeDatabase(string file, params string[] sqlFiles)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                foreach (string sql in sqlFiles)
                {
                    new SqliteCommand(File.ReadAllText(sql), conn).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// A PCM WAV file of silence, 8000 Hz 8-bit mono.
        /// </summary>
        public static void WriteSilence(string file, int seconds)
        {
            int size = 8000 * seconds;
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write(new[] { 'R', 'I', 'F', 'F' });
                w.Write(size + 36);
                w.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(8000);
                w.Write(8000);
                w.Write((short)1);
                w.Write((short)8);
                w.Write(new[] { 'd', 'a', 't', 'a' });
                w.Write(size);
                for (int i = 0; i < size; i++)
                {
                    w.Write((byte)0x80);
                }
            }
        }

        /// <summary>
        /// A PNG picture of one colour, 320x240.
        /// </summary>
        private static void WritePicture(string file, Color color)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Bitmap bmp = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                bmp.Save(file, ImageFormat.Png);
            }
        }

        private static void Call(FormInstallSbj form, string method, params object[] args)
        {
            typeof(FormInstallSbj).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }
    }

    [CollectionDefinition("DataLayer")]
    public class DataLayerCollection : ICollectionFixture<TestPackage>
    {
    }
}
