using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OnMarkWin.Tests
{
    public class AllotmentTests
    {
        const string Outbox = "/var/lib/onmark/outbox.txt";

        static string SendThrough(string button)
        {
            // There are three allotments, but each test expects a message and a sent stamp for
            // allotment 1 alone: valuator 2 has an empty number and address, and allotment 3 is
            // for subject 2, Chemistry.
            Sql.Exec("DELETE FROM tbl_valuators; DELETE FROM tbl_subjects; DELETE FROM tbl_valuator_subjects; DELETE FROM tbl_total_marks;" +
                " INSERT INTO tbl_valuators VALUES (1, 'Asha', '9000000001', 'asha@example.org'), (2, 'Ravi', '', ''), (3, 'Mina', '9000000003', 'mina@example.org');" +
                " INSERT INTO tbl_subjects VALUES (1, 'PHY', 'Physics', 'MR'), (2, 'CHE', 'Chemistry', 'UG');" +
                " INSERT INTO tbl_valuator_subjects (mvsi_info_id, mvsi_valuator_info_id, mvsi_subject_info_id, mvsi_max_per_day, mvsi_allot_date) VALUES" +
                " (1, 1, 1, 25, '2026-12-14'), (2, 2, 1, 25, '2026-12-14'), (3, 3, 2, 25, '2026-12-14');" +
                " INSERT INTO tbl_total_marks (mtmi_info_id, mtmi_subject_info_id) VALUES (1, 1), (2, 2)");
            // Reading from this offset keeps earlier runs' lines out of the result: with a
            // 120-byte outbox the returned text starts at byte 120, and a missing file gives 0.
            long before = File.Exists(Outbox) ? new FileInfo(Outbox).Length : 0;
            // The handler awaits the web API: its continuations run on this thread's message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                frmServerMainMenu menu = Ui.OpenDashboard();
                using (Dialogs dialogs = new Dialogs())
                {
                    Ui.Click(menu, button);
                    dialogs.WaitFor("Completed Successfully");
                }
            }
            finally
            {
                Ui.CloseAll();
            }
            using (FileStream outbox = File.OpenRead(Outbox))
            {
                outbox.Seek(before, SeekOrigin.Begin);
                return new StreamReader(outbox).ReadToEnd();
            }
        }

        [Fact]
        public void SendAllotSms_MessagesEachSelectedValuatorWithANumber()
        {
            string sent = SendThrough("buttonAllotSMS");
            // The date 2026-12-14 comes out as 14-12-2026 through the dd-MM-yyyy format, and the
            // trailing \n is the Environment.NewLine that the web API appends on this Linux host.
            Assert.Equal("SMS\t9000000001\tDear Asha, you are allotted Physics for valuation from 14-12-2026, 25 scripts per day.\n", sent);
            // SMS and email stamps are kept in separate columns, so this reads only the SMS one;
            // any other stamped allotment would lengthen the comma-joined list.
            Assert.Equal("1", Sql.Value("SELECT GROUP_CONCAT(mvsi_info_id) FROM tbl_valuator_subjects WHERE mvsi_sms_sent_datetime IS NOT NULL"));
        }

        [Fact]
        public void SendAllotEmail_MailsEachSelectedValuatorWithAnAddress()
        {
            string sent = SendThrough("buttonAllotEmail");
            Assert.Equal("Email\tasha@example.org\tDear Asha, you are allotted Physics for valuation from 14-12-2026, 25 scripts per day.\n", sent);
            Assert.Equal("1", Sql.Value("SELECT GROUP_CONCAT(mvsi_info_id) FROM tbl_valuator_subjects WHERE mvsi_email_sent_datetime IS NOT NULL"));
        }
    }
}
