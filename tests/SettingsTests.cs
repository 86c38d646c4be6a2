/*
 * Tests the SNMP, client-code and close-confirmation dialogs through the main window, and checks
 * that saved values arrive in MainForm's public fields and are shown again on reopening. Each test
 * opens its own MainForm and works on each dialog from inside that dialog's modal loop.
 */
using System.Windows.Forms;
using Xunit;

namespace DG.Tests {
    public class SettingsTests {
        [Fact]
        public void SnmpVersion3SettingsAreKeptAndShownAgain() {
            MainForm main = Ui.ShowMain();
            Button bSNMP = Ui.Find<Button>(main, "bSNMP");
            Ui.Dialog<formSNMP>(bSNMP.PerformClick, f => {
                Assert.True(Ui.Find<ComboBox>(f, "vSNMP").Enabled);
                Ui.Find<TextBox>(f, "vCommunity").Text = "abcd";
                // A community alone, "abcd", on the first version still leaves Save disabled.
                Assert.False(Ui.Find<Button>(f, "bSave").Enabled);
                // Index 1 shows as "3" on reopening; choosing it disables the community box and
                // enables the v3 fields.
                Ui.Find<ComboBox>(f, "vSNMP").SelectedIndex = 1;
                Assert.False(Ui.Find<TextBox>(f, "vCommunity").Enabled);
                Assert.True(Ui.Find<TextBox>(f, "vSecretName").Enabled);
                Assert.True(Ui.Find<Button>(f, "bSave").Enabled);
                Ui.Find<TextBox>(f, "vPrivacySecret").Text = " ps1 ";
                Ui.Find<TextBox>(f, "vAuthSecret").Text = "as1";
                Ui.Find<TextBox>(f, "vSecretName").Text = "user ";
                Ui.Find<Button>(f, "bSave").PerformClick();
            });
            // The secrets come back trimmed (" ps1 " becomes "ps1", "user " becomes "user"), and
            // the protocols, never set here, are stored as DES and MD5.
            Assert.Equal(new[] { "abcd", "3", "DES", "ps1", "MD5", "as1", "user" },
                new[] { main.Community, main.snmp_ver, main.privacyProtocol, main.privacySecret, main.authProtocol, main.authSecret, main.secretName });
            Ui.Dialog<formSNMP>(bSNMP.PerformClick, f => {
                Assert.Equal("3", Ui.Find<ComboBox>(f, "vSNMP").Text);
                Assert.True(Ui.Find<TextBox>(f, "vSecretName").Enabled);
                Assert.Equal("ps1", Ui.Find<TextBox>(f, "vPrivacySecret").Text);
                f.Close();
            });
            main.Dispose();
        }

        [Fact]
        public void ClientCodeNeedsMoreThanThreeCharacters() {
            MainForm main = Ui.ShowMain();
            Ui.Dialog<ValidateUser>(Ui.Find<Button>(main, "bClient").PerformClick, v => {
                Assert.Equal("Code Client", Ui.Find<Label>(v, "cod_client").Text);
                // "abc" has only three characters, so Save stays off; " C-1234 " is stored trimmed
                // and shown in the label.
                Ui.Find<TextBox>(v, "vcod_client").Text = "abc";
                Assert.False(Ui.Find<Button>(v, "bSave").Enabled);
                Ui.Find<TextBox>(v, "vcod_client").Text = " C-1234 ";
                Ui.Find<Button>(v, "bSave").PerformClick();
            });
            Assert.Equal("C-1234", main.Cod_client);
            Assert.Equal("C-1234", Ui.Find<Label>(main, "vCod_client").Text);
            main.Dispose();
        }

        [Fact]
        public void ClosingAsksAndOnlyOkCloses() {
            MainForm main = Ui.ShowMain();
            // Close raises FormClosing, which opens fMessages modally; Cancel sets e.Cancel, so
            // the window stays.
            Ui.Dialog<fMessages>(main.Close, m => Ui.Find<Button>(m, "Cancel").PerformClick());
            Assert.True(main.Visible);
            Ui.Dialog<fMessages>(main.Close, m => Ui.Find<Button>(m, "OK").PerformClick());
            // After OK the close goes ahead, and a form shown with Show is disposed when it
            // closes.
            Assert.True(main.IsDisposed);
        }
    }
}
