// Stand-in for Microsoft.Office.Interop.Outlook, the COM interop of Microsoft Outlook, which needs
// Outlook on Windows. Only the members that the program uses: there is no profile to sign in to,
// and Send writes the message as an .eml file into the outbox folder
// Documents/Daily Email/Outbox instead of handing it to a mail server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public enum OlImportance { olImportanceNormal = 1, olImportanceHigh = 2 }

    public class Application
    {
        public NameSpace GetNamespace(string type) { return new NameSpace(); }

        public MailItem CreateItem(OlItemType itemType) { return new MailItem(); }
    }

    public interface _NameSpace
    {
        void Logon(object profile, object password, object showDialog, object newSession);
        void Logoff();
    }

    public class NameSpace : _NameSpace
    {
        public void Logon(object profile, object password, object showDialog, object newSession) { }

        public void Logoff() { }
    }

    public class MailItem
    {
        public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
        public string Subject { get; set; }
        public string HTMLBody { get; set; }
        public Recipients Recipients { get; } = new Recipients();
        public Attachments Attachments { get; } = new Attachments();

        public void Send()
        {
            string outbox = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Daily Email", "Outbox");
            Directory.CreateDirectory(outbox);
            using (var message = new MailMessage { From = new MailAddress(Environment.UserName + "@localhost"), Subject = Subject, Body = HTMLBody, IsBodyHtml = true })
            using (var client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = outbox })
            {
                message.Priority = Importance == OlImportance.olImportanceHigh ? MailPriority.High : MailPriority.Normal;
                foreach (Recipient recipient in Recipients.List)
                {
                    message.To.Add(recipient.Address);
                }
                foreach (string file in Attachments.Files)
                {
                    message.Attachments.Add(new Attachment(file));
                }
                client.Send(message);
            }
        }
    }

    public class Recipients
    {
        internal readonly List<Recipient> List = new List<Recipient>();

        public Recipient Add(string name)
        {
            var recipient = new Recipient { Address = name };
            List.Add(recipient);
            return recipient;
        }
    }

    public class Recipient
    {
        internal string Address;

        /// <summary>There is no address book: an address resolves when it is a valid mail address.</summary>
        public bool Resolve()
        {
            try { return new MailAddress(Address).Address == Address; }
            catch (FormatException) { return false; }
        }
    }

    public class Attachments
    {
        internal readonly List<string> Files = new List<string>();

        public void Add(object source, object type, object position, object displayName)
        {
            Files.Add((string)source);
        }
    }
}
