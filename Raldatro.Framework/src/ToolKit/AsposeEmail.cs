using System.Net.Mail;

namespace Raldatro.Framework.ToolKit
{
    /// <summary>
    /// Sends plain-text mail through the SMTP server and sender address of the configuration's
    /// system.net/mailSettings/smtp section.
    /// </summary>
    public static class AsposeEmail
    {
        public static void SendEaml(string subject, string body, string to)
        {
            using (var message = new MailMessage())
            using (var client = new SmtpClient())
            {
                message.To.Add(to);
                message.Subject = subject;
                message.Body = body;
                client.Send(message);
            }
        }
    }
}
