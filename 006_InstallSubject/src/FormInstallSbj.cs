/*
 * Runs an install wizard that copies a subject package from a source folder into an existing
 * installation and records it in a password-protected Access database under the target's sys
 * folder. On load or after a source folder is picked, InitUI checks the package layout, reads its
 * Config.ini into the shared model field and shows the start button. The start click then runs
 * five visible steps in order on the UI thread: CheckInstallInfo, DealStructure for the sd folder,
 * DealLesson for the ld folder, SaveInstallInfo and a finish mark. Application.DoEvents calls
 * between steps and inside copy loops keep labels and progress bars repainting while work blocks
 * the UI thread.
 */
using InstallSubject.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace InstallSubject
{
    public partial class FormInstallSbj : Form
    {
        /// <summary>
        /// Database file name; every database method looks for it at &lt;target&gt;\sys\sys.mdb.
        /// </summary>
        string sysdbname = "sys.mdb";
        string pwd = "<db-password>";
        /// <summary>
        /// Key passed to RegisterIO.ReadInstallPath when the form loads, to find a default target
        /// folder.
        /// </summary>
        string sxtczproductcode = "TKGZ2018";
        /// <summary>
        /// Step-label colours: yellow marks the running step, white a finished step, light gray a
        /// step not yet reached or abandoned.
        /// </summary>
        Color doingcolor = Color.Yellow;
        Color donecolor = Color.White;
        Color disablecolor = Color.LightGray;
        /// <summary>
        /// Format string for lbltitle; {0} receives section name + subject name + edition name.
        /// </summary>
        string titlestr = "即将进行安装的是：{0}";

        private string installfilespath;
        public string Installfilespath
        {
            get { return installfilespath; }
            set { installfilespath = value; }
        }

        /// <summary>
        /// Holds the package description read from Config.ini by InitUI; the install steps read it,
        /// so it must be set before lbstart_Click runs.
        /// </summary>
        private SbjInstallModel model;
        private int subjectNum = 0;

        public FormInstallSbj()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Matching ignores case because the code is lowered first; an unknown code leaves the
        /// current image in place, and both "res" and "lb" show the res image.
        /// </summary>
        private void SetMainBG(string sbjcode)
        {
            switch (sbjcode.ToLower())
            {
                case "yw":
                    lbsbjpic.Image = Properties.Resources.yw;
                    break;
                case "sx":
                    lbsbjpic.Image = Properties.Resources.sx;
                    break;
                case "yy":
                    lbsbjpic.Image = Properties.Resources.yy;
                    break;
                case "wl":
                    lbsbjpic.Image = Properties.Resources.wl;
                    break;
                case "hx":
                    lbsbjpic.Image = Properties.Resources.hx;
                    break;
                case "dl":
                    lbsbjpic.Image = Properties.Resources.dl;
                    break;
                case "ls":
                    lbsbjpic.Image = Properties.Resources.ls;
                    break;
                case "sw":
                    lbsbjpic.Image = Properties.Resources.sw;
                    break;
                case "kx":
                    lbsbjpic.Image = Properties.Resources.kx;
                    break;
                case "zz":
                    lbsbjpic.Image = Properties.Resources.zz;
                    break;
                case "res":
                    lbsbjpic.Image = Properties.Resources.res;
                    break;
                case "lb":
                    lbsbjpic.Image = Properties.Resources.res;
                    break;
            }
        }

        /// <summary>
        /// Installs in a fixed order where each step's label goes yellow with a busy icon, then
        /// white with a finish icon; only a failed check stops early and returns the first label to
        /// gray.
        /// </summary>
        private void lbstart_Click(object sender, EventArgs e)
        {
            // If a process with this name is running the user is warned and may cancel; choosing
            // OK continues without checking again.
            if (System.Diagnostics.Process.GetProcessesByName("PeldaRix").Length != 0)
            {
                if (System.Windows.Forms.MessageBox.Show("发现“电脑家教1对1高中版”软件正在运行，安装学科盘过程中同时运行该软件可能会使软件损坏。\n请退出软件后点击“确定”按钮继续安装学科盘。", "安装学科盘", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }

            string srcPath = txtSrcPath.Text.Trim();
            string objPath = txtDstPath.Text.Trim();

            lbprecheck.ForeColor = doingcolor;
            lbprecheck.Image = Properties.Resources.doingpic;
            // Repaint now, since the checks below run on the UI thread and would otherwise leave
            // the old label look on screen.
            Application.DoEvents();
            if (!CheckInstallInfo(srcPath))
            {
                lbprecheck.ForeColor = disablecolor;
                lbprecheck.Image = null;
                btnClose.Enabled = true;
                return;
            }
            // Source browsing and the start and close buttons stay disabled for the copy; only the
            // close button is turned back on at the end.
            setEnable(false);
            lbprecheck.ForeColor = donecolor;
            lbprecheck.Image = Properties.Resources.finishpic;
            lblcopystructure.ForeColor = doingcolor;
            lblcopystructure.Image = Properties.Resources.doingpic;
            Application.DoEvents();

            DealStructure(Path.Combine(srcPath, "sd"), Path.Combine(objPath, "sys"));
            lblcopystructure.ForeColor = donecolor;
            lblcopystructure.Image = Properties.Resources.finishpic;
            lblessondata.ForeColor = doingcolor;
            lblessondata.Image = Properties.Resources.doingpic;
            Application.DoEvents();

            // Lessons go into a per-subject folder named from subject code plus edition code, for
            // example "sx" and "01" give <target>\sys\sx01.
            DealLesson(Path.Combine(srcPath, "ld"), Path.Combine(objPath, "sys", model.SbjCode + model.EditCode));
            lblessondata.ForeColor = donecolor;
            lblessondata.Image = Properties.Resources.finishpic;
            lblsaveinstalled.ForeColor = doingcolor;
            lblsaveinstalled.Image = Properties.Resources.doingpic;
            Application.DoEvents();

            SaveInstallInfo(objPath);
            lblsaveinstalled.ForeColor = donecolor;
            lblsaveinstalled.Image = Properties.Resources.finishpic;
            lblfinish.ForeColor = donecolor;
            lblfinish.Image = Properties.Resources.finishpic;
            Application.DoEvents();
            btnClose.Enabled = true;
            MessageBox.Show("安装完成！");
        }

        /// <summary>
        /// Lesson data is copied with the same flattening rules as the structure data.
        /// </summary>
        private void DealLesson(string src, string dst)
        {
            DealStructure(src, dst);
        }

        /// <summary>
        /// Copies every file under src, at any depth, straight into dst without keeping subfolders,
        /// so files with the same final name overwrite each other. A missing src does nothing; a
        /// missing dst is created. progressBar1 counts files copied.
        /// </summary>
        private void DealStructure(string src, string dst)
        {
            if (!Directory.Exists(src))
            {
                return;
            }
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }
            string[] allfile = Directory.GetFiles(src, "*.*", SearchOption.AllDirectories);
            progressBar1.Maximum = allfile.Length;
            progressBar1.Visible = true;
            for (int i = 0; i < allfile.Length; i++)
            {
                progressBar1.Value = i + 1;
                Application.DoEvents();
                FileInfo fileinfo = new FileInfo(allfile[i]);
                string file = fileinfo.Name;
                if (file.IndexOf('@') != -1)
                {
                    file = file.Split('@')[0] + fileinfo.Extension;
                }
                SxtCopyFile(allfile[i], Path.Combine(dst, file));
            }
        }

        /// <summary>
        /// Toggles the controls the user could use to start or change an install; false also makes
        /// the source path box read-only.
        /// </summary>
        private void setEnable(bool b)
        {
            lbstart.Enabled = b;
            btnClose.Enabled = b;
            btnSrcPath.Enabled = b;
            txtSrcPath.ReadOnly = !b;
        }

        /// <summary>
        /// Directory的复制
        /// </summary>
        /// <param name="sourcePath">复制的目录</param>
        /// <param name="objPath">目的目录</param>
        public void CopyFile(string sourcePath, string objPath)
        {
            // Recursive copy that, unlike DealStructure, rebuilds the source's subfolder tree
            // under objPath. A missing source does nothing.
            if (!Directory.Exists(sourcePath))
            {
                return;
            }
            if (!Directory.Exists(objPath))
            {
                Directory.CreateDirectory(objPath);
            }
            //获取所有文件名称
            string[] fileList = Directory.GetFiles(sourcePath);

            //遍历所有的文件
            progressBar1.Maximum = fileList.Length;
            for (int i = 0; i < fileList.Length; i++)
            {
                // progressBar1 is reset for each folder level, so it only shows progress within
                // the folder being copied.
                progressBar1.Value = i + 1;
                FileInfo finfo = new FileInfo(fileList[i]);
                string file = finfo.Name;
                SxtCopyFile(fileList[i], Path.Combine(objPath, file));
            }
            //遍历所有文件夹
            string[] dirList = Directory.GetDirectories(sourcePath);
            for (int i = 0; i < dirList.Length; i++)
            {
                // The last '\\'-separated segment is the subfolder name reused under objPath.
                string[] arr = dirList[i].Split('\\');
                CopyFile(dirList[i], Path.Combine(objPath, arr[arr.Length - 1]));
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure shows an error box and returns false.
        /// Uses the model field, so InitUI must have loaded a package first.
        /// </summary>
        private bool CheckInstallInfo(string srcPath)
        {
            string dstDiskPath = txtDstPath.Text;
            if (!Directory.Exists(dstDiskPath))
            {
                MessageBox.Show("没有找到安装目录，请指定安装目录。", "学科盘安装", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!Directory.Exists(srcPath))
            {
                MessageBox.Show("没有找到源文件夹，请指定从哪个文件夹复制数据。", "学科盘安装", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The target must already hold an installation, recognised by its sys.mdb file.
            if (!File.Exists(Path.Combine(dstDiskPath, "sys", sysdbname)))
            {
                MessageBox.Show("目标文件夹下的文件文件结构不正确，安装终止。", "学科盘安装", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Refuses when more than one other edition of the same subject is recorded.
            if (this.CountInstalled(dstDiskPath, model.SbjCode, model.EditCode, model.SectionCode) > 1)
            {
                MessageBox.Show("当前学科已经安装了两个同步的版本，必须先卸载才能继续安装。", "学科盘安装", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            long spaceLength = DirSize(new DirectoryInfo(srcPath));
            // The drive is taken from the first character of the target path, for example
            // "D:\\App" gives drive D.
            DriveInfo df = new DriveInfo(txtDstPath.Text.Trim().Substring(0, 1));
            // The whole source folder size is the space needed; equal free space also fails.
            if (df.AvailableFreeSpace <= spaceLength)
            {
                MessageBox.Show("目标硬盘剩余空间不足，安装终止。", "学科盘安装", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A record with the same subject, edition and section means a reinstall, which
            // proceeds only if the user says yes.
            if (this.CheckInstalled(dstDiskPath, model.SbjCode, model.EditCode, model.SectionCode))
            {
                if (MessageBox.Show("此学科已经安装过，要重新安装吗？", "是否重新安装", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查安装了多少个以上同步的学科
        /// </summary>
        /// <param name="path"></param>
        /// <param name="subject"></param>
        /// <param name="bookedit"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        private int CountInstalled(string path, string subject, string bookedit, string section)
        {
            // Counts rows for this subject whose edition is non-empty and differs from the given
            // one; with an empty edition it returns 0 without opening the database.
            if (bookedit.Length == 0)
                return 0;

            string sysdbFileName = Path.Combine(path, "sys", sysdbname);
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sysdbFileName + ";Jet OLEDB:Database Password=" + pwd + ";");
            conn.Open();
            OleDbCommand cmd = conn.CreateCommand();
            // OleDb parameters are bound by position to the ? marks, so the AddWithValue order
            // must follow the query, not the names.
            cmd.CommandText = "select count(*) as N from InstalledSubject where SubjectCode=? and BookEditCode<>? and BookEditCode<>'' ";
            cmd.Parameters.AddWithValue("@SubjectCode", subject ?? "");
            cmd.Parameters.AddWithValue("@BookEditCode", bookedit);
            OleDbDataReader rd = cmd.ExecuteReader();
            int n = 0;
            if (rd.Read())
            {
                n = (int)rd["N"];
            }
            rd.Close();
            conn.Close();
            return n;
        }

        /// <summary>
        /// 检查学科是否安装过
        /// </summary>
        /// <param name="path"></param>
        /// <param name="subject"></param>
        /// <param name="bookedit"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        private bool CheckInstalled(string path, string subject, string bookedit, string section)
        {
            // True when any InstalledSubject row has the same subject, edition and section.
            string sysdbFileName = Path.Combine(path, "sys", sysdbname);
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sysdbFileName + ";Jet OLEDB:Database Password=" + pwd + ";");
            conn.Open();
            OleDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select * from InstalledSubject where SubjectCode=? and BookEditCode=? and [section]=?";
            cmd.Parameters.AddWithValue("@SubjectCode", subject ?? "");
            cmd.Parameters.AddWithValue("@BookEditCode", bookedit ?? "");
            cmd.Parameters.AddWithValue("@section", section ?? "");
            OleDbDataReader rd = cmd.ExecuteReader();
            bool b = rd.Read();
            rd.Close();
            conn.Close();
            return b;
        }

        /// <summary>
        /// Adds the byte length of every file in the folder and, by recursion, in all its
        /// subfolders.
        /// </summary>
        private static long DirSize(DirectoryInfo d)
        {
            long Size = 0;
            // 枚举文件
            foreach (FileInfo fi in d.GetFiles())
            {
                Size += fi.Length;
            }
            // 枚举子目录
            foreach (DirectoryInfo di in d.GetDirectories())
                Size += DirSize(di);
            return Size;
        }

        /// <summary>
        /// 获取已安装的学科代码列表
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private List<string> GetInstalledSbjList(string path)
        {
            // Returns distinct upper-cased subject codes other than "res", or null rather than an
            // empty list when no row has a non-empty code.
            List<string> sbjlst = null;
            string sysdbFileName = Path.Combine(path, "sys", sysdbname);
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sysdbFileName + ";Jet OLEDB:Database Password=" + pwd + ";");
            conn.Open();
            OleDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "select distinct subjectcode from [installedsubject] where subjectcode<>'res'";
            using (OleDbDataReader rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    string s = rd.GetString(0).ToUpper();
                    if (s != null && s != "")
                    {
                        if (sbjlst == null)
                            sbjlst = new List<string>();

                        sbjlst.Add(s);
                    }
                }
                rd.Close();
            }

            conn.Close();
            return sbjlst;
        }

        /// <summary>
        /// Replaces dstFile with a copy of srcFile, read in 1 MiB chunks; progressBar2 counts
        /// bytes, so a 2.5 MiB file shows three steps of 1 MiB, 1 MiB and 0.5 MiB.
        /// </summary>
        public void SxtCopyFile(string srcFile, string dstFile)
        {
            FileInfo dstinfo = new FileInfo(dstFile);
            if (dstinfo.Exists)
            {
                // The read-only flag is cleared first so an existing read-only target can be
                // deleted.
                dstinfo.IsReadOnly = false;
                dstinfo.Delete();
            }
            else if (!Directory.Exists(dstinfo.DirectoryName))
            {
                Directory.CreateDirectory(dstinfo.DirectoryName);
            }
            FileInfo srcinfo = new FileInfo(srcFile);
            FileStream s1 = new FileStream(srcFile, FileMode.Open, FileAccess.Read);
            FileStream s = new FileStream(dstFile, FileMode.OpenOrCreate, FileAccess.Write);
            byte[] buffer = new byte[1048576];
            int lSum = 0;
            int length = (int)s1.Length;
            int lRead = 0;
            progressBar2.Maximum = length;
            progressBar2.Visible = true;
            while (lSum < length)
            {
                lRead = s1.Read(buffer, 0, buffer.Length);
                s.Write(buffer, 0, lRead);
                lSum += lRead;
                progressBar2.Value = lSum;
                Application.DoEvents();
            }
            s1.Close();
            s.Close();
            progressBar2.Visible = false;
        }

        /// <summary>
        /// Replaces the record for this subject and edition: rows matching both are deleted, then
        /// one row is inserted with the current time from Jet's now and RunAtHD set to 1.
        /// </summary>
        private void SaveInstallInfo(string path)
        {
            string sysdbFileName = Path.Combine(path, "sys", sysdbname);
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sysdbFileName + ";Jet OLEDB:Database Password=" + pwd + ";");
            conn.Open();
            OleDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "delete from InstalledSubject where SubjectCode=? and BookEditCode=?";
            cmd.Parameters.AddWithValue("@SubjectCode", model.SbjCode ?? "");
            cmd.Parameters.AddWithValue("@BookEditCode", model.EditCode ?? "");
            cmd.ExecuteNonQuery();
            // The command is reused, so the delete's two parameters must be cleared before the
            // insert's seven are added in placeholder order.
            cmd.Parameters.Clear();
            cmd.CommandText = "insert into InstalledSubject(SubjectCode,SubjectName,BookEditCode,BookEditName,[section],SectionName,createtime,[version],RunAtHD) values(?,?,?,?,?,?,now,?,1)";
            cmd.Parameters.AddWithValue("@SubjectCode", model.SbjCode ?? "");
            cmd.Parameters.AddWithValue("@SubjectName", model.SbjName ?? "");
            cmd.Parameters.AddWithValue("@BookEditCode", model.EditCode ?? "");
            cmd.Parameters.AddWithValue("@BookEditName", model.EditName ?? "");
            cmd.Parameters.AddWithValue("@section", model.SectionCode ?? "");
            cmd.Parameters.AddWithValue("@SectionName", model.SectionName ?? "");
            cmd.Parameters.AddWithValue("@version", model.Version ?? "");
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        private void bgwmain_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void bgwmain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bgwmain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// A chosen folder immediately goes through InitUI, which validates it and reloads the
        /// model and the screen.
        /// </summary>
        private void btnSrcPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (Directory.Exists(txtSrcPath.Text))
            {
                fbd.SelectedPath = txtSrcPath.Text;
            }
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtSrcPath.Text = fbd.SelectedPath;
                InitUI(txtSrcPath.Text);
            }
        }

        private void btnDstPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The target must be an existing installation, so the dialog does not offer to create
            // folders.
            fbd.ShowNewFolderButton = false;
            if (Directory.Exists(txtDstPath.Text))
            {
                fbd.SelectedPath = txtDstPath.Text;
            }
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtDstPath.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// The target defaults to the registry install path; only when that is missing or not a
        /// folder can the user browse for one.
        /// </summary>
        private void FormInstallSbj_Load(object sender, EventArgs e)
        {
            string dfromreg = RegisterIO.ReadInstallPath(sxtczproductcode);
            if (!string.IsNullOrEmpty(dfromreg)
                && Directory.Exists(dfromreg))
            {
                txtDstPath.Text = dfromreg;
            }
            else
            {
                btnDstPath.Enabled = true;
            }
            // If Installfilespath names an existing folder when the form loads, that package is
            // shown at once, without browsing.
            if (!string.IsNullOrEmpty(Installfilespath)
                && Directory.Exists(Installfilespath))
            {
                txtSrcPath.Text = Installfilespath;
                InitUI(Installfilespath);
            }
        }

        /// <summary>
        /// Resets the screen, then shows the start button and title only for a valid package. A
        /// valid package locks source browsing; an invalid folder leaves browsing open for another
        /// try.
        /// </summary>
        private void InitUI(string pathmain)
        {
            SetBtnNormal();
            if (Directory.Exists(pathmain))
            {
                if (IsVliadeData(pathmain))
                {
                    btnSrcPath.Enabled = false;
                    IniFiles ini = new IniFiles(pathmain + "\\Config.ini");
                    SbjInstalDal dal = new SbjInstalDal();
                    // Replaces any previously loaded package, so a later start click installs the
                    // package shown here.
                    model = dal.GetInstallModel(ini);
                    this.SetMainBG(model.SbjCode);

                    lbsbjpic.Visible = true;
                    lbstart.Visible = true;
                    lbltitle.Text = string.Format(titlestr, model.SectionName + model.SbjName + model.EditName);
                    lbltitle.Visible = true;
                }
                else
                {
                    btnSrcPath.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("未能找到安装源所在位置！", "提示");
            }
        }

        /// <summary>
        /// Returns all five step labels to gray with no icon, hides both progress bars and the
        /// package picture, title and start button, and makes the close button usable.
        /// </summary>
        private void SetBtnNormal()
        {
            lbstart.Visible = false;
            lbsbjpic.Visible = false;
            lbltitle.Visible = false;

            btnClose.Visible = true;
            btnClose.Enabled = true;

            progressBar1.Visible = progressBar2.Visible = false;
            lbprecheck.Image = lblcopystructure.Image = lblessondata.Image = lblsaveinstalled.Image = lblfinish.Image = null;

            lbprecheck.ForeColor = lblcopystructure.ForeColor = lblessondata.ForeColor = lblsaveinstalled.ForeColor = lblfinish.ForeColor = disablecolor;
        }

        /// <summary>
        /// A package folder must contain Config.ini and both the sd (structure) and ld (lesson)
        /// subfolders that the install steps copy from.
        /// </summary>
        private bool IsVliadeData(string path)
        {
            if (!File.Exists(Path.Combine(path, "Config.ini")))
            {
                return false;
            }
            if (!Directory.Exists(Path.Combine(path, "sd")))
            {
                return false;
            }
            if (!Directory.Exists(Path.Combine(path, "ld")))
            {
                return false;
            }
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
