/*
 * Provides the shared setup for the add-in tests. RecordsServiceFixture hosts the records service
 * once for its collection on a loopback port and exposes its URL and service object. For each
 * test, AddInTest clears the registry and builds the settings repository, the client and an
 * Outlook Application with an inbox, an outbox, a current user and a Redemption profile. Its
 * helpers save settings, build clients, create mails and attachments carrying the MAPI properties
 * the mail code reads, and select mails in an explorer. Parallel runs are disabled for the whole
 * assembly, since all tests write the same registry key.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Common.Implementation;
using Common.Logging;
using Common.Model;
using Common.Repository;
using Microsoft.Office.Interop.Outlook;
using RecordsService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace e_spis_Outlook_plugin.Tests
{
    /// <summary>
    /// The records service stand-in on a free loopback port, shared by the tests of the collection.
    /// </summary>
    public sealed class RecordsServiceFixture : IDisposable
    {
        private readonly ServiceHost _host;

        public RecordsServiceFixture()
        {
            // Port 0 lets the system choose a free port, which is read back and then released for
            // the service host.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // The service listens at /espis on that port, and tests save this URL into the
            // settings.
            Url = $"http://127.0.0.1:{port}/espis";
            _host = EspisOfficeService.Start(Url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uzivatele.txt"));
        }

        public string Url { get; }

        /// <summary>
        /// The host keeps a single instance, so tests can query the same object the client calls,
        /// such as the attachment names it stored.
        /// </summary>
        public EspisOfficeService Service => (EspisOfficeService)_host.SingletonInstance;

        public void Dispose()
        {
            _host.Close();
        }
    }

    /// <summary>
    /// Tests marked with this collection share one fixture, so one host serves them all and is
    /// closed after the last of them.
    /// </summary>
    [CollectionDefinition("Records service")]
    public class RecordsServiceCollection : ICollectionFixture<RecordsServiceFixture>
    {
    }

    /// <summary>
    /// The repositories and client as Ribbon1 chains them, over the user's registry key, which
    /// each test starts and leaves empty.
    /// </summary>
    public abstract class AddInTest : IDisposable
    {
        /// <summary>
        /// MAPI property paths set through PropertyAccessor.Values; Mail and Attach fill them so
        /// the code under test finds the addresses, headers and attachment details it reads.
        /// </summary>
        protected const string PrSmtpAddress = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        protected const string PrAttachMimeTag = "http://schemas.microsoft.com/mapi/proptag/0x370E001E";
        protected const string PrAttachContentId = "http://schemas.microsoft.com/mapi/proptag/0x3712001E";
        protected const string PrAttachContentLocation = "http://schemas.microsoft.com/mapi/proptag/0x3713001E";
        protected const string PrAttachMethod = "http://schemas.microsoft.com/mapi/proptag/0x37050003";
        protected const string PrTransportMessageHeaders = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";
        protected const string MyAddress = "referent@urad.example";

        protected readonly ILog Log = LogManager.GetLogger("test");
        protected readonly RegistryRepository RegistryRepository = new RegistryRepository();
        protected readonly NastaveniRepository NastaveniRepository;
        protected readonly EspisSvcClient EspisSvcClient;
        protected readonly Application Application;
        protected readonly Folder Inbox;
        protected readonly Folder Outbox;

        protected AddInTest()
        {
            // Clearing before the test as well as after it keeps settings left by an aborted run
            // out of this test.
            RegistryRepository.Delete();
            NastaveniRepository = new NastaveniRepository(RegistryRepository);
            EspisSvcClient = new EspisSvcClient(Log);

            // Inbox and Outbox share a store folder as parent, and the mail-type tests walk this
            // parent chain.
            var store = new Folder { EntryID = "STORE", Name = "Mailbox" };
            Inbox = new Folder { EntryID = "INBOX", Name = "Inbox", Parent = store };
            Outbox = new Folder { EntryID = "OUTBOX", Name = "Outbox", Parent = store };
            Application = new Application();
            // Registering them as the session's default folders is what lets the code recognise
            // the inbox and the outbox.
            Application.Session.DefaultFolders[OlDefaultFolders.olFolderInbox] = Inbox;
            Application.Session.DefaultFolders[OlDefaultFolders.olFolderOutbox] = Outbox;
            // The current user's SMTP address is MyAddress, which the sent-or-received decision
            // compares with the sender.
            Application.Session.CurrentUser.AddressEntry.PropertyAccessor.Values[PrSmtpAddress] = MyAddress;
            // The Redemption profile has one account with the same address.
            Application.Session.MAPIOBJECT = new Redemption.MAPIProfile { Accounts = { new Redemption.RDOAccount { Name = "Referent", SMTPAddress = MyAddress } } };
        }

        public virtual void Dispose()
        {
            RegistryRepository.Delete();
        }

        /// <summary>
        /// Saves complete settings as the settings form does.
        /// </summary>
        protected void SaveSettings(string url, string user, string place, string placeCode)
        {
            var viewModel = NastaveniRepository.GetViewModel();
            viewModel.Url = url;
            viewModel.Uzivatel = user;
            // Authentication is set to JmenoHeslo with the password "heslo", so clients built from
            // these settings send a user name and password.
            viewModel.TypAutentizace = EnumTypAutentizace.JmenoHeslo;
            viewModel.FunkcniMisto = place;
            viewModel.FunkcniMistoKod = placeCode;
            var model = NastaveniRepository.GetModel(viewModel);
            model.HesloRaw = "heslo";
            RegistryRepository.Update(model);
        }

        protected Espis.Office.Service.espisOfficePortClient GetClient()
        {
            // Reads the settings through NastaveniRepository, so SaveSettings must run before
            // this.
            return EspisSvcClient.GetClient(EspisSvcHelper.GetClientParameter(EspisSvcClient, NastaveniRepository));
        }

        protected MailItem Mail(Folder folder, string subject, string senderAddress, string senderName, params string[] to)
        {
            // Each mail gets a new EntryID so mails in one test stay distinct, and its received
            // time is fixed one minute after its sent time.
            var mail = new MailItem
            {
                Application = Application,
                Parent = folder,
                Subject = subject,
                SenderEmailType = "SMTP",
                SenderEmailAddress = senderAddress,
                SenderName = senderName,
                SentOn = new DateTime(2026, 12, 1, 9, 0, 0),
                ReceivedTime = new DateTime(2026, 12, 1, 9, 1, 0),
                EntryID = Guid.NewGuid().ToString("N")
            };
            foreach (var address in to)
            {
                // Each address becomes a To recipient with its SMTP address stored as a property.
                var recipient = mail.Recipients.Add(address);
                recipient.Type = (int)OlMailRecipientType.olTo;
                recipient.PropertyAccessor.Values[PrSmtpAddress] = address;
            }
            // The transport headers carry the subject and a folded Content-Type, so the mail
            // reports multipart/mixed as its MIME type.
            mail.PropertyAccessor.Values[PrTransportMessageHeaders] = "Subject: " + subject + "\r\nContent-Type: multipart/mixed;\r\n\tboundary=\"b1\"\r\n";
            return mail;
        }

        protected static Attachment Attach(MailItem mail, string fileName, string content, string contentId = "", int method = 1)
        {
            // The content is stored as the UTF-8 bytes of the given text.
            var attachment = new Attachment { FileName = fileName, Content = System.Text.Encoding.UTF8.GetBytes(content) };
            // The MIME tag and content location stay empty; only the Content-ID and the attach
            // method vary, and method 1 is the default.
            attachment.PropertyAccessor.Values[PrAttachMimeTag] = "";
            attachment.PropertyAccessor.Values[PrAttachContentId] = contentId;
            attachment.PropertyAccessor.Values[PrAttachContentLocation] = "";
            attachment.PropertyAccessor.Values[PrAttachMethod] = method;
            mail.Attachments.Add(attachment);
            return attachment;
        }

        protected void SelectInExplorer(params MailItem[] mails)
        {
            var selection = new Selection();
            foreach (var mail in mails)
            {
                selection.Add(mail);
            }
            // The explorer becomes the application's window, whose selection GetActiveWindowMails
            // reads.
            Application.Window = new Explorer { Selection = selection };
        }
    }
}
