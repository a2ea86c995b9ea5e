/*
 * Runs a received mail with a body and one attachment through MailProcessor.GetEml, then parses
 * the returned bytes with MimeKit to check that the subject, sender, recipients, body and
 * attachment come through intact; a null mail must give null bytes.
 */
using System.IO;
using System.Linq;
using MimeKit;
using Xunit;

namespace e_spis_Outlook_plugin.Tests
{
    /// <summary>
    /// MailProcessor.GetEml: the mail saved as RFC 822 through the Redemption session.
    /// </summary>
    public class EmlTests : AddInTest
    {
        [Fact]
        public void ReceivedMailComesBackAsRfc822()
        {
            var mail = Mail(Inbox, "Žádost o informace", "jan.novak@firma.example", "Novák, Jan", MyAddress, "podatelna@urad.example");
            mail.Body = "Dobrý den, posílám žádost.";
            Attach(mail, "žádost.pdf", "%PDF-1.4 obsah");
            ((Redemption.MAPIProfile)Application.Session.MAPIOBJECT).Mails.Add(mail);

            var bytes = MailProcessor.GetEml(mail, out var mimeType);

            // For this export the out MIME type is expected to stay null.
            Assert.Null(mimeType);
            var message = MimeMessage.Load(new MemoryStream(bytes));
            Assert.Equal("Žádost o informace", message.Subject);
            Assert.Equal("jan.novak@firma.example", message.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { MyAddress, "podatelna@urad.example" }, message.To.Mailboxes.Select(m => m.Address));
            Assert.Contains("Dobrý den, posílám žádost.", message.TextBody);
            var attachment = (MimePart)message.Attachments.Single();
            Assert.Equal("žádost.pdf", attachment.FileName);
            var content = new MemoryStream();
            // DecodeTo undoes the attachment's transfer encoding, so the bytes can be compared
            // with the original UTF-8 text.
            attachment.Content.DecodeTo(content);
            Assert.Equal("%PDF-1.4 obsah", System.Text.Encoding.UTF8.GetString(content.ToArray()));

            Assert.Null(MailProcessor.GetEml(null, out mimeType));
        }
    }
}
