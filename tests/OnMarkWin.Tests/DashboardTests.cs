/*
 * Checks the dashboard's first state, that its Exit button closes it, and the arithmetic of
 * Utility.fitFormToScreen on a small form built in the test.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OnMarkWin.Tests
{
    public class DashboardTests
    {
        [Fact]
        public void Dashboard_OpensWithWelcomeAndBothImages()
        {
            frmServerMainMenu menu = Ui.OpenDashboard();
            try
            {
                Assert.Equal("Welcome : admin", Ui.Find<Label>(menu, "lblUserName").Text);
                Assert.NotNull(Ui.Find<PictureBox>(menu, "pictureBox2").Image);
                Assert.NotNull(Ui.Find<Panel>(menu, "panel1").BackgroundImage);
                // button3 is the button the download tests click to open the download screen.
                Assert.True(Ui.Find<Button>(menu, "button3").Visible);
            }
            finally
            {
                Ui.CloseAll();
            }
        }

        [Fact]
        public void Exit_ClosesTheDashboard()
        {
            frmServerMainMenu menu = Ui.OpenDashboard();
            Ui.Click(menu, "buttonLogout");
            // Pumps pending messages so that a close posted by the click, rather than done at
            // once, has happened before OpenForms is read.
            Application.DoEvents();
            Assert.DoesNotContain(menu, Application.OpenForms.Cast<Form>());
            Ui.CloseAll();
        }

        [Fact]
        public void FitFormToScreen_ScalesTheFormAndItsControlsByTheScreenRatio()
        {
            Size screen = Screen.PrimaryScreen.Bounds.Size;
            using (Form form = new Form { Width = 400, Height = 300, Font = new Font(FontFamily.GenericSansSerif, 10f) })
            {
                Panel panel = new Panel { Left = 40, Top = 20, Width = 200, Height = 100 };
                Button button = new Button { Left = 10, Top = 10, Width = 80, Height = 30 };
                Label label = new Label { Font = new Font(FontFamily.GenericSansSerif, 12f) };
                panel.Controls.Add(button);
                panel.Controls.Add(label);
                form.Controls.Add(panel);

                // Designed for a screen twice as large: everything halves.
                Utility.fitFormToScreen(form, screen.Height * 2, screen.Width * 2);

                // Passing twice the real screen's height and width makes the ratio exactly one
                // half on any host. So 400×300 becomes 200×150, and the panel at 40,20 of 200×100
                // becomes 20,10 of 100×50. The button halves from its own values relative to the
                // panel, 10,10 of 80×30 to 5,5 of 40×15.
                Assert.Equal(new Size(200, 150), form.Size);
                Assert.Equal(new Rectangle(20, 10, 100, 50), panel.Bounds);
                Assert.Equal(new Rectangle(5, 5, 40, 15), button.Bounds);
                // An inherited font is scaled once, with its parent; an own font once, itself.
                Assert.Equal(new[] { 5f, 5f, 6f }, new[] { form.Font.Size, button.Font.Size, label.Font.Size });
            }
        }
    }
}
