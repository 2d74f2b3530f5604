/*
 * Sends HTML mail through an Aspose.Email SMTP client. The constructor applies the license, and
 * one of the InitSmtpClient overloads must run before SendMessage, which throws otherwise.
 * SendMessage builds a message with a sender, one recipient, an optional CC and file attachments.
 * It then sends it, or, when a debugger is attached and forceSend is false, saves it to a temp
 * file instead. Dispose releases the client if one was created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using LanvoRo;

namespace MelvoRix.Mail
{
    public class PridalinMail : IDisposable
    {
        private Aspose.Email.Mail.SmtpClient client;

        public PridalinMail()
        {
            var license = new Aspose.Email.License();
            license.SetLicense("Aspose.Total.lic");
        }

        public void InitSmtpClient(string host, string userName, string password, int port)
        {
            // Both timeouts are fixed at 5000 here rather than taken from the caller; calling
            // again replaces the client without disposing the earlier one.
            this.client = new Aspose.Email.Mail.SmtpClient
                              {
                                  Host = host,
                                  Username = userName,
                                  Password = password,
                                  Port = port,
                                  Timeout = 5000,
                                  ConnectionTimeout = 5000
                              };
        }

        /// <summary>
        /// Maps the row's SMTP columns onto the four-argument overload.
        /// </summary>
        public void InitSmtpClient(RowNmSmtpServers row)
        {
            InitSmtpClient(row.SmtpHost, row.SmtpUsername, row.SmtpPassword, row.SmtpPort);
        }

        public void SendMessage(string subject, 
                                string fromAddr, string fromDisplay,
                                string toAddr, string toDisplay,
                                string body, List<string> attachments,
                                string ccAddr, string ccDisplay,
                                bool forceSend)
        {
            // The client stays null until InitSmtpClient runs, so every send before that fails
            // here.
            if(this.client == null)
                throw new ArgumentNullException("Mail SMTP server not initialized");

            // The display-name form is used only when the name is non-empty; a null or empty name
            // gives an address-only MailAddress.
            var from = string.IsNullOrEmpty(fromDisplay) ? new Aspose.Email.Mail.MailAddress(fromAddr) : new Aspose.Email.Mail.MailAddress(fromAddr, fromDisplay);
            var to = string.IsNullOrEmpty(toDisplay) ? new Aspose.Email.Mail.MailAddress(toAddr) : new Aspose.Email.Mail.MailAddress(toAddr, toDisplay);

            using (var message = new Aspose.Email.Mail.MailMessage())
                {
                message.Subject = subject;
                message.From = from;
                message.To = to;
                message.HtmlBody = body;

                // A CC is added only for a non-empty address; ccDisplay is ignored when ccAddr is
                // empty.
                if (string.IsNullOrEmpty(ccAddr) == false)
                    {
                    var cc = string.IsNullOrEmpty(ccDisplay) ? new Aspose.Email.Mail.MailAddress(ccAddr) : new Aspose.Email.Mail.MailAddress(ccAddr, ccDisplay);
                    message.CC.Add(cc);
                    }

                // Each path becomes one attachment; a null or empty list adds none.
                if (attachments != null && attachments.Any())
                    {
                    attachments.ForEach(file => message.Attachments.Add(new Aspose.Email.Mail.Attachment(file)));
                    }

                // In this branch nothing goes over SMTP: the message is written to the temp folder
                // under a new GUID with a .mail extension, and the method waits one second before
                // returning.
                if (System.Diagnostics.Debugger.IsAttached && !forceSend)
                    {
                    var mailFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mail");
                    message.Save(mailFile);

                    Thread.Sleep(TimeSpan.FromSeconds(1));
                    }
                else
                    {
                    client.Send(message);
                    }
            }
        }

        public void Dispose()
        {
            if (this.client != null)
                this.client.Dispose();
        }
    }
}
