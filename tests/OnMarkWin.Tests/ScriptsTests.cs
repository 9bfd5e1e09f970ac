/*
 * Drives the dashboard's script screens end to end: each test seeds mastertable or tbl_scripts,
 * clicks buttons on a newly opened frmServerMainMenu, and reads the tables back once the success
 * message appears. A Dialogs instance must exist before the click so its timer answers the modal
 * message boxes. Each test disposes every open form in finally, so a failing test leaves no window
 * behind for the next one.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OnMarkWin.Tests
{
    public class ScriptsTests
    {
        /// <summary>
        /// Opens a new dashboard on each call, picks a screen by its menu button, then presses
        /// buttonStart inside panel6; Find demands exactly one match under its root.
        /// </summary>
        static void StartInPanel(string menuButton)
        {
            frmServerMainMenu menu = Ui.OpenDashboard();
            Ui.Click(menu, menuButton);
            Ui.Click(Ui.Find<Panel>(menu, "panel6"), "buttonStart");
        }

        [Fact]
        public void GenerateScripts_ImportsQaPassedMasterRowsOnce()
        {
            // Only G1 has both InwardStatus 4 and qastatus 1, since G2 fails QA and G3 has
            // InwardStatus 3, so a single imported row is expected.
            Sql.Exec("DELETE FROM mastertable; DELETE FROM tbl_scripts;" +
                " INSERT INTO mastertable (Barcode, GUID, Batch, InwardStatus, qastatus) VALUES" +
                " ('G1', 'guid1', 'B1', 4, 1), ('G2', 'guid2', 'B1', 4, 0), ('G3', 'guid3', 'B1', 3, 1)");
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    StartInPanel("buttonImportScript");
                    dialogs.WaitFor("Completed Successfully");
                    // The count is checked without a WaitFor, so the second run's message must
                    // already be answered when the click returns, and repeating the import must
                    // still leave one row.
                    StartInPanel("buttonImportScript");
                    Assert.Equal(2, dialogs.Seen.Count(s => s == "Completed Successfully"));
                }
                DataTable scripts = Sql.Table("SELECT mrsi_barcode, mrsi_guid, mrsi_valuation_center_info_id FROM tbl_scripts");
                Assert.Single(scripts.Rows);
                Assert.Equal(new object[] { "G1", "guid1", 0 }, scripts.Rows[0].ItemArray);
            }
            finally
            {
                Ui.CloseAll();
            }
        }

        [Fact]
        public void UpdateScriptPath_BuildsThePathOfScriptsWithAMasterRow()
        {
            Sql.Exec("DELETE FROM mastertable; DELETE FROM tbl_scripts;" +
                " INSERT INTO mastertable (Barcode, Batch, UniversityCode, ExamSeries, SubjectCode, QPCode) VALUES ('U1', 'B7', 'UNI', 'MAY26', 'PHY', 'QP3');" +
                " INSERT INTO tbl_scripts (mrsi_barcode, mrsi_script_path) VALUES ('U1', 'old'), ('U2', 'keep')");
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    StartInPanel("buttonUpdateScriptPath");
                    dialogs.WaitFor("Completed Successfully");
                }
                // For U1, the values B7, UNI, MAY26, PHY and QP3 give
                // Batch\UniversityCode\ExamSeries\SubjectCode_QPCode\Barcode.pdf; U2 has no master
                // row, so its path stays unchanged.
                Assert.Equal(@"B7\UNI\MAY26\PHY_QP3\U1.pdf", Sql.Value("SELECT mrsi_script_path FROM tbl_scripts WHERE mrsi_barcode='U1'"));
                Assert.Equal("keep", Sql.Value("SELECT mrsi_script_path FROM tbl_scripts WHERE mrsi_barcode='U2'"));
            }
            finally
            {
                Ui.CloseAll();
            }
        }

        [Fact]
        public void CheckScriptPassword_FlagsScriptsThatOpenWithTheirPassword()
        {
            Sftp.PutPdf(@"pwtest\right.pdf", "secret");
            Sftp.PutPdf(@"pwtest\wrong.pdf", "secret");
            // The third script has no file on the server: fetching it would end the run.
            Sql.Exec("DELETE FROM tbl_scripts;" +
                " INSERT INTO tbl_scripts (mrsi_info_id, mrsi_barcode, mrsi_valuation_center_info_id, mrsi_script_path, mrsi_scriptpassword) VALUES" +
                @" (1, 'P1', 0, 'pwtest\\right.pdf', 'secret'), (2, 'P2', 0, 'pwtest\\wrong.pdf', 'other'), (3, 'P3', 1, 'pwtest\\missing.pdf', 'secret')");
            try
            {
                frmServerMainMenu menu = Ui.OpenDashboard();
                using (Dialogs dialogs = new Dialogs())
                {
                    Ui.Click(menu, "buttonCheckScriptPassword");
                    dialogs.WaitFor("Completed Successfully");
                }
                // P1 opens with its password and goes from 0 to 1, P2's password is wrong so it
                // stays 0, and P3 keeps its 1.
                Assert.Equal("1,0,1", Sql.Value("SELECT GROUP_CONCAT(mrsi_valuation_center_info_id ORDER BY mrsi_info_id) FROM tbl_scripts"));
            }
            finally
            {
                Ui.CloseAll();
            }
        }
    }
}
