/*
 * Binds a wizard page to an option record loaded from and saved through RegData, covering
 * monitoring flags, e-mail notification and SMS notification settings. On load the record fills
 * every control. The three monitoring check boxes save the whole record as soon as each changes,
 * while e-mail and SMS text settings reach the record only when their Update button is clicked.
 * Each save writes the whole shared _optionData, so a save from one group also writes whatever the
 * other groups currently hold in the record, which is not necessarily what their controls show.
 */
using System;
using System.Windows.Forms;
using Smart.Windows;
using Smart.Windows.Page;

namespace SafetyGuard
{
    public partial class OptionPage : WizardPage
    {
        private System.Resources.ResourceManager _resourceManager;

        private Label MailToLabel;
        private TextBox ReceiverText;
        private Label SmtpServerLabel;
        private TextBox SenderText;
        private TextBox SmtpText;
        private Label SenderLabel;
        private Button UpdateButton;
        private Label PasswordLabel;
        private Label PortLabel;
        private TextBox PasswordText;
        private TextBox PortText;
        private CheckBox LogonSmtpCheck;
        private CheckBox RequireSslCheck;
        private CheckBox eMailNotifyCheck;
        private CheckBox TimeMarkCheck;
        private CheckBox TurnOffMonitorCheck;
        private CheckBox WarningMessageCheck;
        private Panel panel_eMailSetting;
        private Button UseDefaultButton;
        private TextBox AccountText;
        private TextBox SmsPasswordText;
        private TextBox PhoneNumText;
        private Label AccountLabel;
        private Label SmsPasswordLabel;
        private Label PhoneNumLabel;
        private CheckBox SmsNotifyCheck;
        private Panel panel_SmsSetting;
        private Button SmsUpdateButton;
        private TextBox UserNameText;
        private Label UserNameLabel;
        /// <summary>
        /// Replaced by the out argument of _regData.Load when the page loads, so this initial
        /// instance only matters for handlers that run before that.
        /// </summary>
        private RegData.OptionData _optionData = new RegData.OptionData();
        private RegData _regData = new RegData();

        public OptionPage()
        {
            InitializeComponent();
            General.MultiLanguage.GetResource(ref _resourceManager);
        }

        private void OptionPage_Load(object sender, EventArgs e)
        {
            // Loading must come first, because every control assignment below reads from the
            // loaded record.
            _regData.Load(out _optionData);

            // Flags are stored as integers, and Convert.ToBoolean maps any nonzero value to
            // checked, so a stored 1 (or 5) checks the box and 0 clears it.
            TimeMarkCheck.Checked = Convert.ToBoolean(_optionData.RecordTimeMark);
            TurnOffMonitorCheck.Checked = Convert.ToBoolean(_optionData.TurnOffMonitor);
            WarningMessageCheck.Checked = Convert.ToBoolean(_optionData.WarningMessage);
            eMailNotifyCheck.Checked = Convert.ToBoolean(_optionData.eMailNotify);
            LogonSmtpCheck.Checked = Convert.ToBoolean(_optionData.LogonSmtpServer);
            RequireSslCheck.Checked = Convert.ToBoolean(_optionData.RequireSSL);
            // Credentials only apply when SMTP logon is required, so their fields follow that box,
            // matching what LogonSmtpCheck_CheckedChanged does later.
            UserNameLabel.Enabled = UserNameText.Enabled = LogonSmtpCheck.Checked;
            PasswordLabel.Enabled = PasswordText.Enabled = LogonSmtpCheck.Checked;

            panel_eMailSetting.Enabled = eMailNotifyCheck.Checked;
            // SmsNotifyCheck still holds its initial state here, because its stored value is only
            // assigned further down.
            panel_SmsSetting.Enabled = SmsNotifyCheck.Checked;

            SenderText.Text = _optionData.Sender;
            ReceiverText.Text = _optionData.Receiver;
            SmtpText.Text = _optionData.SmtpServer;
            UserNameText.Text = _optionData.UserName;
            PasswordText.Text = _optionData.Password;
            PortText.Text = _optionData.Port;

            SmsNotifyCheck.Checked = Convert.ToBoolean(_optionData.EnableSmsNotify);
            AccountText.Text = _optionData.SmsAccount;
            SmsPasswordText.Text = _optionData.SmsPassword;
            PhoneNumText.Text = _optionData.PhoneNumber;

            // A new ToolTip is created on each load, and both Update buttons share the same hint
            // text.
            ToolTip tip = new ToolTip();
            tip.SetToolTip(UpdateButton, "Click \"Update\" to active the changes");
            tip.SetToolTip(SmsUpdateButton, "Click \"Update\" to active the changes");
        }//OptionPage_Load(object sender, EventArgs e)


        /// <summary>
        /// Copies only the e-mail group into the record; SMS fields keep their last loaded or saved
        /// values and are written unchanged by this save.
        /// </summary>
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            _optionData.Sender = SenderText.Text;
            _optionData.Receiver = ReceiverText.Text;
            _optionData.SmtpServer = SmtpText.Text;
            _optionData.UserName = UserNameText.Text;
            _optionData.Password = PasswordText.Text;
            _optionData.Port = PortText.Text;
            // Convert.ToInt16 turns a checked box into 1 and a cleared one into 0, the same
            // encoding the load step reads back.
            _optionData.eMailNotify = Convert.ToInt16(eMailNotifyCheck.Checked);
            _optionData.LogonSmtpServer = Convert.ToInt16(LogonSmtpCheck.Checked);
            _optionData.RequireSSL = Convert.ToInt16(RequireSslCheck.Checked);

            _regData.Save(_optionData);
        }// UpdateButton_Click(object sender, EventArgs e)

        /// <summary>
        /// The four mouse handlers swap bitmaps to show the button states: pressed on down,
        /// highlighted on enter and after release, plain on leave.
        /// </summary>
        private void UpdateButton_MouseDown(object sender, MouseEventArgs e) { UpdateButton.Image = Properties.Resources.update_down; }
        private void UpdateButton_MouseEnter(object sender, EventArgs e) { UpdateButton.Image = Properties.Resources.update_on; }
        private void UpdateButton_MouseLeave(object sender, EventArgs e) { UpdateButton.Image = Properties.Resources.update; }
        private void UpdateButton_MouseUp(object sender, MouseEventArgs e) { UpdateButton.Image = Properties.Resources.update_on; }

        /// <summary>
        /// Takes effect immediately: flips one flag in the shared record and saves the whole
        /// record, with no Update click needed.
        /// </summary>
        private void TimeMarkCheck_CheckedChanged(object sender, EventArgs e)
        {
            _optionData.RecordTimeMark = Convert.ToInt16(TimeMarkCheck.Checked);
            _regData.Save(_optionData);
        }//TimeMarkCheck_CheckedChanged(object sender, EventArgs e)

        private void TurnOffMonitorCheck_CheckedChanged(object sender, EventArgs e)
        {
            _optionData.TurnOffMonitor = Convert.ToInt16(TurnOffMonitorCheck.Checked);
            _regData.Save(_optionData);
        }//TurnOffMonitorCheck_CheckedChanged(object sender, EventArgs e)

        private void WarningMessageCheck_CheckedChanged(object sender, EventArgs e)
        {
            _optionData.WarningMessage = Convert.ToInt16(WarningMessageCheck.Checked);
            _regData.Save(_optionData);
        }//WarningMessageCheck_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// Only enables or disables the e-mail controls; the eMailNotify flag is stored only when
        /// UpdateButton is clicked.
        /// </summary>
        private void eMailNotifyCheck_CheckedChanged(object sender, EventArgs e)
        {
            panel_eMailSetting.Enabled = eMailNotifyCheck.Checked;
        }//eMailNotifyCheck_CheckedChanged(object sender,EventArgs e)

        //恢复默认设置Button
        private void UseDefaultButton_MouseDown(object sender, MouseEventArgs e) { UseDefaultButton.Image = Properties.Resources.usedefault_down; }
        /// <summary>
        /// Same bitmap swapping as the Update buttons, using the use-default images.
        /// </summary>
        private void UseDefaultButton_MouseEnter(object sender, EventArgs e) { UseDefaultButton.Image = Properties.Resources.usedefault_on; }
        private void UseDefaultButton_MouseLeave(object sender, EventArgs e) { UseDefaultButton.Image = Properties.Resources.usedefault; }
        private void UseDefaultButton_MouseUp(object sender, MouseEventArgs e) { UseDefaultButton.Image = Properties.Resources.usedefault_on; }

        /// <summary>
        /// Setting the three boxes to checked changes the record only through their CheckedChanged
        /// handlers, and a box that is already checked raises no change, so the final save writes
        /// _optionData as it then stands.
        /// </summary>
        private void UseDefaultButton_Click(object sender, EventArgs e)
        {
            TimeMarkCheck.Checked = true;
            TurnOffMonitorCheck.Checked = true;
            WarningMessageCheck.Checked = true;

            _regData.Save(_optionData);
        }//UseDefaultButton_Click(object sender, EventArgs e)


        /// <summary>
        /// Keeps the credential fields usable only while SMTP logon is checked; the stored flag
        /// changes only on UpdateButton click.
        /// </summary>
        private void LogonSmtpCheck_CheckedChanged(object sender, EventArgs e)
        {
            PasswordLabel.Enabled = PasswordText.Enabled = LogonSmtpCheck.Checked;
            UserNameLabel.Enabled = UserNameText.Enabled = LogonSmtpCheck.Checked;
        }//LogonSmtpCheck_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// Like the e-mail panel, this only toggles the SMS controls, leaving the stored
        /// EnableSmsNotify flag to SmsUpdateButton_Click.
        /// </summary>
        private void SmsNotifyCheck_CheckedChanged(object sender, EventArgs e)
        {
            panel_SmsSetting.Enabled = SmsNotifyCheck.Checked;
        }//SmsNotifyCheck_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// Reuses the Update button images, so both Update buttons look and behave alike.
        /// </summary>
        private void SmsUpdateButton_MouseDown(object sender, MouseEventArgs e) { SmsUpdateButton.Image = Properties.Resources.update_down; }
        private void SmsUpdateButton_MouseEnter(object sender, EventArgs e) { SmsUpdateButton.Image = Properties.Resources.update_on; }
        private void SmsUpdateButton_MouseLeave(object sender, EventArgs e) { SmsUpdateButton.Image = Properties.Resources.update; }
        private void SmsUpdateButton_MouseUp(object sender, MouseEventArgs e) { SmsUpdateButton.Image = Properties.Resources.update_on; }

        /// <summary>
        /// Stores the SMS group in the shared record; e-mail fields are saved with their last
        /// stored values, not with unsaved edits in the e-mail controls.
        /// </summary>
        private void SmsUpdateButton_Click(object sender, EventArgs e)
        {
            _optionData.EnableSmsNotify = Convert.ToInt16(SmsNotifyCheck.Checked);
            _optionData.SmsAccount = AccountText.Text;
            _optionData.SmsPassword = SmsPasswordText.Text;
            _optionData.PhoneNumber = PhoneNumText.Text;

            _regData.Save(_optionData);
        }//SmsUpdateButton_Click(object sender, EventArgs e)
    }// public partial class OptionPage : WizardPage
}// namespace SafetyGuard
