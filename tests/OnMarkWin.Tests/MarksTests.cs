/*
 * Covers three dashboard screens over the marks tables. Schema verification flags paper sections
 * that cannot be counted, and the schema-marks check lists scripts with a mark above its maximum.
 * Marks parking splits each marks string into per-question columns. Each test seeds its tables,
 * clicks a dashboard button, reads the bound DataTable or the database, and closes all forms in a
 * finally block.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OnMarkWin.Tests
{
    public class MarksTests
    {
        [Fact]
        public void SchemaVerification_MarksSectionsThatCannotBeCounted()
        {
            // A and D leave Verification blank (2 against 3, 5 against 5). B, whose fourth value 4
            // exceeds its third 3, and C, whose fourth value is 0, are expected as Invalid.
            Sql.Exec("DELETE FROM tbl_paper_sections; INSERT INTO tbl_paper_sections VALUES" +
                " (1, 'A', 3, 2), (2, 'B', 3, 4), (3, 'C', 2, 0), (4, 'D', 5, 5)");
            try
            {
                Ui.Click(Ui.OpenDashboard(), "buttonSchemaVerification");
                Form screen = Application.OpenForms.OfType<frmSchemaVerification>().Single();
                DataTable sections = (DataTable)Ui.Find<DataGridView>(screen, "dgView").DataSource;
                Assert.Equal(new[] { "", "Invalid", "Invalid", "" }, sections.Rows.Cast<DataRow>().Select(r => r["Verification"].ToString()));
                Assert.Equal("2 of 4 sections are invalid", Ui.Find<Label>(screen, "lblStatus").Text);
            }
            finally
            {
                Ui.CloseAll();
            }
        }

        [Fact]
        public void CheckSchemaMarks_ListsScriptsWithMarksAboveTheMaximum()
        {
            // Compared as text, '10' > '9' is false and '9' > '10' is true: the screen compares numbers.
            Sql.Exec("DELETE FROM tbl_schema_marks_chk; INSERT INTO tbl_schema_marks_chk (totalmarksid, q1, q1max, q9, q9max) VALUES" +
                " (1, '10', '9', NULL, NULL), (2, '9', '10', NULL, NULL), (3, '2', '5', '4.5', '4'), (4, '5', '5', '4', '4')");
            try
            {
                frmServerMainMenu menu = Ui.OpenDashboard();
                // This check opens no separate form: its grid and status label sit in panel6 of
                // the dashboard, and label1 takes the screen's title.
                Ui.Click(menu, "buttonCheckSchemaMarks");
                Assert.Equal("Check the Schema Marks", Ui.Find<Label>(menu, "label1").Text);
                Control panel = Ui.Find<Panel>(menu, "panel6");
                DataTable rows = (DataTable)Ui.Find<DataGridView>(panel, "dgView").DataSource;
                // Row 1 has 10 over 9. Row 3 passes on q1 (2 of 5) but q9's 4.5 exceeds 4, so
                // decimals count. Row 4 is equal on both, and the NULL q9 pair in rows 1 and 2
                // flags nothing.
                Assert.Equal(new[] { 1, 3 }, rows.Rows.Cast<DataRow>().Select(r => (int)r["totalmarksid"]));
                Assert.Equal("2 scripts have marks above the maximum", Ui.Find<Label>(panel, "lblStatus").Text);
            }
            finally
            {
                Ui.CloseAll();
            }
        }

        [Fact]
        public void UpdateMarksParking_FillsEachQuestionsColumns()
        {
            // Entries are SectionID@SectionName@QID@QNo@MaxMarks@Marks@Added.
            Sql.Exec("DELETE FROM tbl_schema_marks_chk; DELETE FROM tbl_paper_sections;" +
                " INSERT INTO tbl_paper_sections VALUES (1, 'A', 3, 3), (2, 'B', 3, 2), (3, 'C', 1, 1);" +
                " INSERT INTO tbl_schema_marks_chk (totalmarksid, mtmi_status, marksstring) VALUES" +
                // Sub-parts flagged Y add up per question; question 2 is absent.
                " (1, '1', '1@A@11@1@5@3@Y,1@A@12@3a@4@2@Y,1@A@13@3b@6@4.5@Y,')," +
                // No Y: the best two of 6, 4 and 8; NA counts as 0.
                " (2, '1', '2@B@21@5a@10@6@N,2@B@22@5b@10@4@N,2@B@23@5c@10@8@N,3@C@31@6@7@NA@N')," +
                // Not status 1: left alone.
                " (3, '0', '1@A@11@1@5@3@Y')," +
                // No mark at all counts as 0, as NA does.
                " (4, '1', '3@C@31@6@7@@N')");
            try
            {
                frmServerMainMenu menu = Ui.OpenDashboard();
                using (Dialogs dialogs = new Dialogs())
                {
                    Ui.Click(menu, "buttonUpdateMarksParking");
                    dialogs.WaitFor("Completed Successfully");
                }
                DataTable rows = Sql.Table("SELECT * FROM tbl_schema_marks_chk ORDER BY totalmarksid");
                // Joins one question's mark, flag and maximum columns with |; an empty database
                // value gives an empty part, so an untouched question reads "||".
                string Columns(int row, int q) => string.Join("|", new[] { "q" + q, "q" + q + "s", "q" + q + "max" }.Select(c => rows.Rows[row][c].ToString()));
                // Row 1's marks string ends with a comma, and the empty entry after it adds
                // nothing.
                Assert.Equal("3|Y|5", Columns(0, 1));
                Assert.Equal("||", Columns(0, 2));
                // Sub-parts 3a (2 of 4) and 3b (4.5 of 6) both count toward question 3: 2 + 4.5 =
                // 6.5 against 4 + 6 = 10.
                Assert.Equal("6.5|Y|10", Columns(0, 3));
                // The best two of 6, 4 and 8 give 8 + 6 = 14, while the maximum 30 sums all three
                // sub-parts' 10s, not only the two counted.
                Assert.Equal("14|N|30", Columns(1, 5));
                Assert.Equal("0|N|7", Columns(1, 6));
                Assert.Equal("||", Columns(2, 1));
                Assert.Equal("0|N|7", Columns(3, 6));
            }
            finally
            {
                Ui.CloseAll();
            }
        }
    }
}
