using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace e_spis_Outlook_plugin.Tests
{
    /// <summary>
    /// Ribbon1.OnError's report draft: MailProcessor.ReportBug and CreateNewMailItem.
    /// </summary>
    public class ReportTests : AddInTest
    {
        [Fact]
        public void ExchangeUserGetsADisplayedDraftToTheManager()
        {
            var currentUser = Application.Session.CurrentUser.AddressEntry;
            currentUser.Type = "EX";
            currentUser.ExchangeUser = new ExchangeUser { Manager = new ExchangeUser { PrimarySmtpAddress = "vedouci@urad.example" } };

            MailProcessor.CreateNewMailItem(Application, "support@helpdesk.example", "[ESpisOfficePlugin]: Chyba: ", "Popis chyby");

            var draft = (MailItem)Assert.Single(Application.CreatedItems);
            Assert.True(draft.Displayed);
            Assert.Equal("vedouci@urad.example", Assert.Single(draft.Recipients).Address);
            Assert.Equal("[ESpisOfficePlugin]: Chyba: ", draft.Subject);
            Assert.Equal("Popis chyby", draft.Body);
        }

        [Fact]
        public void OtherUsersGetNoDraft()
        {
            MailProcessor.CreateNewMailItem(Application, "support@helpdesk.example", "[ESpisOfficePlugin]: Chyba: ", "Popis chyby");

            var item = (MailItem)Assert.Single(Application.CreatedItems);
            Assert.False(item.Displayed);
            Assert.Empty(item.Recipients);
        }

        [Fact]
        public void BugReportsStayOffUntilEnabled()
        {
            Application.Session.CurrentUser.AddressEntry.Type = "EX";

            new MailProcessor(Application, Log).ReportBug("Popis chyby");

            Assert.Empty(Application.CreatedItems);
        }
    }
}
