/*
 * Tests the register workflow without its window: a mail is selected, the repository's model and
 * view model are built, and the first attachment is filed through the service as a new document
 * whose identifiers are then written onto the mail as user properties. Further tests check how a
 * sent mail maps its recipients to parties, that exactly one mail must be selected, how the mail
 * type follows folder ancestry, sender address and times, how names split into first name and
 * surname, and how folded transport headers are joined. Each test starts with saved settings for
 * one user and place.
 */
using System;
using System.Linq;
using Common.Implementation;
using e_spis_Outlook_plugin.Properties;
using e_spis_Word_plugin;
using e_spis_Word_plugin.Helpers;
using e_spis_Word_plugin.Model;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace e_spis_Outlook_plugin.Tests
{
    /// <summary>
    /// The register job: Ribbon1.ZaevidovatCommon and UserControlZaevidovat's Zaevidovat, below
    /// their windows. GetViewModel() validates through SubjektValidation, whose result type is
    /// WPF's, so the tests map the model without it.
    /// </summary>
    [Collection("Records service")]
    public class ZaevidovatTests : AddInTest
    {
        private readonly RecordsServiceFixture _service;
        private readonly ZaevidovatRepository _zaevidovatRepository;

        public ZaevidovatTests(RecordsServiceFixture service)
        {
            _service = service;
            _zaevidovatRepository = new ZaevidovatRepository(NastaveniRepository, Log);
            SaveSettings(service.Url, "novak", "Podatelna", "FM-PODATELNA");
        }

        private ZaevidovatViewModel ViewModelOf(params MailItem[] mails)
        {
            // Selects the mails, reads them back from the active window and builds the view model
            // from the repository's model, in the order the form uses when it opens.
            SelectInExplorer(mails);
            _zaevidovatRepository.MailItems = MailProcessor.GetActiveWindowMails(Application);
            _zaevidovatRepository.MailInfos = MailProcessor.GetMailInfos(_zaevidovatRepository.MailItems, Log);
            return _zaevidovatRepository.GetViewModel(_zaevidovatRepository.GetModel());
        }

        [Fact]
        public void ReceivedMailIsFiledAsANewDocumentAndItsNumberStoredOnTheMail()
        {
            // Globals.ThisAddIn.Application is used below, so the add-in object is first created
            // over this Application.
            new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory(), Application);
            var mail = Mail(Inbox, "Žádost o informace", "jan.novak@example.cz", "Novák, Jan", MyAddress);
            Attach(mail, "zadost.pdf", "%PDF-1.4");
            var viewModel = ViewModelOf(mail);
            Assert.Equal(EnumTypEmailu.Prijaty, viewModel.TypEmailu);
            // For a received mail the sender is the only party; "surname, first name" is split at
            // the comma, and the first name keeps its leading space.
            Assert.Equal(" Jan", viewModel.Subjekty.Single().Jmeno);
            Assert.Equal("Novák", viewModel.Subjekty.Single().Prijmeni);
            Assert.Equal(MyAddress, viewModel.Adresat.Email);
            // MimeType comes from the Content-Type transport header that Mail sets.
            Assert.Equal("multipart/mixed", viewModel.MimeType);

            // The selected mail counts as the active document, and UpdateProps below writes onto
            // it, as the asserts show.
            Assert.True(WordSvcHelper.HasActiveDocument(Globals.ThisAddIn.Application));
            var documentProcessor = new DocumentProcessor(Globals.ThisAddIn.Application);
            var client = EspisSvcClient.GetClient(EspisSvcHelper.GetClientParameter(EspisSvcClient, NastaveniRepository));
            var prilohaModel = viewModel.Prilohy.First();
            // Only the first attachment's content becomes the document's file, and the document's
            // name is taken from Vec, the mail subject here.
            var request = WordSvcHelper.GetDokumentZeSouboruZalozeniRequestDokumentSouboru(viewModel.Vec, prilohaModel.GetObsah(), documentProcessor, prilohaModel.Nazev, prilohaModel.Popis);
            var result = client.DokumentZeSouboruZalozeni(request, EspisSvcHelper.GetAutorizace(viewModel.FunkcniMistoKod, viewModel.Uzivatel), out var stav);
            Assert.True(EspisSvcHelper.IsValidStavOperace(stav) && result != null);
            // Each identifier is read with ?. so that a partial result gives null here instead of
            // throwing.
            WordSvcHelper.UpdateProps(new EspisDocumentProperty
            {
                DokumentHodnotaId = result?.IdDokument?.Identifikator?.HodnotaID,
                DokumentZdrojId = result?.IdDokument?.Identifikator?.ZdrojID,
                DokumentCJ = result?.CisloJednaci,
                SouborHodnotaId = result?.Soubor?.Identifikator?.HodnotaID,
                SouborZdrojId = result?.Soubor?.Identifikator?.ZdrojID,
            });

            Assert.Equal("Žádost o informace", result.Nazev);
            Assert.Equal(result.CisloJednaci, mail.UserProperties.Find(EspisWordConstant.CustomProperty.DokumentCJ).Value);
            Assert.Equal(result.IdDokument.Identifikator.HodnotaID, mail.UserProperties.Find(EspisWordConstant.CustomProperty.DokumentHodnotaId).Value);
            Assert.Equal(result.Soubor.Identifikator.HodnotaID, mail.UserProperties.Find(EspisWordConstant.CustomProperty.SouborHodnotaId).Value);
            // The five properties are the document's value and source ids, its number, and the
            // file's value and source ids.
            Assert.Equal(5, mail.UserProperties.Count);
            Assert.Contains(client.DokumentyZpracovavane(EspisSvcHelper.GetAutorizace("FM-PODATELNA", "novak"), out _), i => i.CisloJednaci == result.CisloJednaci);
        }

        [Fact]
        public void SentMailsPartiesAreItsRecipientsAndTheAddresseeItsSender()
        {
            // A 150-character subject shows the limits: Vec is cut to 100 characters, while each
            // party's Nazev keeps all 150.
            var subject = new string('V', 150);
            var mail = Mail(Outbox, subject, MyAddress, "Referent", "petr.dvorak@example.cz", "info@firma.example");

            var viewModel = ViewModelOf(mail);

            Assert.Equal(EnumTypEmailu.Odeslany, viewModel.TypEmailu);
            Assert.Equal(100, viewModel.Vec.Length);
            // For a sent mail the parties are its recipients in order, each first name taken from
            // the address up to its first dot or the @.
            Assert.Equal(new[] { "petr.dvorak@example.cz", "info@firma.example" }, viewModel.Subjekty.Select(i => i.Email));
            Assert.Equal(new[] { "petr", "info" }, viewModel.Subjekty.Select(i => i.Jmeno));
            Assert.All(viewModel.Subjekty, i => Assert.Equal(150, i.Nazev.Length));
            // The addressee is still MyAddress, which here is the sender.
            Assert.Equal(MyAddress, viewModel.Adresat.Email);
        }

        [Fact]
        public void OnlyOneMailCanBeFiled()
        {
            var mail = Mail(Inbox, "A", "jan.novak@example.cz", "Novák, Jan", MyAddress);

            // An empty selection throws ZadnaDZ, and two selected items throw PouzeJednaDZ even
            // when both are the same mail.
            Assert.Equal(Resources.ZadnaDZ, Assert.ThrowsAny<System.Exception>(() => ViewModelOf()).Message);
            Assert.Equal(Resources.PouzeJednaDZ, Assert.ThrowsAny<System.Exception>(() => ViewModelOf(mail, mail)).Message);
        }

        [Fact]
        public void MailTypeFollowsTheFolderAncestry()
        {
            var projekty = new Folder { EntryID = "PROJEKTY", Name = "Projekty", Parent = Inbox };
            // The sender is MyAddress, yet the inbox ancestry makes the mail received, so the
            // folder decides before the sender does.
            var mail = Mail(projekty, "A", MyAddress, "Referent", "jan.novak@example.cz");
            Assert.Equal(EnumTypEmailu.Prijaty, MailProcessor.GetTypEmailu(mail, Log));

            // Under a subfolder of the outbox the same mail counts as sent, so the whole parent
            // chain is checked, not only the direct parent.
            mail.Parent = new Folder { EntryID = "ODCHOZI", Name = "Odchozí", Parent = Outbox };
            Assert.Equal(EnumTypEmailu.Odeslany, MailProcessor.GetTypEmailu(mail, Log));
        }

        [Fact]
        public void OutsideTheMailboxFoldersTheSenderDecides()
        {
            var archiv = new Folder { EntryID = "ARCHIV", Name = "Archiv" };
            // Outside the inbox and outbox, a sender equal to MyAddress in any letter case makes
            // the mail sent, and any other sender makes it received.
            Assert.Equal(EnumTypEmailu.Odeslany, MailProcessor.GetTypEmailu(Mail(archiv, "A", MyAddress.ToUpperInvariant(), "Referent", "jan.novak@example.cz"), Log));
            Assert.Equal(EnumTypEmailu.Prijaty, MailProcessor.GetTypEmailu(Mail(archiv, "A", "jan.novak@example.cz", "Novák, Jan", "eva@example.cz"), Log));
        }

        [Fact]
        public void SenderAmongTheRecipientsLeavesTheTimesToDecide()
        {
            var archiv = new Folder { EntryID = "ARCHIV", Name = "Archiv" };
            // The sender is also a recipient, so the addresses cannot decide; with the received
            // time after the sent time the mail counts as received.
            var mail = Mail(archiv, "A", MyAddress, "Referent", MyAddress);
            Assert.Equal(EnumTypEmailu.Prijaty, MailProcessor.GetTypEmailu(mail, Log));

            // A received time one minute before the sent time turns it into a sent mail.
            mail.ReceivedTime = mail.SentOn.AddMinutes(-1);
            Assert.Equal(EnumTypEmailu.Odeslany, MailProcessor.GetTypEmailu(mail, Log));
        }

        [Fact]
        public void NamesAreSplitIntoFirstNameAndSurnameAndCut()
        {
            string jmeno, prijmeni;
            // A name in address form splits at its first dot into first name and surname, and the
            // underscore becomes a space.
            _zaevidovatRepository.GetJmenoPrijmeni("jan.novak_st@example.cz", "jan.novak_st@example.cz", out jmeno, out prijmeni);
            Assert.Equal(("jan", "novak st"), (jmeno, prijmeni));

            // With no dot, the 30-character local part is cut after 24 characters for the first
            // name, and the remaining 6 go to the surname.
            _zaevidovatRepository.GetJmenoPrijmeni("abcdefghijklmnopqrstuvwxyz1234@example.cz", "abcdefghijklmnopqrstuvwxyz1234@example.cz", out jmeno, out prijmeni);
            Assert.Equal(("abcdefghijklmnopqrstuvwx", "yz1234"), (jmeno, prijmeni));

            // A display name with a comma gives the surname before it and the first name after it,
            // leading space kept, and the address is not used.
            _zaevidovatRepository.GetJmenoPrijmeni("Novák, Jan", "jan.novak@example.cz", out jmeno, out prijmeni);
            Assert.Equal((" Jan", "Novák"), (jmeno, prijmeni));

            // For a long display name of spaced words, the last word becomes the first name and
            // the rest, cut to 35 characters ending in "...", the surname.
            _zaevidovatRepository.GetJmenoPrijmeni("Maxmilián Vojtěch Ferdinand Karel Zdeněk Bartoloměj Přemyslovec", null, out jmeno, out prijmeni);
            Assert.Equal("Přemyslovec", jmeno);
            Assert.Equal(35, prijmeni.Length);
            Assert.EndsWith("...", prijmeni);
        }

        [Fact]
        public void FoldedHeaderLinesAreJoined()
        {
            var mail = Mail(Inbox, "A", "jan.novak@example.cz", "Novák, Jan", MyAddress);
            // Continuation lines start with a space or a tab; they are joined to the line before,
            // with the line break dropped and the whitespace kept.
            mail.PropertyAccessor.Values[PrTransportMessageHeaders] = "Received: from a\r\n by b\r\nReceived: from c\r\nContent-Type: multipart/signed;\r\n\tprotocol=\"application/pkcs7-signature\"\r\n";

            var headers = mail.HeaderLookup();

            // A header that occurs twice gives both values, in order.
            Assert.Equal(new[] { "from a by b", "from c" }, headers["Received"]);
            Assert.Equal("multipart/signed;\tprotocol=\"application/pkcs7-signature\"", headers["Content-Type"].Single());
            // A mail with no transport headers gives an empty lookup.
            Assert.Empty(new MailItem().HeaderLookup());
        }
    }
}
