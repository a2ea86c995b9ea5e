// Stand-in for Redemption (the Outlook MAPI library): only the session, its account list and the
// message it opens by EntryID, which it saves as RFC 822 (written by MimeKit). A session's accounts
// and mails are those of the profile it is attached to: tests put a MAPIProfile into the Outlook
// NameSpace.MAPIOBJECT, which the add-in copies to RDOSession.MAPIOBJECT.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using MimeKit;

namespace Redemption
{
    public static class RedemptionLoader
    {
        public static RDOSession new_RDOSession() => new RDOSession();
    }

    /// <summary>What NameSpace.MAPIOBJECT stands for: the profile's accounts and the mails its stores hold.</summary>
    public class MAPIProfile
    {
        public RDOAccounts Accounts { get; } = new RDOAccounts();
        public List<MailItem> Mails { get; } = new List<MailItem>();
    }

    public class RDOSession
    {
        private const int MapiENotFound = unchecked((int)0x8004010F);

        public object MAPIOBJECT { get; set; }

        public RDOAccounts Accounts => (MAPIOBJECT as MAPIProfile)?.Accounts ?? new RDOAccounts();

        /// <summary>The profile's mail with that EntryID; MAPI_E_NOT_FOUND when the profile has none.</summary>
        public RDOMail GetMessageFromID(string entryID)
        {
            var mail = (MAPIOBJECT as MAPIProfile)?.Mails.FirstOrDefault(m => entryID != null && m.EntryID == entryID);
            if (mail == null)
                throw new COMException("The message with EntryID " + entryID + " was not found.", MapiENotFound);
            return new RDOMail(mail);
        }
    }

    public class RDOMail
    {
        private const int OlRfc822 = 1024;
        private readonly MailItem _mail;

        public RDOMail(MailItem mail)
        {
            _mail = mail;
        }

        /// <summary>Writes the mail to path as RFC 822; the stand-in knows no other format.</summary>
        public void SaveAs(string path, int type)
        {
            if (type != OlRfc822)
                throw new NotSupportedException("The stand-in saves messages as RFC 822 (1024) only, not as " + type + ".");
            var message = new MimeMessage { Subject = _mail.Subject };
            if (_mail.SentOn != default)
                message.Date = _mail.SentOn;
            if (_mail.SenderEmailAddress != null)
                message.From.Add(new MailboxAddress(_mail.SenderName, _mail.SenderEmailAddress));
            foreach (var recipient in _mail.Recipients)
            {
                var list = recipient.Type == (int)OlMailRecipientType.olTo ? message.To
                    : recipient.Type == (int)OlMailRecipientType.olCC ? message.Cc : message.Bcc;
                list.Add(new MailboxAddress(recipient.Name, recipient.Address));
            }
            var body = new BodyBuilder { TextBody = _mail.Body, HtmlBody = _mail.HTMLBody };
            foreach (var attachment in _mail.Attachments)
                body.Attachments.Add(attachment.FileName, attachment.Content ?? new byte[0]);
            message.Body = body.ToMessageBody();
            message.Prepare(EncodingConstraint.SevenBit);
            message.WriteTo(path);
        }
    }

    public class RDOAccounts : Collection<RDOAccount>
    {
    }

    public class RDOAccount
    {
        public string Name { get; set; }
        public string SMTPAddress { get; set; }
    }
}
