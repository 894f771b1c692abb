// Test helper: started from a disc folder, it opens the installer's edition list as
// InstallSubject.exe does there (the list reads Application.StartupPath) and prints its rows.
using System;
using System.Windows.Forms;
using InstallSubject;

static class Program
{
    [STAThread]
    static void Main()
    {
        FormVersionList form = new FormVersionList();
        form.Shown += (s, e) =>
        {
            foreach (Control row in form.Controls.Find("flpmain", true)[0].Controls)
            {
                Console.WriteLine(row.Text);
            }
            form.Close();
        };
        Application.Run(form);
    }
}
