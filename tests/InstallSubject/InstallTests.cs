/*
 * Drives the subject installer end to end inside a temporary folder of its own for each test. It
 * builds edition folders as a disc holds them and a program folder with an empty system database,
 * then runs the install dialog's start button while a timer answers its message boxes. Each test
 * then checks the copied files and the InstalledSubject rows. The edition list is checked in a
 * separate process started from that folder, because the list reads Application.StartupPath. xUnit
 * makes one instance per test, so each test gets its own root, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using InstallSubject;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests.InstallSubject
{
    public class InstallTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "install-" + Guid.NewGuid().ToString("N"));
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// An edition folder as a subject disc holds it: Config.ini, sd and ld.
        /// </summary>
        private string MakeEdition(string dir, string title, string edit)
        {
            string path = Path.Combine(root, dir);
            Directory.CreateDirectory(Path.Combine(path, "sd", "sub"));
            Directory.CreateDirectory(Path.Combine(path, "ld"));
            File.WriteAllText(Path.Combine(path, "Config.ini"), "[InstatlledSubject]\r\ntitle=" + title
                + "\r\nversion=1.0\r\nsubject=sx,数学\r\nbookedit=" + edit + "\r\npart=gz,高中\r\n");
            // The structure database sits in a subfolder and carries an @ suffix; the install test
            // expects it at sys/sx.mdb, so the installer drops both.
            File.WriteAllText(Path.Combine(path, "sd", "sub", "sx@v2.mdb"), "structure");
            File.WriteAllText(Path.Combine(path, "ld", "l1.txt"), "lesson");
            return path;
        }

        /// <summary>
        /// A program folder with an empty system database, as the build makes it.
        /// </summary>
        private string MakeProgramFolder()
        {
            string dst = Path.Combine(root, "prog");
            Directory.CreateDirectory(Path.Combine(dst, "sys"));
            File.Copy(Path.Combine(bin, "..", "sys", "sys.mdb"), Path.Combine(dst, "sys", "sys.mdb"));
            return dst;
        }

        /// <summary>
        /// Runs the install dialog's start button; each message box shown is answered by answer
        /// and its caption recorded.
        /// </summary>
        private List<string> Install(string src, string dst, DialogResult answer)
        {
            List<string> captions = new List<string>();
            // A WinForms timer keeps ticking inside the modal loop of each message box that
            // lbstart_Click opens, so it can answer a box while the click handler is still
            // blocked; each tick answers at most one box.
            Timer responder = new Timer { Interval = 50 };
            responder.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && !(f is FormInstallSbj))
                    {
                        captions.Add(f.Text);
                        // Setting DialogResult on a modal form closes it and hands that value back
                        // to the code that showed it.
                        f.DialogResult = answer;
                        return;
                    }
                }
            };
            using (FormInstallSbj form = new FormInstallSbj())
            {
                form.Installfilespath = src;
                form.Show();
                form.txtDstPath.Text = dst;
                responder.Start();
                // Called through reflection because the handler is not public; it returns only
                // once every box it showed has been answered.
                typeof(FormInstallSbj).GetMethod("lbstart_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
                responder.Stop();
            }
            return captions;
        }

        private List<string> InstalledEditions(string dst)
        {
            List<string> list = new List<string>();
            SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(dst, "sys", "sys.mdb"));
            conn.Open();
            SqliteDataReader rd = new SqliteCommand("select BookEditCode from InstalledSubject order by BookEditCode", conn).ExecuteReader();
            while (rd.Read())
            {
                list.Add(rd.GetString(0));
            }
            conn.Close();
            return list;
        }

        [Fact]
        public void EditionListShowsEditionsWithATitle()
        {
            MakeEdition("sxrj", "高中数学（人教版）", "rj,人教版");
            MakeEdition("sxbs", "高中数学（北师大版）", "bs,北师大版");
            MakeEdition("notitle", "", "hs,湘教版");
            // An edition with no bookedit value is listed too (with the notice below the list).
            MakeEdition("sxjs", "高中数学（简介）", "");
            // The helper and the installer's assemblies are copied next to the edition folders,
            // since the list reads its folders from Application.StartupPath.
            foreach (string f in Directory.GetFiles(bin))
            {
                File.Copy(f, Path.Combine(root, Path.GetFileName(f)));
            }

            ProcessStartInfo psi = new ProcessStartInfo("mono", "EditionList.exe");
            psi.WorkingDirectory = root;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process p = Process.Start(psi);
            string[] rows = p.StandardOutput.ReadToEnd().Trim().Split('\n');
            p.WaitForExit();

            // Sorting keeps the check independent of the order the folders are listed in; the
            // edition with an empty title is the one left out.
            Array.Sort(rows);
            Assert.Equal(new[] { "高中数学（人教版）", "高中数学（北师大版）", "高中数学（简介）" }, rows);
        }

        [Fact]
        public void InstallCopiesFilesAndRecordsTheEdition()
        {
            string dst = MakeProgramFolder();
            List<string> captions = Install(MakeEdition("sxrj", "高中数学（人教版）", "rj,人教版"), dst, DialogResult.OK);

            // A successful install shows exactly one box, and its caption is empty.
            Assert.Equal(new[] { "" }, captions);
            Assert.Equal("structure", File.ReadAllText(Path.Combine(dst, "sys", "sx.mdb")));
            // Lessons go to a folder named with the subject code and the edition code, here sx
            // plus rj.
            Assert.Equal("lesson", File.ReadAllText(Path.Combine(dst, "sys", "sxrj", "l1.txt")));
            Assert.Equal(new[] { "rj" }, InstalledEditions(dst));
        }

        [Fact]
        public void ReinstallAsksFirstAndAThirdEditionIsRefused()
        {
            string dst = MakeProgramFolder();
            string rj = MakeEdition("sxrj", "高中数学（人教版）", "rj,人教版");
            Install(rj, dst, DialogResult.OK);
            Install(MakeEdition("sxbs", "高中数学（北师大版）", "bs,北师大版"), dst, DialogResult.OK);

            // Reinstalling rj asks first, and answering No leaves its record in place; with two
            // editions installed, a third is refused in a box captioned 学科盘安装.
            Assert.Equal(new[] { "是否重新安装" }, Install(rj, dst, DialogResult.No));
            Assert.Equal(new[] { "学科盘安装" }, Install(MakeEdition("sxhs", "高中数学（湘教版）", "hs,湘教版"), dst, DialogResult.OK));
            Assert.Equal(new[] { "bs", "rj" }, InstalledEditions(dst));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }
    }
}
