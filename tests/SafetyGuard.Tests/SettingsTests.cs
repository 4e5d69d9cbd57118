/*
 * One test changes settings on the options page, restarts the form and checks that they come back.
 * The e-mail settings are saved with UpdateButton and the SMS settings with SmsUpdateButton. The
 * test also checks the registry value PD, where the typed password must not appear. Finally the
 * default button is pressed and, after another restart, three of the checks are on again.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SafetyGuard.Tests
{
    public class SettingsTests
    {
        private static MainForm StartOnSettingPage()
        {
            MainForm form = UI.Start();
            UI.Click(form, "OptionButton");
            return form;
        }

        [Fact]
        public void ChecksAndUpdatedSettingsComeBackAfterARestart()
        {
            MainForm form = StartOnSettingPage();
            UI.Find<CheckBox>(form, "TimeMarkCheck").Checked = false;
            // Only the time-mark check is asserted after the restart; this one is asserted only
            // after the reset to defaults.
            UI.Find<CheckBox>(form, "WarningMessageCheck").Checked = false;
            UI.Find<CheckBox>(form, "eMailNotifyCheck").Checked = true;
            UI.Find<TextBox>(form, "ReceiverText").Text = "owner@example.com";
            UI.Find<TextBox>(form, "SmtpText").Text = "127.0.0.1";
            UI.Find<TextBox>(form, "PortText").Text = "2525";
            UI.Find<TextBox>(form, "PasswordText").Text = "S3cret!pw";
            // The e-mail fields are saved by this button and the SMS fields by the one below, so
            // each group needs its own click.
            UI.Click(form, "UpdateButton");
            UI.Find<CheckBox>(form, "SmsNotifyCheck").Checked = true;
            UI.Find<TextBox>(form, "PhoneNumText").Text = "0912345678";
            UI.Click(form, "SmsUpdateButton");
            UI.Close(form);

            form = StartOnSettingPage();
            Assert.False(UI.Find<CheckBox>(form, "TimeMarkCheck").Checked);
            Assert.True(UI.Find<CheckBox>(form, "eMailNotifyCheck").Checked);
            Assert.Equal("owner@example.com", UI.Find<TextBox>(form, "ReceiverText").Text);
            Assert.Equal("127.0.0.1", UI.Find<TextBox>(form, "SmtpText").Text);
            Assert.Equal("2525", UI.Find<TextBox>(form, "PortText").Text);
            Assert.True(UI.Find<CheckBox>(form, "SmsNotifyCheck").Checked);
            Assert.Equal("0912345678", UI.Find<TextBox>(form, "PhoneNumText").Text);
            // the password comes back, but is not kept as it was typed
            Assert.Equal("S3cret!pw", UI.Find<TextBox>(form, "PasswordText").Text);
            // The password comes back in the box, but the raw registry value must not hold the
            // typed text.
            Assert.DoesNotContain("S3cret", (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\cyralio\Safety Guard", "PD", ""));

            // After defaults and a restart, only these three checks are asserted.
            UI.Click(form, "UseDefaultButton");
            UI.Close(form);
            form = StartOnSettingPage();
            Assert.True(UI.Find<CheckBox>(form, "TimeMarkCheck").Checked);
            Assert.True(UI.Find<CheckBox>(form, "TurnOffMonitorCheck").Checked);
            Assert.True(UI.Find<CheckBox>(form, "WarningMessageCheck").Checked);
            UI.Close(form);
        }
    }
}
