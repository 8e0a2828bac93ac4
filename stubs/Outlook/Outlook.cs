// Stand-in for Microsoft Outlook automation: only the members the e-mail step calls. Outlook is not
// on these machines: a message sent, shown in its send dialog or saved among the drafts is written
// as a .eml file into the subfolder Envoyes, Affiches or Brouillons of Application.Folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }

    /// <summary>The Outlook application; only mail items are created.</summary>
    public class Application
    {
        /// <summary>Stand-in only: the folder under which the messages are written.</summary>
        public static string Folder { get; set; }

        public object CreateItem(OlItemType itemType)
        {
            return new MailItem();
        }
    }

    /// <summary>The attachments of a mail item: file paths.</summary>
    public class Attachments
    {
        internal readonly List<string> Files = new List<string>();

        public object Add(object Source)
        {
            Files.Add((string)Source);
            return Source;
        }
    }

    /// <summary>A mail item. Recipient lists are separated by semicolons.</summary>
    public class MailItem
    {
        public MailItem()
        {
            To = CC = BCC = Subject = Body = HTMLBody = SentOnBehalfOfName = "";
            Importance = OlImportance.olImportanceNormal;
            Attachments = new Attachments();
        }

        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string SentOnBehalfOfName { get; set; }
        public OlImportance Importance { get; set; }
        public int InternetCodepage { get; set; }
        public bool ReadReceiptRequested { get; set; }
        public bool OriginatorDeliveryReportRequested { get; set; }
        public Attachments Attachments { get; private set; }

        public void Send()
        {
            write("Envoyes");
        }

        /// <summary>
        /// Modal is ignored and no window opens in this stub, unlike Outlook, where Display shows
        /// the message in a window, a modal one when Modal is true.
        /// </summary>
        public void Display(object Modal = null)
        {
            write("Affiches");
        }

        public void Save()
        {
            write("Brouillons");
        }

        private void write(string subfolder)
        {
            string folder = Path.Combine(Application.Folder ?? Path.GetTempPath(), subfolder);
            Directory.CreateDirectory(folder);
            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress(SentOnBehalfOfName != "" ? SentOnBehalfOfName : Environment.UserName + "@localhost");
                add(message.To, To);
                add(message.CC, CC);
                add(message.Bcc, BCC);
                message.Subject = Subject;
                message.IsBodyHtml = HTMLBody != "";
                message.Body = message.IsBodyHtml ? HTMLBody : Body;
                if (InternetCodepage > 0)
                {
                    message.SubjectEncoding = message.BodyEncoding = Encoding.GetEncoding(InternetCodepage);
                }
                message.Priority = Importance == OlImportance.olImportanceHigh ? MailPriority.High : Importance == OlImportance.olImportanceLow ? MailPriority.Low : MailPriority.Normal;
                if (ReadReceiptRequested)
                {
                    message.Headers.Add("Disposition-Notification-To", message.From.Address);
                }
                if (OriginatorDeliveryReportRequested)
                {
                    message.Headers.Add("Return-Receipt-To", message.From.Address);
                }
                foreach (string file in Attachments.Files)
                {
                    message.Attachments.Add(new Attachment(file));
                }
                using (SmtpClient client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = Path.GetFullPath(folder) })
                {
                    client.Send(message);
                }
            }
        }

        private static void add(MailAddressCollection addresses, string list)
        {
            foreach (string address in list.Split(';'))
            {
                if (address.Trim() != "")
                {
                    addresses.Add(new MailAddress(address.Trim()));
                }
            }
        }
    }
}
