/*
 * Stores the program's settings as named values under one current-user registry key and reads them
 * back into an OptionData struct. Load starts from built-in defaults, and if any read or cast
 * fails it writes its current values to the registry so the key and its values exist for the next
 * call. Save writes every field and reports a failure in a message box. The two password fields
 * pass through Protect on save and Unprotect on load, which use Windows DPAPI for the current user
 * plus Base64, so the result fits a string value. OptionKey holds the value names both methods
 * share.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SafetyGuard
{
	class RegData
	{
		const string _userRoot = "HKEY_CURRENT_USER";
		const string _subKey = @"Software\cyralio\Safety Guard";
		/// <summary>
		/// Full path in the form Registry.GetValue and Registry.SetValue take, with the hive name
		/// as its prefix; SetValue creates the key if it is absent.
		/// </summary>
		const string _keyName = _userRoot + "\\" + _subKey;

        //實現各種設定資料load save功能
        //OptionKey
        internal class OptionKey
        {        
            public const string RECORD_TIME_MARK = "RecordTimeMark";
            public const string TURN_OFF_MONITOR = "TurnOffMonitor";
            public const string WARNING_MESSAGE = "WarningMessage";
            public const string SENDER = "Sender";
            /// <summary>
            /// The value name is spelled as it is stored; changing the string would make Load miss
            /// values saved under this name and fall back to the default.
            /// </summary>
            public const string RECEIVER = "Reciver";
            public const string SMTP_SERVER = "SmtpServer";
            public const string USERNAME = "UserName";
            /// <summary>
            /// This value holds the Base64 text from Protect, not the password itself; SMS_PASSWORD
            /// is stored the same way.
            /// </summary>
            public const string PASSWORD = "PD";
            public const string PORT = "Port";
            public const string EMAIL_NOTIFY = "eMailNotify";
            public const string LOGON_SMTP_SERVER = "LogonSmtpServer";
            public const string REQUIRE_SSL = "RequireSSL";
            //Sms
            public const string SMS_NOTIFY = "SmsNotify";
            public const string SMS_ACCOUNT = "Account";
            public const string SMS_PASSWORD = "PW";
            public const string PHONE_NUMBER = "PhoneNumber";
        }

        /// <summary>
        /// Int members are written as registry DWORDs and string members as string values; Load
        /// fills every member, while a default-constructed struct has null strings.
        /// </summary>
        public struct OptionData
        {

            public int RecordTimeMark;
            public int TurnOffMonitor;
            public int WarningMessage;
            public int eMailNotify;
            public int LogonSmtpServer;
            public int RequireSSL;
            public string Sender;
            public string Receiver;
            public string SmtpServer;
            public string UserName;
            public string Password;
            public string Port;
            //SMS
            public int EnableSmsNotify;
            public string SmsAccount;
            public string SmsPassword;
            public string PhoneNumber;
        }

        /// <summary>
        /// Returns true only when every value was read and cast; regData is assigned on both paths,
        /// so the caller always gets at least the defaults.
        /// </summary>
        public bool Load(out OptionData regData)
        {
            bool ret = false;

            OptionData tmp = new OptionData();
            tmp.TurnOffMonitor = 1;
            tmp.WarningMessage = 1;
            tmp.RecordTimeMark = 1;
            tmp.Sender = "";
            tmp.Receiver = "";
            tmp.SmtpServer = "";
            tmp.UserName  = "";        
            tmp.Password = "";
            tmp.Port = "";
            tmp.eMailNotify = 0;
            tmp.LogonSmtpServer = 0;
            tmp.RequireSSL =0;
            tmp.EnableSmsNotify =0;
            tmp.SmsAccount = "";
            tmp.SmsPassword = "";
            tmp.PhoneNumber = "";


            // If the key does not exist, Registry.GetValue returns null rather than the default,
            // so the first cast to int throws and control goes to the catch; a missing value under
            // an existing key yields the default instead. A value stored with a different registry
            // type also throws at its cast.
            try
            {
                //參數資料
                tmp.TurnOffMonitor = (int)Registry.GetValue(_keyName, OptionKey.TURN_OFF_MONITOR, 1);
                tmp.WarningMessage = (int)Registry.GetValue(_keyName, OptionKey.WARNING_MESSAGE, 1);
                tmp.RecordTimeMark = (int)Registry.GetValue(_keyName, OptionKey.RECORD_TIME_MARK, 1);
                tmp.Sender = (string)Registry.GetValue(_keyName, OptionKey.SENDER, "");
                tmp.Receiver =(string)Registry.GetValue(_keyName, OptionKey.RECEIVER, "");
                tmp.SmtpServer = (string)Registry.GetValue(_keyName, OptionKey.SMTP_SERVER, "");
                tmp.UserName = (string)Registry.GetValue(_keyName, OptionKey.USERNAME, "");      
                // Unprotect returns its input unchanged when it cannot decode it, so a value that
                // was never encrypted still loads.
                tmp.Password = Unprotect((string)Registry.GetValue(_keyName, OptionKey.PASSWORD, ""));
                tmp.Port = (string)Registry.GetValue(_keyName, OptionKey.PORT, "");
                tmp.eMailNotify = (int)Registry.GetValue(_keyName, OptionKey.EMAIL_NOTIFY, 0);
                tmp.LogonSmtpServer = (int)Registry.GetValue(_keyName, OptionKey.LOGON_SMTP_SERVER, 0);
                tmp.RequireSSL = (int)Registry.GetValue(_keyName, OptionKey.REQUIRE_SSL, 0);

                //Sms
                tmp.EnableSmsNotify=(int)Registry.GetValue(_keyName, OptionKey.SMS_NOTIFY, 0);
                tmp.SmsAccount = (string)Registry.GetValue(_keyName, OptionKey.SMS_ACCOUNT, "");
                tmp.SmsPassword = Unprotect((string)Registry.GetValue(_keyName, OptionKey.SMS_PASSWORD, ""));
                tmp.PhoneNumber = (string)Registry.GetValue(_keyName, OptionKey.PHONE_NUMBER, "");

                ret = true;
            }
            catch (Exception)
            {
                //參數資料
                Registry.SetValue(_keyName, OptionKey.TURN_OFF_MONITOR, tmp.TurnOffMonitor);
                // Writes tmp back as it stands: fields read before the failing cast keep their
                // read values, and later ones keep their defaults. Each int becomes a DWORD, so
                // the casts succeed on the next Load. Exceptions thrown by these writes are not
                // caught and leave Load.
                Registry.SetValue(_keyName, OptionKey.WARNING_MESSAGE,tmp.WarningMessage);
                Registry.SetValue(_keyName, OptionKey.RECORD_TIME_MARK, tmp.RecordTimeMark);           
                Registry.SetValue(_keyName, OptionKey.SENDER, tmp.Sender);
                Registry.SetValue(_keyName, OptionKey.RECEIVER, tmp.Receiver);
                Registry.SetValue(_keyName, OptionKey.SMTP_SERVER, tmp.SmtpServer);
                Registry.SetValue(_keyName, OptionKey.USERNAME, tmp.UserName);
                Registry.SetValue(_keyName, OptionKey.PASSWORD, tmp.Password);
                Registry.SetValue(_keyName, OptionKey.PORT, tmp.Port);
                Registry.SetValue(_keyName, OptionKey.EMAIL_NOTIFY, tmp.eMailNotify);
                Registry.SetValue(_keyName, OptionKey.LOGON_SMTP_SERVER, tmp.LogonSmtpServer);
                Registry.SetValue(_keyName, OptionKey.REQUIRE_SSL, tmp.RequireSSL);

                //Sms
                Registry.SetValue(_keyName, OptionKey.SMS_NOTIFY, tmp.EnableSmsNotify);
                Registry.SetValue(_keyName, OptionKey.SMS_ACCOUNT, tmp.SmsAccount);
                Registry.SetValue(_keyName, OptionKey.SMS_PASSWORD, tmp.SmsPassword);
                Registry.SetValue(_keyName, OptionKey.PHONE_NUMBER, tmp.PhoneNumber);
            }
            regData = tmp;
            return ret;
        }
        /// <summary>
        /// Writes every field and encrypts the two passwords; returns false after showing the
        /// exception message. The writes are not grouped, so values written before a failure stay
        /// in the registry. For example, a null Port throws at its SetValue after Sender through
        /// the password are already stored.
        /// </summary>
        public bool Save(OptionData data)
        {
            bool ret = false;
            try
            {
                //參數資料
                Registry.SetValue(_keyName, OptionKey.TURN_OFF_MONITOR, data.TurnOffMonitor);
                Registry.SetValue(_keyName, OptionKey.WARNING_MESSAGE,data.WarningMessage);
                Registry.SetValue(_keyName, OptionKey.RECORD_TIME_MARK, data.RecordTimeMark);           
                Registry.SetValue(_keyName, OptionKey.SENDER, data.Sender);
                Registry.SetValue(_keyName, OptionKey.RECEIVER, data.Receiver);
                Registry.SetValue(_keyName, OptionKey.SMTP_SERVER, data.SmtpServer);
                Registry.SetValue(_keyName, OptionKey.USERNAME, data.UserName);
                // Protect throws on a null password, and the catch below reports it like any other
                // failed write.
                Registry.SetValue(_keyName, OptionKey.PASSWORD, Protect(data.Password));
                Registry.SetValue(_keyName, OptionKey.PORT, data.Port);
                Registry.SetValue(_keyName, OptionKey.EMAIL_NOTIFY, data.eMailNotify);                
                Registry.SetValue(_keyName, OptionKey.LOGON_SMTP_SERVER, data.LogonSmtpServer);
                Registry.SetValue(_keyName, OptionKey.REQUIRE_SSL, data.RequireSSL);

                //Sms
                Registry.SetValue(_keyName, OptionKey.SMS_NOTIFY, data.EnableSmsNotify);
                Registry.SetValue(_keyName, OptionKey.SMS_ACCOUNT, data.SmsAccount);
                Registry.SetValue(_keyName, OptionKey.SMS_PASSWORD, Protect(data.SmsPassword));
                Registry.SetValue(_keyName, OptionKey.PHONE_NUMBER, data.PhoneNumber);
                ret = true;

            }
            catch (Exception err)
            {
                // Shows only the message text; the caller learns of the failure through the false
                // return.
                MessageBox.Show(err.Message);
              
            }

            return ret;
        }  

        //密碼以目前使用者的 DPAPI 加密後存入
        static string Protect(string text)
        {
            // Encrypts the UTF-8 bytes with DPAPI under the current Windows user with no extra
            // entropy, so only that user can decrypt them; Base64 turns the bytes into text for a
            // string value.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses Protect. Any failure, such as text that is not Base64 or data protected under
        /// another user, makes it return its input unchanged.
        /// </summary>
        static string Unprotect(string text)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (Exception)
            {
                return text; //加密前存入的明文密碼
            }
        }
   	}
}
