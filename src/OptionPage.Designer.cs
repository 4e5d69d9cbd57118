namespace SafetyGuard
{
    partial class OptionPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form 设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.MailToLabel = new System.Windows.Forms.Label();
            this.SmtpText = new System.Windows.Forms.TextBox();
            this.ReceiverText = new System.Windows.Forms.TextBox();
            this.SmtpServerLabel = new System.Windows.Forms.Label();
            this.SenderText = new System.Windows.Forms.TextBox();
            this.SenderLabel = new System.Windows.Forms.Label();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.PortLabel = new System.Windows.Forms.Label();
            this.PasswordText = new System.Windows.Forms.TextBox();
            this.PortText = new System.Windows.Forms.TextBox();
            this.LogonSmtpCheck = new System.Windows.Forms.CheckBox();
            this.RequireSslCheck = new System.Windows.Forms.CheckBox();
            this.eMailNotifyCheck = new System.Windows.Forms.CheckBox();
            this.TimeMarkCheck = new System.Windows.Forms.CheckBox();
            this.TurnOffMonitorCheck = new System.Windows.Forms.CheckBox();
            this.WarningMessageCheck = new System.Windows.Forms.CheckBox();
            this.panel_eMailSetting = new System.Windows.Forms.Panel();
            this.UserNameText = new System.Windows.Forms.TextBox();
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.UseDefaultButton = new System.Windows.Forms.Button();
            this.AccountText = new System.Windows.Forms.TextBox();
            this.SmsPasswordText = new System.Windows.Forms.TextBox();
            this.PhoneNumText = new System.Windows.Forms.TextBox();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.SmsPasswordLabel = new System.Windows.Forms.Label();
            this.PhoneNumLabel = new System.Windows.Forms.Label();
            this.SmsNotifyCheck = new System.Windows.Forms.CheckBox();
            this.panel_SmsSetting = new System.Windows.Forms.Panel();
            this.SmsUpdateButton = new System.Windows.Forms.Button();
            this.panel_eMailSetting.SuspendLayout();
            this.panel_SmsSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // MailToLabel
            // 
            this.MailToLabel.AutoSize = true;
            this.MailToLabel.BackColor = System.Drawing.Color.Transparent;
            this.MailToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MailToLabel.ForeColor = System.Drawing.Color.DimGray;
            this.MailToLabel.Location = new System.Drawing.Point(7, 9);
            this.MailToLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailToLabel.Name = "MailToLabel";
            this.MailToLabel.Size = new System.Drawing.Size(0, 13);
            this.MailToLabel.TabIndex = 14;
            // 
            // SmtpText
            // 
            this.SmtpText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SmtpText.Location = new System.Drawing.Point(85, 52);
            this.SmtpText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.SmtpText.Name = "SmtpText";
            this.SmtpText.Size = new System.Drawing.Size(149, 20);
            this.SmtpText.TabIndex = 2;
            // 
            // ReceiverText
            // 
            this.ReceiverText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ReceiverText.Location = new System.Drawing.Point(85, 6);
            this.ReceiverText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ReceiverText.Name = "ReceiverText";
            this.ReceiverText.Size = new System.Drawing.Size(149, 20);
            this.ReceiverText.TabIndex = 0;
            // 
            // SmtpServerLabel
            // 
            this.SmtpServerLabel.AutoSize = true;
            this.SmtpServerLabel.BackColor = System.Drawing.Color.Transparent;
            this.SmtpServerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SmtpServerLabel.ForeColor = System.Drawing.Color.DimGray;
            this.SmtpServerLabel.Location = new System.Drawing.Point(8, 55);
            this.SmtpServerLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SmtpServerLabel.Name = "SmtpServerLabel";
            this.SmtpServerLabel.Size = new System.Drawing.Size(0, 13);
            this.SmtpServerLabel.TabIndex = 17;
            // 
            // SenderText
            // 
            this.SenderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SenderText.Location = new System.Drawing.Point(85, 29);
            this.SenderText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.SenderText.Name = "SenderText";
            this.SenderText.Size = new System.Drawing.Size(149, 20);
            this.SenderText.TabIndex = 1;
            // 
            // SenderLabel
            // 
            this.SenderLabel.AutoSize = true;
            this.SenderLabel.BackColor = System.Drawing.Color.Transparent;
            this.SenderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SenderLabel.ForeColor = System.Drawing.Color.DimGray;
            this.SenderLabel.Location = new System.Drawing.Point(7, 32);
            this.SenderLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SenderLabel.Name = "SenderLabel";
            this.SenderLabel.Size = new System.Drawing.Size(0, 13);
            this.SenderLabel.TabIndex = 15;
            // 
            // UpdateButton
            // 
            this.UpdateButton.BackColor = System.Drawing.Color.Transparent;
            this.UpdateButton.FlatAppearance.BorderSize = 0;
            this.UpdateButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.UpdateButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.UpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpdateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.UpdateButton.Image = global::SafetyGuard.Properties.Resources.update;
            this.UpdateButton.Location = new System.Drawing.Point(380, 339);
            this.UpdateButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(107, 25);
            this.UpdateButton.TabIndex = 19;
            this.UpdateButton.TabStop = false;
            this.UpdateButton.UseVisualStyleBackColor = false;
            this.UpdateButton.MouseLeave += new System.EventHandler(this.UpdateButton_MouseLeave);
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            this.UpdateButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpdateButton_MouseDown);
            this.UpdateButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UpdateButton_MouseUp);
            this.UpdateButton.MouseEnter += new System.EventHandler(this.UpdateButton_MouseEnter);
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.PasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PasswordLabel.ForeColor = System.Drawing.Color.DimGray;
            this.PasswordLabel.Location = new System.Drawing.Point(260, 55);
            this.PasswordLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(0, 13);
            this.PasswordLabel.TabIndex = 16;
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.BackColor = System.Drawing.Color.Transparent;
            this.PortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PortLabel.ForeColor = System.Drawing.Color.DimGray;
            this.PortLabel.Location = new System.Drawing.Point(8, 78);
            this.PortLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(0, 13);
            this.PortLabel.TabIndex = 18;
            // 
            // PasswordText
            // 
            this.PasswordText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PasswordText.Location = new System.Drawing.Point(327, 52);
            this.PasswordText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.PasswordText.Name = "PasswordText";
            this.PasswordText.Size = new System.Drawing.Size(128, 20);
            this.PasswordText.TabIndex = 7;
            this.PasswordText.UseSystemPasswordChar = true;
            // 
            // PortText
            // 
            this.PortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PortText.Location = new System.Drawing.Point(85, 75);
            this.PortText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.PortText.Name = "PortText";
            this.PortText.Size = new System.Drawing.Size(39, 20);
            this.PortText.TabIndex = 3;
            // 
            // LogonSmtpCheck
            // 
            this.LogonSmtpCheck.AutoSize = true;
            this.LogonSmtpCheck.BackColor = System.Drawing.Color.Transparent;
            this.LogonSmtpCheck.ForeColor = System.Drawing.Color.DimGray;
            this.LogonSmtpCheck.Location = new System.Drawing.Point(252, 8);
            this.LogonSmtpCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.LogonSmtpCheck.Name = "LogonSmtpCheck";
            this.LogonSmtpCheck.Size = new System.Drawing.Size(15, 14);
            this.LogonSmtpCheck.TabIndex = 5;
            this.LogonSmtpCheck.UseVisualStyleBackColor = false;
            this.LogonSmtpCheck.CheckedChanged += new System.EventHandler(this.LogonSmtpCheck_CheckedChanged);
            // 
            // RequireSslCheck
            // 
            this.RequireSslCheck.AutoSize = true;
            this.RequireSslCheck.BackColor = System.Drawing.Color.Transparent;
            this.RequireSslCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RequireSslCheck.ForeColor = System.Drawing.Color.DimGray;
            this.RequireSslCheck.Location = new System.Drawing.Point(11, 98);
            this.RequireSslCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.RequireSslCheck.Name = "RequireSslCheck";
            this.RequireSslCheck.Size = new System.Drawing.Size(15, 14);
            this.RequireSslCheck.TabIndex = 4;
            this.RequireSslCheck.UseVisualStyleBackColor = false;
            // 
            // eMailNotifyCheck
            // 
            this.eMailNotifyCheck.AutoSize = true;
            this.eMailNotifyCheck.BackColor = System.Drawing.Color.Transparent;
            this.eMailNotifyCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.eMailNotifyCheck.ForeColor = System.Drawing.Color.DimGray;
            this.eMailNotifyCheck.Location = new System.Drawing.Point(29, 239);
            this.eMailNotifyCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.eMailNotifyCheck.Name = "eMailNotifyCheck";
            this.eMailNotifyCheck.Size = new System.Drawing.Size(15, 14);
            this.eMailNotifyCheck.TabIndex = 3;
            this.eMailNotifyCheck.UseVisualStyleBackColor = false;
            this.eMailNotifyCheck.CheckedChanged += new System.EventHandler(this.eMailNotifyCheck_CheckedChanged);
            // 
            // TimeMarkCheck
            // 
            this.TimeMarkCheck.AutoSize = true;
            this.TimeMarkCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.TimeMarkCheck.Checked = true;
            this.TimeMarkCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TimeMarkCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TimeMarkCheck.ForeColor = System.Drawing.Color.DimGray;
            this.TimeMarkCheck.Location = new System.Drawing.Point(42, 165);
            this.TimeMarkCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TimeMarkCheck.Name = "TimeMarkCheck";
            this.TimeMarkCheck.Size = new System.Drawing.Size(15, 14);
            this.TimeMarkCheck.TabIndex = 0;
            this.TimeMarkCheck.UseVisualStyleBackColor = false;
            this.TimeMarkCheck.CheckedChanged += new System.EventHandler(this.TimeMarkCheck_CheckedChanged);
            // 
            // TurnOffMonitorCheck
            // 
            this.TurnOffMonitorCheck.AutoSize = true;
            this.TurnOffMonitorCheck.BackColor = System.Drawing.Color.Transparent;
            this.TurnOffMonitorCheck.Checked = true;
            this.TurnOffMonitorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TurnOffMonitorCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TurnOffMonitorCheck.ForeColor = System.Drawing.Color.DimGray;
            this.TurnOffMonitorCheck.Location = new System.Drawing.Point(188, 165);
            this.TurnOffMonitorCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TurnOffMonitorCheck.Name = "TurnOffMonitorCheck";
            this.TurnOffMonitorCheck.Size = new System.Drawing.Size(15, 14);
            this.TurnOffMonitorCheck.TabIndex = 1;
            this.TurnOffMonitorCheck.UseVisualStyleBackColor = false;
            this.TurnOffMonitorCheck.CheckedChanged += new System.EventHandler(this.TurnOffMonitorCheck_CheckedChanged);
            // 
            // WarningMessageCheck
            // 
            this.WarningMessageCheck.AutoSize = true;
            this.WarningMessageCheck.BackColor = System.Drawing.Color.Transparent;
            this.WarningMessageCheck.Checked = true;
            this.WarningMessageCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.WarningMessageCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.WarningMessageCheck.ForeColor = System.Drawing.Color.DimGray;
            this.WarningMessageCheck.Location = new System.Drawing.Point(351, 165);
            this.WarningMessageCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.WarningMessageCheck.Name = "WarningMessageCheck";
            this.WarningMessageCheck.Size = new System.Drawing.Size(15, 14);
            this.WarningMessageCheck.TabIndex = 2;
            this.WarningMessageCheck.UseVisualStyleBackColor = false;
            this.WarningMessageCheck.CheckedChanged += new System.EventHandler(this.WarningMessageCheck_CheckedChanged);
            // 
            // panel_eMailSetting
            // 
            this.panel_eMailSetting.BackColor = System.Drawing.Color.Transparent;
            this.panel_eMailSetting.Controls.Add(this.UserNameText);
            this.panel_eMailSetting.Controls.Add(this.UserNameLabel);
            this.panel_eMailSetting.Controls.Add(this.RequireSslCheck);
            this.panel_eMailSetting.Controls.Add(this.MailToLabel);
            this.panel_eMailSetting.Controls.Add(this.LogonSmtpCheck);
            this.panel_eMailSetting.Controls.Add(this.SenderLabel);
            this.panel_eMailSetting.Controls.Add(this.PortText);
            this.panel_eMailSetting.Controls.Add(this.SenderText);
            this.panel_eMailSetting.Controls.Add(this.PasswordText);
            this.panel_eMailSetting.Controls.Add(this.SmtpServerLabel);
            this.panel_eMailSetting.Controls.Add(this.PortLabel);
            this.panel_eMailSetting.Controls.Add(this.ReceiverText);
            this.panel_eMailSetting.Controls.Add(this.PasswordLabel);
            this.panel_eMailSetting.Controls.Add(this.SmtpText);
            this.panel_eMailSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel_eMailSetting.Location = new System.Drawing.Point(30, 254);
            this.panel_eMailSetting.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel_eMailSetting.Name = "panel_eMailSetting";
            this.panel_eMailSetting.Size = new System.Drawing.Size(470, 113);
            this.panel_eMailSetting.TabIndex = 20;
            // 
            // UserNameText
            // 
            this.UserNameText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.UserNameText.Location = new System.Drawing.Point(327, 29);
            this.UserNameText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.UserNameText.Name = "UserNameText";
            this.UserNameText.Size = new System.Drawing.Size(128, 20);
            this.UserNameText.TabIndex = 6;
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.AutoSize = true;
            this.UserNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.UserNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.UserNameLabel.ForeColor = System.Drawing.Color.DimGray;
            this.UserNameLabel.Location = new System.Drawing.Point(260, 32);
            this.UserNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(0, 13);
            this.UserNameLabel.TabIndex = 20;
            // 
            // UseDefaultButton
            // 
            this.UseDefaultButton.BackColor = System.Drawing.Color.Transparent;
            this.UseDefaultButton.FlatAppearance.BorderSize = 0;
            this.UseDefaultButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.UseDefaultButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.UseDefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseDefaultButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.UseDefaultButton.Image = global::SafetyGuard.Properties.Resources.usedefault;
            this.UseDefaultButton.Location = new System.Drawing.Point(382, 182);
            this.UseDefaultButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.UseDefaultButton.Name = "UseDefaultButton";
            this.UseDefaultButton.Size = new System.Drawing.Size(104, 26);
            this.UseDefaultButton.TabIndex = 21;
            this.UseDefaultButton.TabStop = false;
            this.UseDefaultButton.UseVisualStyleBackColor = false;
            this.UseDefaultButton.MouseLeave += new System.EventHandler(this.UseDefaultButton_MouseLeave);
            this.UseDefaultButton.Click += new System.EventHandler(this.UseDefaultButton_Click);
            this.UseDefaultButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UseDefaultButton_MouseDown);
            this.UseDefaultButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UseDefaultButton_MouseUp);
            this.UseDefaultButton.MouseEnter += new System.EventHandler(this.UseDefaultButton_MouseEnter);
            // 
            // AccountText
            // 
            this.AccountText.Location = new System.Drawing.Point(83, 6);
            this.AccountText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.AccountText.Name = "AccountText";
            this.AccountText.Size = new System.Drawing.Size(132, 20);
            this.AccountText.TabIndex = 0;
            // 
            // SmsPasswordText
            // 
            this.SmsPasswordText.Location = new System.Drawing.Point(83, 29);
            this.SmsPasswordText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.SmsPasswordText.Name = "SmsPasswordText";
            this.SmsPasswordText.Size = new System.Drawing.Size(132, 20);
            this.SmsPasswordText.TabIndex = 1;
            this.SmsPasswordText.UseSystemPasswordChar = true;
            // 
            // PhoneNumText
            // 
            this.PhoneNumText.Location = new System.Drawing.Point(327, 6);
            this.PhoneNumText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.PhoneNumText.Name = "PhoneNumText";
            this.PhoneNumText.Size = new System.Drawing.Size(128, 20);
            this.PhoneNumText.TabIndex = 2;
            // 
            // AccountLabel
            // 
            this.AccountLabel.AutoSize = true;
            this.AccountLabel.BackColor = System.Drawing.Color.Transparent;
            this.AccountLabel.ForeColor = System.Drawing.Color.DimGray;
            this.AccountLabel.Location = new System.Drawing.Point(8, 9);
            this.AccountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(0, 13);
            this.AccountLabel.TabIndex = 25;
            // 
            // SmsPasswordLabel
            // 
            this.SmsPasswordLabel.AutoSize = true;
            this.SmsPasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.SmsPasswordLabel.ForeColor = System.Drawing.Color.DimGray;
            this.SmsPasswordLabel.Location = new System.Drawing.Point(8, 32);
            this.SmsPasswordLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SmsPasswordLabel.Name = "SmsPasswordLabel";
            this.SmsPasswordLabel.Size = new System.Drawing.Size(0, 13);
            this.SmsPasswordLabel.TabIndex = 26;
            // 
            // PhoneNumLabel
            // 
            this.PhoneNumLabel.AutoSize = true;
            this.PhoneNumLabel.BackColor = System.Drawing.Color.Transparent;
            this.PhoneNumLabel.ForeColor = System.Drawing.Color.DimGray;
            this.PhoneNumLabel.Location = new System.Drawing.Point(238, 9);
            this.PhoneNumLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.PhoneNumLabel.Name = "PhoneNumLabel";
            this.PhoneNumLabel.Size = new System.Drawing.Size(0, 13);
            this.PhoneNumLabel.TabIndex = 27;
            // 
            // SmsNotifyCheck
            // 
            this.SmsNotifyCheck.AutoSize = true;
            this.SmsNotifyCheck.BackColor = System.Drawing.Color.Transparent;
            this.SmsNotifyCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SmsNotifyCheck.ForeColor = System.Drawing.Color.DimGray;
            this.SmsNotifyCheck.Location = new System.Drawing.Point(30, 430);
            this.SmsNotifyCheck.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.SmsNotifyCheck.Name = "SmsNotifyCheck";
            this.SmsNotifyCheck.Size = new System.Drawing.Size(15, 14);
            this.SmsNotifyCheck.TabIndex = 28;
            this.SmsNotifyCheck.UseVisualStyleBackColor = false;
            this.SmsNotifyCheck.CheckedChanged += new System.EventHandler(this.SmsNotifyCheck_CheckedChanged);
            // 
            // panel_SmsSetting
            // 
            this.panel_SmsSetting.BackColor = System.Drawing.Color.Transparent;
            this.panel_SmsSetting.Controls.Add(this.SmsPasswordText);
            this.panel_SmsSetting.Controls.Add(this.PhoneNumLabel);
            this.panel_SmsSetting.Controls.Add(this.AccountText);
            this.panel_SmsSetting.Controls.Add(this.SmsPasswordLabel);
            this.panel_SmsSetting.Controls.Add(this.PhoneNumText);
            this.panel_SmsSetting.Controls.Add(this.AccountLabel);
            this.panel_SmsSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel_SmsSetting.Location = new System.Drawing.Point(30, 446);
            this.panel_SmsSetting.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel_SmsSetting.Name = "panel_SmsSetting";
            this.panel_SmsSetting.Size = new System.Drawing.Size(470, 61);
            this.panel_SmsSetting.TabIndex = 29;
            // 
            // SmsUpdateButton
            // 
            this.SmsUpdateButton.BackColor = System.Drawing.Color.Transparent;
            this.SmsUpdateButton.FlatAppearance.BorderSize = 0;
            this.SmsUpdateButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SmsUpdateButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SmsUpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SmsUpdateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SmsUpdateButton.Image = global::SafetyGuard.Properties.Resources.update;
            this.SmsUpdateButton.Location = new System.Drawing.Point(380, 482);
            this.SmsUpdateButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.SmsUpdateButton.Name = "SmsUpdateButton";
            this.SmsUpdateButton.Size = new System.Drawing.Size(107, 25);
            this.SmsUpdateButton.TabIndex = 30;
            this.SmsUpdateButton.TabStop = false;
            this.SmsUpdateButton.UseVisualStyleBackColor = false;
            this.SmsUpdateButton.MouseLeave += new System.EventHandler(this.SmsUpdateButton_MouseLeave);
            this.SmsUpdateButton.Click += new System.EventHandler(this.SmsUpdateButton_Click);
            this.SmsUpdateButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SmsUpdateButton_MouseDown);
            this.SmsUpdateButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SmsUpdateButton_MouseUp);
            this.SmsUpdateButton.MouseEnter += new System.EventHandler(this.SmsUpdateButton_MouseEnter);
            // 
            // OptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.Controls.Add(this.SmsUpdateButton);
            this.Controls.Add(this.SmsNotifyCheck);
            this.Controls.Add(this.UseDefaultButton);
            this.Controls.Add(this.WarningMessageCheck);
            this.Controls.Add(this.TurnOffMonitorCheck);
            this.Controls.Add(this.TimeMarkCheck);
            this.Controls.Add(this.eMailNotifyCheck);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.panel_eMailSetting);
            this.Controls.Add(this.panel_SmsSetting);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "OptionPage";
            this.Size = new System.Drawing.Size(517, 599);
            this.Load += new System.EventHandler(this.OptionPage_Load);
            this.panel_eMailSetting.ResumeLayout(false);
            this.panel_eMailSetting.PerformLayout();
            this.panel_SmsSetting.ResumeLayout(false);
            this.panel_SmsSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
