// Stand-in for the SMS gateway service, which can't be had here: it refuses an empty account, password or
// phone number, and otherwise appends the message with its number to the outbox file
// SafetyGuard-sms-outbox.txt in the temporary folder ($TMPDIR, else /tmp).
using System;
using System.IO;

namespace Sms
{
    public static class SmsGateway
    {
        private static readonly string Outbox = Path.Combine(Path.GetTempPath(), "SafetyGuard-sms-outbox.txt");

        public static bool Send(string account, string password, string phoneNumber, string message)
        {
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(phoneNumber))
                return false;

            File.AppendAllText(Outbox, string.Format("{0:yyyy/MM/dd HH:mm:ss} to {1}: {2}{3}", DateTime.Now, phoneNumber, message, Environment.NewLine));
            return true;
        }
    }
}
