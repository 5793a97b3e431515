/*
 * Starts the add-in in a fresh home and checks that the ribbon has eight buttons, that the
 * settings dialog opens and can be cancelled, and that "Create New S1000D DM" without a licence
 * file shows two messages, caught in order by the two handlers queued before the click.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class StartTest
    {
        [Fact]
        public void AddInStartsWithRibbonLicenceMessageAndSettings()
        {
            TestHome.Fresh();
            string noLicence = null, licence = null;
            Form settings = null;
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start();
                Assert.Equal(8, word.Buttons.Length);

                Ui.WhenForm("SettingsForm", f => { settings = f; Ui.Press(f, "Cancel"); });
                word.Button("Settings and Config.").PerformClick();

                Ui.WhenMessageBox(text => noLicence = text);   // LicenseManager: no lic.txt, the MAC to ask for
                Ui.WhenMessageBox(text => licence = text);     // Ribbon1: the refusal
                word.Button("Create New S1000D DM").PerformClick();
            });
            Assert.StartsWith("No License file found in Settings folder.", noLicence);
            Assert.StartsWith("Cannot find a licence for the 'Solrazo S1000D Word Author' tool.", licence);
            // A non-null form shows that the settings button really opened the dialog.
            Assert.NotNull(settings);
        }
    }
}
