/*
 * Tests attaching mail attachments to a document already filed on the records service, following
 * the attach form's steps without its window. The main test files a document, selects two mails,
 * builds the view model from their attachments, picks that document from the in-progress list,
 * sends the selected attachments and tags the mails with the attach category. The other tests
 * cover a mail with no attachments and an empty selection, which kinds of attachment count as
 * embedded, the form's checks on selection and identifier, and the service's refusal of an unknown
 * document. Every instance first saves complete settings, so clients and view models can be built
 * from the registry.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Common.Implementation;
using e_spis_Outlook_plugin.Properties;
using e_spis_Word_plugin.Helpers;
using Espis.Office.Common.Model;
using Espis.Office.Service;
using Xunit;

namespace e_spis_Outlook_plugin.Tests
{
    /// <summary>
    /// The attach job: Ribbon1.PripojitCommon and UserControlPripojit's "…" and Připojit, below
    /// their windows.
    /// </summary>
    [Collection("Records service")]
    public class PripojitTests : AddInTest
    {
        private readonly RecordsServiceFixture _service;
        private readonly PripojitRepository _pripojitRepository;

        public PripojitTests(RecordsServiceFixture service)
        {
            _service = service;
            _pripojitRepository = new PripojitRepository(NastaveniRepository);
            // These settings are saved for each test after the base class has cleared the key, so
            // every test starts with the same user and place.
            SaveSettings(service.Url, "novak", "Podatelna", "FM-PODATELNA");
        }

        [Fact]
        public void SelectedAttachmentsOfTwoMailsAreAttachedToADocumentInProgress()
        {
            var client = GetClient();
            // A document is filed first, so the in-progress list holds one whose number can be
            // looked up later.
            var filed = client.DokumentZeSouboruZalozeni(
                WordSvcHelper.GetDokumentZeSouboruZalozeniRequestDokumentSouboru("Žádost o stavební povolení", Encoding.UTF8.GetBytes("%PDF"), null, "zadost.pdf", ""),
                EspisSvcHelper.GetAutorizace("FM-PODATELNA", "novak"), out _);
            var first = Mail(Inbox, "Podklady", "jan.novak@example.cz", "Novák, Jan", MyAddress);
            // The HTML body cites logo@01 by cid, so logo.png counts as embedded and is left out
            // of the list, while situace.pdf is an ordinary attachment.
            first.HTMLBody = "<img src=\"cid:logo@01\">";
            Attach(first, "logo.png", "PNG", "logo@01");
            Attach(first, "situace.pdf", "situace");
            var second = Mail(Inbox, "Doplnění", "jan.novak@example.cz", "Novák, Jan", MyAddress);
            Attach(second, "plna-moc.docx", "plna moc");
            Attach(second, "poznamky.txt", "poznamky");
            SelectInExplorer(first, second);

            _pripojitRepository.MailItems = MailProcessor.GetActiveWindowMails(Application);
            _pripojitRepository.MailInfos = MailProcessor.GetMailInfos(_pripojitRepository.MailItems, Log);
            var viewModel = _pripojitRepository.GetViewModel();
            // Attachments are listed in mail order and then in attachment order, with the inline
            // image left out.
            Assert.Equal(new[] { "situace.pdf", "plna-moc.docx", "poznamky.txt" }, viewModel.Prilohy.Select(i => i.Nazev));
            Assert.All(viewModel.Prilohy, i => Assert.True(i.IsSelected));
            // Drzitel joins the saved user and place as "user (place)".
            Assert.Equal("novak (Podatelna)", viewModel.Drzitel);
            // Deselecting the third attachment leaves two to send, which the service check at the
            // end confirms.
            viewModel.Prilohy[2].IsSelected = false;

            // "…": the documents in progress, one of them chosen.
            var dokumenty = client.DokumentyZpracovavane(EspisSvcHelper.GetAutorizace(viewModel.FunkcniMistoKod, viewModel.Uzivatel), out _);
            // Each in-progress document is mapped the way the picker lists it: incoming ones get
            // Resources.DorucenaPisemnost and all others Resources.VlastniPisemnost.
            var uids = dokumenty.Select(i => new UidModel
            {
                Pisemnost = i.sps_class == DokumentyZpracovavaneResponseDokumentZpracovavanySps_class.prichozi ? Resources.DorucenaPisemnost : Resources.VlastniPisemnost,
                CisloJednaci = i.CisloJednaci,
                Nazev = i.Nazev,
                Zdroj = i.IdDokument.Identifikator.ZdrojID,
                Id = i.IdDokument.Identifikator.HodnotaID
            });
            var chosen = uids.Single(i => i.CisloJednaci == filed.CisloJednaci);
            viewModel.UidId = chosen.Id;
            viewModel.UidZdroj = chosen.Zdroj;
            // Uid gets chosen.ZdrojId; GetUid below then takes the value and source identifiers
            // from the view model.
            viewModel.Uid = chosen.ZdrojId;

            // Připojit.
            viewModel.Validate();
            Assert.False(viewModel.HasErrors);
            EspisSvcHelper.GetUid(viewModel, out var hodnotaId, out var zdrojId);
            // Only selected attachments are sent, and an empty MimeType is replaced by the result
            // of GetMimeType.
            var request = new PrilohyZalozeniRequestPrilohyKDokumentu
            {
                IdDokument = EspisSvcHelper.GettIdDokument(hodnotaId, zdrojId),
                PrilohyZpravy = viewModel.Prilohy.Where(i => i.IsSelected).Select(i => EspisSvcHelper.GetPrilohyZpravyPrilohaZpravy(i.GetObsah(),
                    i.Nazev, i.Popis, !string.IsNullOrEmpty(i.MimeType) ? i.MimeType : i.GetMimeType(), PrilohyZpravyPrilohaZpravyFileMetaType.obsah)).ToArray()
            };
            var dokument = client.PrilohyZalozeni(request, EspisSvcHelper.GetAutorizace(viewModel.FunkcniMistoKod, viewModel.Uzivatel), out var stav);
            Assert.True(dokument != null && EspisSvcHelper.IsValidStavOperace(stav));
            // Every selected mail is tagged, including any whose attachments were not chosen.
            foreach (var mailItem in _pripojitRepository.MailItems)
            {
                MailProcessor.AddCategory(mailItem, EnumBarevnaKategorie.Pripojit);
            }

            Assert.Equal(filed.CisloJednaci, dokument.CisloJednaci);
            // The service holds only the two selected names, in the order they were sent.
            Assert.Equal(new[] { "situace.pdf", "plna-moc.docx" }, _service.Service.NazvyPriloh(hodnotaId, zdrojId));
            Assert.Equal("plna moc", Encoding.UTF8.GetString(_service.Service.ObsahPrilohy(hodnotaId, zdrojId, "plna-moc.docx")));
            Assert.All(new[] { first, second }, i => Assert.Equal(Resources.PripojitCategory, i.Categories));
            // Tagging two mails still creates the category only once in the session.
            Assert.Single(Application.Session.Categories);
        }

        [Fact]
        public void MailsWithoutAttachmentsGiveNothingToAttachAndNoMailIsRefused()
        {
            // A single mail with no attachments gives an empty list, not an error.
            SelectInExplorer(Mail(Inbox, "Bez přílohy", "jan.novak@example.cz", "Novák, Jan", MyAddress));
            _pripojitRepository.MailInfos = MailProcessor.GetMailInfos(MailProcessor.GetActiveWindowMails(Application), Log);
            Assert.Empty(_pripojitRepository.GetViewModel().Prilohy);

            // A new Application has no window set, so no mails are found and GetViewModel throws
            // with Resources.ZadnaDZ.
            _pripojitRepository.MailInfos = MailProcessor.GetMailInfos(MailProcessor.GetActiveWindowMails(new Microsoft.Office.Interop.Outlook.Application()), Log);
            Assert.Equal(Resources.ZadnaDZ, Assert.ThrowsAny<Exception>(() => _pripojitRepository.GetViewModel()).Message);
        }

        [Fact]
        public void InlineImagesOleObjectsAndAttachedMessagesAreEmbedded()
        {
            var mail = Mail(Inbox, "Přílohy", "jan.novak@example.cz", "Novák, Jan", MyAddress);
            mail.HTMLBody = "<img src=\"cid:obrazek@01\">";

            // An image whose Content-ID the HTML body cites is embedded; one with a Content-ID the
            // body does not cite is not.
            Assert.True(MailProcessor.IsEmbeddedAttachment(Attach(mail, "obrazek.png", "PNG", "obrazek@01"), mail));
            Assert.False(MailProcessor.IsEmbeddedAttachment(Attach(mail, "jiny.png", "PNG", "jiny@01"), mail));
            // The attachments made with method 6 and method 4 count as embedded whatever the body
            // says, while the default method 1 with no Content-ID does not.
            Assert.True(MailProcessor.IsEmbeddedAttachment(Attach(mail, "objekt", "OLE", method: 6), mail));
            Assert.True(MailProcessor.IsEmbeddedAttachment(Attach(mail, "zprava.msg", "MSG", method: 4), mail));
            Assert.False(MailProcessor.IsEmbeddedAttachment(Attach(mail, "soubor.pdf", "PDF"), mail));
        }

        [Fact]
        public void AttachFormNeedsASelectedAttachmentAndAUidOfSevenCharacters()
        {
            // The only attachment is unselected and Uid has six characters, so both fields fail;
            // selecting it and using seven characters clears every error.
            var viewModel = new PripojitViewModel
            {
                Uzivatel = "novak",
                FunkcniMisto = "Podatelna",
                Uid = "ESPIS1",
                Prilohy = new ObservableCollection<PrilohaModel> { new PrilohaModel { Nazev = "a.pdf" } }
            };

            viewModel.Validate();
            Assert.NotEmpty(viewModel.GetErrors("Prilohy"));
            Assert.NotEmpty(viewModel.GetErrors("Uid"));

            viewModel.Prilohy[0].IsSelected = true;
            viewModel.Uid = "ESPIS01";
            viewModel.Validate();
            Assert.False(viewModel.HasErrors);
        }

        [Fact]
        public void UnknownDocumentIsRefusedWithTheServiceDescription()
        {
            // The value id 999999 under source ESPIS names no document, so the service returns a
            // state whose description quotes it.
            var request = new PrilohyZalozeniRequestPrilohyKDokumentu
            {
                IdDokument = EspisSvcHelper.GettIdDokument("999999", "ESPIS"),
                PrilohyZpravy = new[] { EspisSvcHelper.GetPrilohyZpravyPrilohaZpravy(new byte[] { 1 }, "a.pdf", "", "application/pdf", PrilohyZpravyPrilohaZpravyFileMetaType.obsah) }
            };

            var dokument = GetClient().PrilohyZalozeni(request, EspisSvcHelper.GetAutorizace("FM-PODATELNA", "novak"), out var stav);

            Assert.False(dokument != null && EspisSvcHelper.IsValidStavOperace(stav));
            Assert.Contains("999999", stav.Popis);
        }
    }
}
