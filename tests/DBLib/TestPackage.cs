using System;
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
        }

        private static void MakeDatabase(string file, params string[] sqlFiles)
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
