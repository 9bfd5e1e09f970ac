using System;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OnMarkWin.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// The same deletes empty the script, total, question and marks-string tables of whichever
        /// database Sql.Exec is pointed at.
        /// </summary>
        const string Clear = "DELETE FROM tbl_scripts; DELETE FROM tbl_total_marks; DELETE FROM tbl_question_marks; DELETE FROM tbl_marks_string;";

        /// <summary>Opens the screen from the dashboard, with no script downloaded before.</summary>
        static Form OpenDownloadForm()
        {
            // Removes top-level files in the working directory whose names start with dltest, so
            // no PDF from an earlier run passes for a fresh download.
            foreach (string file in Directory.GetFiles(".", "dltest*"))
                File.Delete(file);
            Ui.Click(Ui.OpenDashboard(), "button3");
            // Single throws if the click opened no download screen or if more than one is open.
            return Application.OpenForms.OfType<frmDownloadScriptsDataFromServer>().Single();
        }

        [Fact]
        public void DownloadScripts_BringsTheCentresNewScriptsFromTheServer()
        {
            Sql.Exec(Clear, "onmark_server");
            // Both scripts belong to centre 5 and have no copied stamp, so the service's
            // new-scripts query returns both, together with the total, question and marks-string
            // rows keyed to them.
            Sql.Exec(Clear + " INSERT INTO tbl_scripts (mrsi_info_id, mrsi_valuation_center_info_id, mrsi_barcode, mrsi_script_path," +
                " mrsi_val_cent_alloted_date, mrsi_val_cent_alloted_datetime, mrsi_file_download_date) VALUES" +
                @" (901, 5, 'D1', 'dltest\\C5\\D1.pdf', '2026-12-01', '2026-12-01 10:00:00', '2026-12-02 09:00:00')," +
                @" (902, 5, 'D2', 'dltest\\C5\\D2.pdf', '2026-12-01', '2026-12-01 10:00:00', '2026-12-02 09:00:00');" +
                " INSERT INTO tbl_total_marks (mtmi_info_id, mtmi_script_info_id, mtmi_barcode, mtmi_subject_info_id) VALUES (911, 901, 'D1', 1), (912, 902, 'D2', 1);" +
                " INSERT INTO tbl_question_marks (mqmi_info_id, mqmi_total_marks_info_id, mqmi_script_info_id, mqmi_mssi_qid) VALUES (921, 911, 901, '1'), (922, 912, 902, '1');" +
                " INSERT INTO tbl_marks_string (id, msd_script_info_id) VALUES (931, 901), (932, 902)", "onmark_server");
            Sql.Exec(Clear);
            // Each script's PDF must be at its path on the SFTP server, or the screen reports a
            // download error, as the next test shows.
            Sftp.PutPdf(@"dltest\C5\D1.pdf");
            Sftp.PutPdf(@"dltest\C5\D2.pdf");
            try
            {
                Form download = OpenDownloadForm();
                using (Dialogs dialogs = new Dialogs("No"))
                {
                    Ui.Click(download, "buttonStart");
                    dialogs.WaitFor("Completed Successfully");
                    Assert.DoesNotContain(dialogs.Seen, s => s.Contains("not copied"));
                    Assert.Equal("901,902", Sql.Value("SELECT GROUP_CONCAT(mrsi_info_id ORDER BY mrsi_info_id) FROM tbl_scripts"));
                    Assert.Equal("911,912", Sql.Value("SELECT GROUP_CONCAT(mtmi_info_id ORDER BY mtmi_info_id) FROM tbl_total_marks"));
                    Assert.Equal("921,922", Sql.Value("SELECT GROUP_CONCAT(mqmi_info_id ORDER BY mqmi_info_id) FROM tbl_question_marks"));
                    Assert.Equal("931,932", Sql.Value("SELECT GROUP_CONCAT(id ORDER BY id) FROM tbl_marks_string"));
                    Assert.True(File.Exists(@"dltest\C5\D1.pdf") && File.Exists(@"dltest\C5\D2.pdf"));
                    // Both server rows are now stamped, which keeps them out of the service's
                    // query on the next click.
                    Assert.Equal("2", Sql.Value("SELECT COUNT(*) FROM tbl_scripts WHERE mrsi_script_data_copied_by_client_datetime IS NOT NULL", "onmark_server"));
                    Assert.True(Sftp.NoSessionOpen(), "The SFTP session stays open");

                    Ui.Click(download, "buttonStart");
                    // The second run finds no unstamped script for the centre and stops with this
                    // message instead of downloading again.
                    dialogs.WaitFor("New Scripts not found.");
                }
            }
            finally
            {
                Ui.CloseAll();
            }
        }

        [Fact]
        public void DownloadScripts_StampsTheServerOnlyWhenEveryScriptIsCopied()
        {
            Sql.Exec(Clear + " INSERT INTO tbl_scripts (mrsi_info_id, mrsi_valuation_center_info_id, mrsi_barcode, mrsi_script_path," +
                " mrsi_val_cent_alloted_date, mrsi_val_cent_alloted_datetime, mrsi_file_download_date) VALUES" +
                @" (941, 5, 'E1', 'dltest\\C5\\E1.pdf', '2026-12-01', '2026-12-01 10:00:00', '2026-12-02 09:00:00')," +
                @" (942, 5, 'E2', 'dltest\\C5\\E2.pdf', '2026-12-01', '2026-12-01 10:00:00', '2026-12-02 09:00:00')", "onmark_server");
            Sftp.PutPdf(@"dltest\C5\E1.pdf");
            // Deleting E2 on the server makes it missing even if an earlier run left one there; E1
            // is put fresh.
            File.Delete(Sftp.Root + "/dltest/C5/E2.pdf");
            try
            {
                Form download = OpenDownloadForm();
                // E2 missing on the server, then not a PDF: declined, nothing is stamped.
                using (Dialogs dialogs = new Dialogs("No"))
                {
                    Ui.Click(download, "buttonStart");
                    dialogs.WaitFor("Error while downloading Files");
                    // On the second click E2 downloads but is not a PDF, so one file is reported
                    // as not copied.
                    File.WriteAllText(Sftp.Root + "/dltest/C5/E2.pdf", "not a PDF");
                    Ui.Click(download, "buttonStart");
                    dialogs.WaitFor("1 Files not copied");
                    Assert.DoesNotContain("Completed Successfully", dialogs.Seen);
                    // E1 was fetched on both runs, yet no server row is stamped: the stamp is
                    // given only when every script of the run is copied.
                    Assert.Equal("0", Sql.Value("SELECT COUNT(*) FROM tbl_scripts WHERE mrsi_script_data_copied_by_client_datetime IS NOT NULL", "onmark_server"));
                }
            }
            finally
            {
                Ui.CloseAll();
            }
        }

        /// <summary>Runs a shell command from the repository's root.</summary>
        static void Shell(string command)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder one directory at a time until it reaches the
            // folder holding services.sh.
            while (!File.Exists(Path.Combine(root, "services.sh")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // WaitForExit returns when bash ends; a job the command starts with & in the
            // background keeps running after that.
            Process.Start(new ProcessStartInfo("bash", "-c \"" + command + "\"") { WorkingDirectory = root, UseShellExecute = false }).WaitForExit();
        }

        [Fact]
        public void DownloadScripts_WithTheServiceStopped_AsksToTryAgain()
        {
            // The bracket in StandInServe[r] keeps pkill from matching the bash command line that
            // carries this pattern, which would kill the shell itself; the sleep gives the server
            // a second to exit.
            Shell("pkill -f StandInServe[r].exe; sleep 1");
            try
            {
                Form download = OpenDownloadForm();
                using (Dialogs dialogs = new Dialogs("No"))
                {
                    Ui.Click(download, "buttonStart");
                    // With the service down, the screen reports a connection error and no run
                    // completes.
                    dialogs.WaitFor("Error while connecting Server");
                    Assert.DoesNotContain("Completed Successfully", dialogs.Seen);
                }
            }
            finally
            {
                Shell("setsid mono stubs/StandInServer/bin/Release/net48/StandInServer.exe >/dev/null 2>&1 &" +
                    " for i in $(seq 30); do (echo >/dev/tcp/127.0.0.1/8090) 2>/dev/null && break; sleep 1; done");
                Ui.CloseAll();
            }
        }

        [Fact]
        public void SendScriptDataToClient_ReturnsTheCentresScriptsNotYetCopied()
        {
            // For centre 7, script 801 is uncopied and kept, and 802 has a copied stamp and is
            // dropped; 803 belongs to centre 8. Each table is then expected to hold only 801's row
            // or its child row.
            Sql.Exec(Clear + " INSERT INTO tbl_scripts (mrsi_info_id, mrsi_valuation_center_info_id, mrsi_script_data_copied_by_client_datetime) VALUES" +
                " (801, 7, NULL), (802, 7, '2026-12-01 10:00:00'), (803, 8, NULL);" +
                " INSERT INTO tbl_total_marks (mtmi_info_id, mtmi_script_info_id) VALUES (811, 801), (812, 802), (813, 803);" +
                " INSERT INTO tbl_question_marks (mqmi_info_id, mqmi_total_marks_info_id) VALUES (821, 811), (822, 812), (823, 813)");
            using (frmDownloadScriptsDataFromServer form = new frmDownloadScriptsDataFromServer())
            {
                DataSet ds = form.SendScriptDataToClient("7");
                Assert.Equal(801, ds.Tables["tbl_scripts"].Rows.Cast<DataRow>().Single()["mrsi_info_id"]);
                Assert.Equal(811, ds.Tables["tbl_total_marks"].Rows.Cast<DataRow>().Single()["mtmi_info_id"]);
                Assert.Equal(821, ds.Tables["tbl_question_marks"].Rows.Cast<DataRow>().Single()["mqmi_info_id"]);
            }
        }
    }
}
