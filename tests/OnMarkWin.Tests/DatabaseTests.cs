/*
 * Calls Database directly against the test database, checking what its insert helpers write and
 * what it returns for failed, empty and repeated commands.
 */
using MySql.Data.MySqlClient;
using Xunit;

namespace OnMarkWin.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void Database_WritesTheValuesItIsGiven()
        {
            // tbl_Pages is created if absent and both tables are emptied, so each Sql.Value below
            // reads only the row just written.
            Sql.Exec("DELETE FROM tbl_settingsnew; CREATE TABLE IF NOT EXISTS tbl_Pages (PageID INT AUTO_INCREMENT PRIMARY KEY," +
                " PageCombine VARCHAR(50), PageDesc VARCHAR(50), PageNo VARCHAR(50), PagePos VARCHAR(50), University_ID INT); DELETE FROM tbl_Pages");
            using (new Dialogs())
            {
                Database db = new Database();
                // A quote in a value is stored as it is.
                db.insertvalue("Note,O'Brien", "setting_name,setting_value", "tbl_settingsnew");
                Assert.Equal("O'Brien", Sql.Value("SELECT setting_value FROM tbl_settingsnew WHERE setting_name='Note'"));
                db.InsertfrmSetting("3", "N", "Cover", "Top", 7);
                // The arguments "N" and "Top" are not checked here; the other three land in
                // PageNo, PageDesc and University_ID.
                Assert.Equal("3|Cover|7", Sql.Value("SELECT CONCAT_WS('|', PageNo, PageDesc, University_ID) FROM tbl_Pages"));
            }
        }

        [Fact]
        public void Database_AnswersFailedAndEmptyCommands()
        {
            Database db = new Database();
            // The procedure is not in the schema: the command throws, and the next call still connects.
            Assert.ThrowsAny<MySqlException>(() => db.Insertloginstatus(1));
            Assert.Equal("", db.selectbarcode("no-such-guid"));
            Sql.Exec("CREATE TABLE IF NOT EXISTS tbl_drop_test (id INT)");
            // The first drop finds and removes the table; the second finds none and returns the
            // other message instead of throwing.
            Assert.Equal("You have Succesfully Deleted the Table", db.droptable("tbl_drop_test", "", ""));
            Assert.Equal("There is no table in such name", db.droptable("tbl_drop_test", "", ""));
        }
    }
}
