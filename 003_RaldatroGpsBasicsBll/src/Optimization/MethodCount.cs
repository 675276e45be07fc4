/*
 * Counts interface errors per method name in a repository counter and emails a report on every
 * fifth error. SendMessageEmail reads the receiver and CC list from app settings, bumps the
 * counter through MethodErrorCount, and calls SendEmail only when the count is a multiple of five
 * and the receiver is not empty. SendEmail builds and sends the message, and it logs any failure
 * instead of throwing.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Configuration;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.Framework.Log;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.Optimization
{
    public class MethodCount
    {
        public void SendMessageEmail(string method, string content)
        {
            string receiver = ConfigurationManager.AppSettings["receiver"];
            // CC addresses are comma-separated, and empty pieces such as a trailing comma are
            // dropped.
            string[] carbonCopy = ConfigurationManager.AppSettings["cCopy"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // The counter is incremented on every call, even when no mail is sent. A count of 5 or
            // 10 sends a mail, while 6 through 9 do not.
            if (MethodErrorCount(method) % 5 == 0)
            {
                if (receiver != "")
                {
                    SendEmail(receiver, carbonCopy, string.Format("[{0}接口异常]", method), content);
                }
            }
        }

        private int MethodErrorCount(string method)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var count = factory.CreateArithmometer<GpsModel.MethodCount>();
            // Each method name has its own "MethodErrorCount" field, so errors from different
            // methods are counted separately.
            return (int)count.Increment(method, "MethodErrorCount", 1);
        }

        private void MethodAmount(string method)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var count = factory.CreateArithmometer<GpsModel.MethodCount>();
            count.Increment(method, "MethodAmount", 1);
        }

        private void SendEmail(string receiver, string[] carbonCopy, string title, string content)
        {
            try
            {
                string sender = ConfigurationManager.AppSettings["emailAccount"];
                string passWord = ConfigurationManager.AppSettings["emailPassword"];

                MailMessage mail = new MailMessage();
                MailAddress from = new MailAddress(sender);
                mail.From = from;
                mail.To.Add(receiver);
                for (var i = 0; i < carbonCopy.Length; i++)
                {
                    mail.CC.Add(carbonCopy[i]);
                }
                mail.Subject = title;
                mail.Body = content;
                // The SMTP host and port 25 are fixed here, with SSL on. The login uses the sender
                // account and password from app settings.
                SmtpClient smtpClient = new SmtpClient("smtp.qq.com", 25);
                smtpClient.Credentials = new NetworkCredential(sender, passWord);
                smtpClient.EnableSsl = true;
                smtpClient.Send(mail);
            }
            catch (System.Exception ex)
            {
                // Any failure while building or sending the mail is logged here, so the caller
                // never sees it.
                Logger.Error(ex.Message, ex);
            }
        }
    }
}
