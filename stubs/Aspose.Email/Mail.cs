// Stands in for Aspose.Email.Mail (SmtpClient, MailMessage, MailAddress, MailAddressCollection,
// Attachment, AttachmentCollection): the members PridalinMail calls, over System.Net.Mail. Mail is
// sent as plain SMTP (no TLS), with AUTH when a user name is set. Save writes the message in .eml
// (MIME) form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Aspose.Email.Mail
{
    public class MailAddress
    {
        internal System.Net.Mail.MailAddress Address { get; }

        public MailAddress(string address)
        {
            Address = new System.Net.Mail.MailAddress(address);
        }

        public MailAddress(string address, string displayName)
        {
            Address = new System.Net.Mail.MailAddress(address, displayName);
        }

        public override string ToString()
        {
            return Address.ToString();
        }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        /// <summary>
        /// A single address where a collection is expected (message.To = address).
        /// </summary>
        public static implicit operator MailAddressCollection(MailAddress address)
        {
            return new MailAddressCollection { address };
        }
    }

    public class Attachment
    {
        private readonly string _name;
        private readonly byte[] _content;

        /// <summary>
        /// Reads the file now, so a missing file fails here.
        /// </summary>
        public Attachment(string fileName)
        {
            _content = File.ReadAllBytes(fileName);
            _name = Path.GetFileName(fileName);
        }

        internal System.Net.Mail.Attachment ToNet()
        {
            var attachment = new System.Net.Mail.Attachment(new MemoryStream(_content, false), _name, System.Net.Mime.MediaTypeNames.Application.Octet);
            attachment.ContentDisposition.FileName = _name;
            return attachment;
        }
    }

    public class AttachmentCollection : List<Attachment>
    {
    }

    public class MailMessage : IDisposable
    {
        public MailMessage()
        {
            To = new MailAddressCollection();
            CC = new MailAddressCollection();
            Attachments = new AttachmentCollection();
        }

        public string Subject { get; set; }

        public MailAddress From { get; set; }

        public MailAddressCollection To { get; set; }

        public MailAddressCollection CC { get; set; }

        public string HtmlBody { get; set; }

        public AttachmentCollection Attachments { get; }

        internal System.Net.Mail.MailMessage ToNet()
        {
            var message = new System.Net.Mail.MailMessage
            {
                From = From.Address,
                Subject = Subject ?? "",
                SubjectEncoding = new UTF8Encoding(false),
                Body = HtmlBody ?? "",
                BodyEncoding = new UTF8Encoding(false),
                IsBodyHtml = true
            };
            foreach (MailAddress address in To)
                message.To.Add(address.Address);
            foreach (MailAddress address in CC)
                message.CC.Add(address.Address);
            foreach (Attachment attachment in Attachments)
                message.Attachments.Add(attachment.ToNet());
            return message;
        }

        /// <summary>
        /// Writes the message as an .eml file (through System.Net.Mail's pickup-folder delivery).
        /// </summary>
        public void Save(string fileName)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (var client = new System.Net.Mail.SmtpClient { DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = folder })
                using (System.Net.Mail.MailMessage message = ToNet())
                    client.Send(message);
                string written = Directory.GetFiles(folder).Single();
                if (File.Exists(fileName))
                    File.Delete(fileName);
                File.Move(written, fileName);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Nothing is held open: attachments were read when built.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class SmtpClient : IDisposable
    {
        public string Host { get; set; }

        public int Port { get; set; } = 25;

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Milliseconds allowed for a send.
        /// </summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// Milliseconds allowed for connecting; System.Net.Mail has one timeout for the whole send,
        /// so the send gets the larger of the two.
        /// </summary>
        public int ConnectionTimeout { get; set; } = 100000;

        public void Send(MailMessage message)
        {
            using (var client = new System.Net.Mail.SmtpClient(Host, Port))
            using (System.Net.Mail.MailMessage netMessage = message.ToNet())
            {
                client.EnableSsl = false;
                client.Timeout = Math.Max(Timeout, ConnectionTimeout);
                client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                if (!string.IsNullOrEmpty(Username))
                    client.Credentials = new NetworkCredential(Username, Password);
                client.Send(netMessage);
            }
        }

        public void Dispose()
        {
        }
    }
}
