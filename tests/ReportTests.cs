/*
 * Tests the error-report path: CreateNewMailItem must open a visible draft to the given address,
 * with subject and body unchanged, for both an Exchange and an SMTP current user, and ReportBug
 * must create nothing while bug reports are not enabled.
 */
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace e_spis_Outlook_plugin.Tests
{
    /// <summary>
    /// Ribbon1.OnError's report draft: MailProcessor.ReportBug and CreateNewMailItem.
    /// </summary>
    public class ReportTests : AddInTest
    {
        [Theory]
        [InlineData("EX")]
        [InlineData("SMTP")]
        public void DraftIsDisplayedToTheGivenRecipient(string userType)
        {
            // An Exchange user with no manager in the directory, and an internet-mail user.
            var currentUser = Application.Session.CurrentUser.AddressEntry;
            currentUser.Type = userType;
            currentUser.ExchangeUser = new ExchangeUser { PrimarySmtpAddress = "novak@urad.example" };

            MailProcessor.CreateNewMailItem(Application, "support@helpdesk.example", "[ESpisOfficePlugin]: Chyba: ", "Popis chyby");

            // CreatedItems collects each item the Application creates, so exactly one draft is
            // expected.
            var draft = (MailItem)Assert.Single(Application.CreatedItems);
            Assert.True(draft.Displayed);
            Assert.Equal("support@helpdesk.example", Assert.Single(draft.Recipients).Address);
            Assert.Equal("[ESpisOfficePlugin]: Chyba: ", draft.Subject);
            Assert.Equal("Popis chyby", draft.Body);
        }

        [Fact]
        public void BugReportsStayOffUntilEnabled()
        {
            Application.Session.CurrentUser.AddressEntry.Type = "EX";

            // The registry is cleared for each test, so reporting stays off and no draft is
            // created.
            new MailProcessor(Application, Log).ReportBug("Popis chyby");

            Assert.Empty(Application.CreatedItems);
        }
    }
}
