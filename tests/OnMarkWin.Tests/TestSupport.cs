using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OnMarkWin.Tests
{
    /// <summary>SQL on the tests' database (onmark_test) or the stand-in server's (onmark_server).</summary>
    static class Sql
    {
        public static string ConnectionString(string database)
        {
            return "SERVER=127.0.0.1;PORT=" + ConfigurationManager.AppSettings["DBPort"] + ";DATABASE=" + database + ";UID=" + ConfigurationManager.AppSettings["DBUser"] + ";PASSWORD=" + ConfigurationManager.AppSettings["DBPassword"] + ";";
        }

        public static void Exec(string sql, string database = "onmark_test")
        {
            MySqlHelper.ExecuteNonQuery(ConnectionString(database), sql);
        }

        public static DataTable Table(string sql, string database = "onmark_test")
        {
            return MySqlHelper.ExecuteDataset(ConnectionString(database), sql).Tables[0];
        }

        public static string Value(string sql, string database = "onmark_test")
        {
            return Convert.ToString(MySqlHelper.ExecuteScalar(ConnectionString(database), sql));
        }
    }

    /// <summary>
    /// Answers every MessageBox while it is alive: clicks the button named answer (or the only
    /// one) and keeps the message texts in Seen.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs(string answer = "Yes")
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Seen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    List<Button> buttons = box.Controls.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer) ?? buttons[0]).PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>Pumps messages until a MessageBox whose text starts with text was answered.</summary>
        public void WaitFor(string text)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Seen.Any(s => s.StartsWith(text)))
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "No message \"" + text + "\"; seen: " + string.Join(" | ", Seen));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class Ui
    {
        static Ui()
        {
            // The tests run on a pool thread of the test host, beside others that it keeps
            // waiting; a screen waiting for a WCF reply needs free ones for that reply.
            ThreadPool.SetMinThreads(16, 16);
        }

        public static frmServerMainMenu OpenDashboard()
        {
            frmServerMainMenu menu = new frmServerMainMenu();
            menu.Show();
            Application.DoEvents();
            return menu;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }

    static class Sftp
    {
        public const string Root = "/srv/sftp";

        /// <summary>
        /// Writes a one-page PDF to the SFTP server's path (under its chroot); with a user
        /// password, qpdf encrypts it.
        /// </summary>
        public static void PutPdf(string path, string userPassword = null)
        {
            string target = Root + "/" + path.Replace("\\", "/");
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            string plain = Path.GetTempFileName();
            File.WriteAllText(plain, "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]>>endobj\ntrailer<</Size 4/Root 1 0 R>>\n%%EOF\n");
            string args = userPassword == null ? "" : "--encrypt " + userPassword + " owner 256 -- ";
            Process qpdf = Process.Start(new ProcessStartInfo("qpdf", args + plain + " " + target) { UseShellExecute = false });
            qpdf.WaitForExit();
            File.Delete(plain);
            Assert.True(File.Exists(target), "qpdf did not write " + target);
        }

        /// <summary>Waits up to five seconds for the server to have no session of sftpuser open.</summary>
        public static bool NoSessionOpen()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 5)
            {
                Process pgrep = Process.Start(new ProcessStartInfo("pgrep", "-u sftpuser") { UseShellExecute = false, RedirectStandardOutput = true });
                pgrep.WaitForExit();
                if (pgrep.ExitCode == 1)
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
