/*
 * Reads Outlook mail items and turns them into MailInfo records for the plugin: sender,
 * recipients, headers, real attachments, signing and encryption flags, and whether each mail was
 * sent or received. GetActiveWindowMails collects the mails from the active window, and
 * GetMailInfos passes each one through GetMailInfo. GetMailInfo calls the attachment, address and
 * direction helpers, and they all fill one shared address-to-display-name dictionary. The same
 * class also adds colour categories to items, opens prefilled support drafts, and exports a mail
 * as EML bytes. The export and the account lookup go through Redemption sessions that share the
 * Outlook MAPI session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Common.Helpers;
using Common.Logging;
using Microsoft.Office.Interop.Outlook;
using e_spis_Outlook_plugin.Properties;
using Redemption;
using Attachment = Microsoft.Office.Interop.Outlook.Attachment;
using Convert = System.Convert;
using Exception = System.Exception;
using Path = System.IO.Path;

namespace e_spis_Outlook_plugin
{
    /// <summary>
    /// Only ReportBug and ReportFeedback use instance state. Every other member is static and gets
    /// its Outlook objects from its parameters.
    /// </summary>
    public class MailProcessor
    {
        /// <summary>
        /// Aplikace Outlook.
        /// </summary>
        private readonly Application _application;

        /// <summary>
        /// Log.
        /// </summary>
        private readonly ILog _log;

        /// <summary>
        /// Povolit report For bug.
        /// </summary>
        public bool ReportBugEnabled { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="application"></param>
        /// <param name="log"></param>
        public MailProcessor(Application application, ILog log)
        {
            _application = application;
            // Bug reporting is off after construction. The caller must set ReportBugEnabled before
            // ReportBug does anything.
            ReportBugEnabled = false;
            _log = log;
        }
        
        /// <summary>
        /// Infos z vybranych zprav.
        /// </summary>
        public static List<MailItem> GetActiveWindowMails(Application application)
        {
            // The list is returned empty if the active window is neither an Inspector nor an
            // Explorer, or if nothing in it is a MailItem.
            var mails = new List<MailItem>();
            //---------- Get a reference to the current Explorer or Inspector
            //---------- object.
            object myOlObj = application.ActiveWindow();
            var explorer = myOlObj as Explorer;
            var inspector = myOlObj as Inspector;

            //---------- Two different branches of code depending on
            //---------- if an Outlook item is open (Inspector)
            MailItem mailItem;
            // An open Inspector takes priority, so only the single item shown in it is returned,
            // even if the Explorer has a selection.
            if (inspector != null)
            {
                //---------- Get a reference to the current Outlook
                //---------- item open in the Outlook Inspector window.
                mailItem = inspector.CurrentItem as MailItem;
                if (mailItem != null)
                    mails.Add(mailItem);
            }
            else if (explorer != null)
            {
                var selection = application.ActiveExplorer();
                
                // A missing explorer, a missing selection or an empty selection all end the method
                // with an empty list.
                if (selection == null || selection.Selection == null || selection.Selection.Count <= 0)
                {
                    return mails;
                }

                foreach (var sel in selection.Selection)
                {
                    // Selected items that are not MailItem, such as meetings or contacts, fail the
                    // cast and are skipped without an error.
                    mailItem = sel as MailItem;
                    if(mailItem != null)
                        mails.Add(mailItem);
                }
            }
            return mails;
        }
        
        /// <summary>
        /// One MailInfo is built per item, in input order. Each one has its own name dictionary.
        /// When typEmailu is given, it is applied to every item and the direction detection is
        /// skipped.
        /// </summary>
        public static List<MailInfo> GetMailInfos(IEnumerable<MailItem> mailItems, ILog log, EnumTypEmailu? typEmailu = null)
        {
            var mailInfos = new List<MailInfo>();

            foreach (var mailItem in mailItems)
            {
                mailInfos.Add(GetMailInfo(mailItem, log, typEmailu));
            }

            return mailInfos;
        }

        public static MailInfo GetMailInfo(MailItem mailItem, ILog log, EnumTypEmailu? typEmailu)
        {
            var mailInfo = new MailInfo();
            // The To, CC and sender lookups all add into this one dictionary. For each SMTP
            // address, the first display name found is kept, and later lookups do not overwrite
            // it.
            var emailNameDict = mailInfo.EmailNameDict;
            mailInfo.PocetPriloh = GetNotEmbededAttachmentCount(mailItem);
            mailInfo.MaElektronickyPodpis = IsSigned(mailItem);
            mailInfo.JeZasifrovany = IsEncrypted(mailItem);
            mailInfo.Subjekt = mailItem.Subject;
            // The lambda is passed as an expression tree and compiled inside the helper. Only To
            // recipients are kept here, and only CC recipients on the next line.
            mailInfo.Adresati = GetSMTPAddressForRecipients(mailItem, recip => recip.Type == (int)OlMailRecipientType.olTo, emailNameDict, log);
            mailInfo.AdresatiKopie = GetSMTPAddressForRecipients(mailItem, recip => recip.Type == (int)OlMailRecipientType.olCC, emailNameDict, log);
            mailInfo.Headers = mailItem.HeaderLookup();

            // Jednoradkove.
            var hlavickaZpravy = new StringBuilder(mailInfo.Headers.Count);
            // Each header key becomes one line: the key, a colon, and all its values joined with
            // ", ". For example, a key with two values a and b gives the line "Key:a, b".
            foreach (var header in mailInfo.Headers)
            {
                hlavickaZpravy.AppendFormat("{0}:{1}{2}", header.Key, string.Join(", ", header), Environment.NewLine);
            }
            mailInfo.HlavickaZpravy = hlavickaZpravy.ToString();
            // This applies the same embedded-attachment filter as the count above, so PocetPriloh
            // equals the number of entries in Prilohy.
            mailInfo.Prilohy = GetPrilohaModels(mailItem);
            // A typEmailu passed in by the caller wins. Otherwise the folder, address and time
            // heuristics in GetTypEmailu decide.
            mailInfo.TypEmailu = typEmailu == null ? GetTypEmailu(mailItem, log) : typEmailu.Value;

            // Sent mails take their time from SentOn and received mails from ReceivedTime. Any
            // other enum value throws, so GetMailInfo supports only these two directions.
            switch (mailInfo.TypEmailu)
            {
                case EnumTypEmailu.Odeslany:
                    mailInfo.CasOdeslani = mailItem.SentOn; // Datum odeslání
                    mailInfo.Odesilatel = GetSenderSMTPAddress(mailItem, emailNameDict); // Odesílatel
                    break;
                case EnumTypEmailu.Prijaty:
                    mailInfo.CasOdeslani = mailItem.ReceivedTime; // Datum odeslání
                    mailInfo.Odesilatel = GetSenderSMTPAddress(mailItem, emailNameDict); // Odesílatel
                    break;
                default:
                    throw new NotImplementedException();
            }
            return mailInfo;
        }

        /// <summary>
        /// Removes single and double quotes from both ends of a display name. For example, "'Team'"
        /// becomes Team. Quotes inside the name are kept.
        /// </summary>
        private static string CleanNameEmail(string value)
        {
            return value.Trim('\'', '"');
        }
        
        /// <summary>
        /// A null item is ignored. Otherwise the category is first registered in the session's
        /// master list with its colour, then assigned to the item.
        /// </summary>
        public static void AddCategory(MailItem mailItem, EnumBarevnaKategorie barevnaKategorie)
        {
            if (mailItem != null)
            {
                var barevnaKategorieInfo = ResolveBarevnaKategorieInfo(barevnaKategorie);
                AddACategory(mailItem.Application,barevnaKategorie);
                // This assigns the whole Categories string, so any categories the item already had
                // are replaced by this single name.
                mailItem.Categories = barevnaKategorieInfo.Name;
                // Save is needed so that the category change is stored on the item.
                mailItem.Save();
            }
        }

        /// <summary>
        /// Maps each supported enum value to a resource name and an Outlook colour: Pripojit is
        /// purple and Zaevidovat is blue. Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        public static BarevnaKategorieInfo ResolveBarevnaKategorieInfo(EnumBarevnaKategorie barevnaKategorie)
        {
            BarevnaKategorieInfo info;
            switch (barevnaKategorie)
            {
                case EnumBarevnaKategorie.Pripojit:
                    info = new BarevnaKategorieInfo() {Name = Resources.PripojitCategory, Color = OlCategoryColor.olCategoryColorPurple};
                    break;
                case EnumBarevnaKategorie.Zaevidovat:
                    info = new BarevnaKategorieInfo() {Name = Resources.ZaevidovatCategory, Color = OlCategoryColor.olCategoryColorBlue};
                    break;
                default:
                    throw new ArgumentOutOfRangeException("barevnaKategorie", barevnaKategorie, null);
            }
            return info;
        }

        /// <summary>
        /// Creates the category only when it is missing, so repeated calls do not add duplicates. A
        /// null application does nothing.
        /// </summary>
        public static void AddACategory(Application Application, EnumBarevnaKategorie barevnaKategorie)
        {
            if (Application == null) return;
            var barevnaKategorieInfo = ResolveBarevnaKategorieInfo(barevnaKategorie);
            Categories ctgs = Application.Session.Categories;
            // The existence check goes through the session's categories by name, the same
            // collection the Add below writes to.
            if (!CategoryExists(Application, barevnaKategorieInfo.Name))
            {
                ctgs.Add(barevnaKategorieInfo.Name, barevnaKategorieInfo.Color, OlCategoryShortcutKey.olCategoryShortcutKeyNone);
            }
        }

        public static bool CategoryExists(Application Application, string categoryName)
        {
            try
            {
                // A null lookup result and any exception are both treated as "category not found",
                // so this method never throws.
                if (Application.Session.Categories[categoryName] != null)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Report zpětné vazby.
        /// </summary>
        public void ReportFeedback()
        {
            // All windows are closed through WindowHelper before the new draft opens. The draft
            // has no body because null is passed.
            WindowHelper.CloseAllWindows();
            CreateNewMailItem(_application, "support@helpdesk.example", "[ESpisOfficePlugin]: Zpětná vazba: ", null);
        }

        /// <summary>
        /// Report chyby.
        /// </summary>
        /// <param name="body"></param>
        public void ReportBug(string body)
        {
            // Returns silently while reporting is disabled. The flag is false after construction.
            if (!ReportBugEnabled)
                return;

            WindowHelper.CloseAllWindows();
            CreateNewMailItem(_application, "support@helpdesk.example", "[ESpisOfficePlugin]: Chyba: ", body);
        }

        /// <summary>
        /// Vytvorí nový mail, z aktuálního usera.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="toEmail"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <param name="blindCopies"></param>
        public static void CreateNewMailItem(Application app, string toEmail, string subject, string body, IEnumerable<string> blindCopies = null)
        {
            // If CreateItem does not return a MailItem, nothing is created or shown.
            var mailItem = app.CreateItem(OlItemType.olMailItem) as MailItem;

            // The recipient is toEmail, for any kind of current user; blindCopies is not used.
            if (mailItem != null)
            {
                mailItem.Recipients.Add(toEmail);

                // The recipients are resolved before the draft is shown, so the address appears
                // resolved in the draft window.
                mailItem.Recipients.ResolveAll();

                mailItem.Body = body;

                mailItem.Subject = subject;
                // The draft is only displayed, not sent. Passing Type.Missing leaves the Display
                // argument at its default.
                mailItem.Display(Type.Missing);
            }
        }

        /// <summary>
        /// Je Zasifrovany?
        /// </summary>
        private static bool IsEncrypted(MailItem mailItem)
        {
            // Matches only the exact message class string, so other S/MIME subclasses do not count
            // as encrypted. A null item returns false.
            return mailItem != null && mailItem.FormDescription.MessageClass == "IPM.Note.SMIME";
        }

        /// <summary>
        /// Je Signed
        /// </summary>
        private static bool IsSigned(MailItem mailItem)
        {
            // A signed message is recognised only by this exact message class, so signing and
            // encryption are reported separately by the two checks.
            return mailItem != null && mailItem.FormDescription.MessageClass == "IPM.Note.SMIME.MultipartSigned";
        }

        /// <summary>
        /// Pocet priloha
        /// </summary>
        private static int GetNotEmbededAttachmentCount(MailItem mailItem)
        {
            // Counts the attachments that IsEmbeddedAttachment rejects, so inline images, OLE
            // objects and attached messages are excluded. The item must not be null.
            var count = 0;
            foreach (Attachment attachment in mailItem.Attachments)
            {
                if (!IsEmbeddedAttachment(attachment, mailItem))
                {
                    count++;
                }
            }

            return count;
        }

        private static IEnumerable<PrilohaModel> GetPrilohaModels(MailItem mailItem)
        {
            var liPrilohaModel = new List<PrilohaModel>();
            foreach (Attachment attachment in mailItem.Attachments)
            {
                // The MIME type is read by property tag for every attachment, even for embedded
                // ones that are dropped afterwards.
                string mimeType = attachment.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x370E001E").ToString();
                Trace.WriteLine(string.Format("attachment type {0}. Test is equal to OlAttachmentType.olByValue = {1} ", attachment.Type, attachment.Type == OlAttachmentType.olByValue));
                if (!IsEmbeddedAttachment(attachment, mailItem))
                {
                    // Each real attachment becomes a preselected model with an empty description.
                    // The model keeps the live Outlook Attachment object so its content can be
                    // read later.
                    liPrilohaModel.Add(new PrilohaModel
                    {
                        Nazev = attachment.FileName,
                        Popis = string.Empty,
                        IsSelected = true,
                        Attachment = attachment,
                        MimeType = mimeType
                    });
                }
            }

            return liPrilohaModel;
        }
        
        /// <summary>
        /// Returns the SMTP addresses of the recipients that match cond, read by property tag, and
        /// records their display names in emailNameDict. Recipients with an empty address are
        /// skipped.
        /// </summary>
        private static IEnumerable<string> GetSMTPAddressForRecipients(MailItem mail, Expression<Func<Recipient, bool>> cond, Dictionary<string, string> emailNameDict, ILog log)
        {
            var emailList = new List<string>();
            try
            {
                // The list is recreated inside the try. If an exception occurs partway through the
                // loop, the addresses collected so far are still returned after logging.
                emailList = new List<string>(mail.Recipients.Count);
                foreach (Recipient recip in mail.Recipients)
                {
                    if (cond.Compile()(recip))
                    {
                        var pa = recip.PropertyAccessor;
                        // The address comes from the recipient's PropertyAccessor, not from
                        // Recipient.Address, so the SMTP form is read even for directory entries.
                        string smtpAddress = pa.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E").ToString();

                        var displayName = recip.Name;
                        if (!string.IsNullOrEmpty(smtpAddress))
                        {
                            // The first name recorded for an address wins. A missing display name
                            // falls back to the address itself, and a present name has its outer
                            // quotes trimmed.
                            if (!emailNameDict.ContainsKey(smtpAddress))
                            {
                                emailNameDict.Add(smtpAddress, (string.IsNullOrEmpty(displayName) ? smtpAddress : CleanNameEmail(displayName)));
                            }
                            emailList.Add(smtpAddress);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("GetSMTPAddressForRecipients", ex);
            }
            return emailList;
        }
        
        /// <summary>
        /// Adresy vsech prijemcu oddelene carkou.
        /// </summary>
        private static string GetRecepientEmailAddress(MailItem mail, ILog log)
        {
            var emailList = new List<string>();
            try
            {
                // Unlike GetSMTPAddressForRecipients, this fallback takes every recipient type,
                // not only To, and returns one comma-joined string.
                emailList = new List<string>(mail.Recipients.Count);
                foreach (Recipient recip in mail.Recipients)
                {
                    // An address beginning with '/' is resolved to SMTP through the session. Any
                    // other address is used as it is. An empty address falls into the else branch
                    // and is added as empty.
                    if (recip.Address.Length > 0 && recip.Address.First() == '/')
                    {
                        // Recipients that cannot be resolved to an SMTP address are dropped from
                        // the list.
                        var smtpAddress = ResolveDisplayNameToSMTP(recip.Address, mail.Application);
                        if (!string.IsNullOrEmpty(smtpAddress))
                        {
                            emailList.Add(smtpAddress);
                        }
                    }
                    else
                    {
                        emailList.Add(recip.Address);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("GetSMTPAddressForRecipients", ex);
            }
            // An exception logs the error and returns the addresses joined so far. For example,
            // two resolved recipients give "a@x,b@y".
            return string.Join(",", emailList);
        }

        /// <summary>
        /// Builds a session recipient from the string and resolves it. Exchange users give their
        /// primary SMTP address, and contact or SMTP entries give their Address. An unresolved
        /// recipient or any other entry type returns null.
        /// </summary>
        private static string ResolveDisplayNameToSMTP(string sFromName, Application OLApp)
        {
            var olRcp = OLApp.Session.CreateRecipient(sFromName);
            olRcp.Resolve();
            if (olRcp.Resolved)
            {
                var entryType = olRcp.AddressEntry.AddressEntryUserType;
                if ((entryType == OlAddressEntryUserType.olExchangeUserAddressEntry) ||
                    (entryType == OlAddressEntryUserType.olExchangeRemoteUserAddressEntry))
                {
                    // If an Exchange entry yields no ExchangeUser, the contact/SMTP check below
                    // does not match that entry type, so the method returns null.
                    var exchUser = olRcp.AddressEntry.GetExchangeUser();
                    if (exchUser != null)
                    {
                        return exchUser.PrimarySmtpAddress;
                    }
                }

                if ((entryType == OlAddressEntryUserType.olOutlookContactAddressEntry) ||
                    (entryType == OlAddressEntryUserType.olSmtpAddressEntry))
                {
                    return olRcp.AddressEntry.Address;
                }
            }
            return null;
        }

        /// <summary>
        /// Wraps the out-parameter overload and records the sender's display name in the shared
        /// dictionary, using the same first-wins and quote-trimming rules as for recipients.
        /// </summary>
        private static string GetSenderSMTPAddress(MailItem mail, Dictionary<string, string> emailNameDict)
        {
            string displayName;
            var smtpAddress = GetSenderSMTPAddress(mail, out displayName);
            if (!string.IsNullOrEmpty(smtpAddress) && !emailNameDict.ContainsKey(smtpAddress))
            {
                emailNameDict.Add(smtpAddress, (string.IsNullOrEmpty(displayName) ? smtpAddress : CleanNameEmail(displayName)));
            }

            return smtpAddress;
        }

        /// <summary>
        /// Get sender smtp address
        /// </summary>
        private static string GetSenderSMTPAddress(MailItem mail, out string name)
        {
            string smtpAddress = null;
            name = null;
            // A null mail throws ArgumentNullException. Every other path returns an address,
            // possibly null, with name set to match it.
            if (mail == null)
            {
                throw new ArgumentNullException();
            }
            // Exchange senders need a lookup through the sender's address entry. For any other
            // sender type, SenderEmailAddress is already usable.
            if (mail.SenderEmailType == "EX")
            {
                var oSender = mail.Sender;
                if (oSender != null)
                {
                    if ((oSender.AddressEntryUserType == OlAddressEntryUserType.olExchangeUserAddressEntry) ||
                        (oSender.AddressEntryUserType == OlAddressEntryUserType.olExchangeRemoteUserAddressEntry))
                    {
                        //Use the ExchangeUser object PrimarySMTPAddress
                        var exUser = oSender.GetExchangeUser();
                        if (exUser != null)
                        {
                            smtpAddress = exUser.PrimarySmtpAddress;
                            name = exUser.Name;
                        }
                    }
                    else
                    {
                        // Exchange entries that are not users, and users without an ExchangeUser
                        // object, fall back here. Users with no ExchangeUser actually return null,
                        // because this else is skipped for user types.
                        smtpAddress = oSender.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E") as string;
                        name = oSender.Name;
                    }
                }
            }
            else
            {
                // Name and address come directly from the item's sender properties.
                smtpAddress = mail.SenderEmailAddress;
                name = mail.SenderName;
            }

            return smtpAddress;
        }
        
        /// <summary>
        /// Test if an Outlook attachment is embedded within the MailItem body
        /// </summary>
        public static bool IsEmbeddedAttachment(Attachment attachment, MailItem mailItem)
        {
            // Obtain the PR_ATTACH_CONTENT_ID
            string attachmentContentId = attachment.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001E").ToString();

            // Obtain the PR_ATTACH_CONTENT_LOCATION
            string attachmentContentLocation = attachment.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x3713001E").ToString();

            // A content ID with no content location counts as embedded only if the HTML body
            // mentions that ID. An attachment whose ID is not referenced in the body is treated as
            // a real file.
            if (!string.IsNullOrWhiteSpace(attachmentContentId) && string.IsNullOrWhiteSpace(attachmentContentLocation))
            {
                // Plain-text mails have an empty HTMLBody, so this check never marks their
                // attachments as embedded.
                var mailBody = mailItem.HTMLBody;
                if (!string.IsNullOrEmpty(mailBody) && mailBody.Contains(attachmentContentId))
                {
                    return true;
                }
            }

            // Attachment should be an OLE object.
            if ((int) attachment.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x37050003") == 6)
                return true;

            // Attachment should be an attached message.
            if ((int) attachment.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x37050003") == 4)
                return true;

            return false;
        }

        /// <summary>
        /// Decides the direction in three stages. The first checks the folder chain, the second
        /// compares sender and account addresses, and the third compares dates. If no stage
        /// decides, the result is Prijaty. Errors in the first two stages are logged and the next
        /// stage runs.
        /// </summary>
        public static EnumTypEmailu GetTypEmailu(MailItem mailItem, ILog log)
        {
            var application = mailItem.Application;
            // Nejdriv pomoci umisteni ve schrance.
            try
            {
                // The EntryIDs of the default Inbox and Outbox are the reference points for the
                // folder walk. Comparison is ordinal.
                string inboxFolder = application.GetNamespace("MAPI")
                    .GetDefaultFolder(OlDefaultFolders.olFolderInbox).EntryID;
                string outBoxFolder = application.GetNamespace("MAPI")
                    .GetDefaultFolder(OlDefaultFolders.olFolderOutbox).EntryID;
                // This fixed EntryID string is accepted as an Outbox match, in the same way as the
                // session's own Outbox ID.
                string outBoxFolderE15 = "000000009F161862B6119545BAB79C4B500E9C20010046F6D358DBCA6B4C8231CF1BC9F5C9B10000005A75AD0000";

                var folder = mailItem.Parent as Folder;
                var mailParentEntryId = folder?.EntryID; 
                var path = new StringBuilder();
                path.AppendFormat("{0}/", (folder?.Name ?? string.Empty));
                
                // Walks from the mail's folder up through its parents, so a mail in any subfolder
                // of the Inbox counts as received. The loop ends when a parent is not a Folder or
                // has no EntryID.
                while (!string.IsNullOrEmpty(mailParentEntryId))
                {
                    if (string.CompareOrdinal(mailParentEntryId, inboxFolder) == 0)
                    {
                        log.DebugFormat("Typ emailu: Prijaty, metoda podle slozky(inverzne): {0}", path);
                        return EnumTypEmailu.Prijaty; // Doslo.
                    }
                    if (string.CompareOrdinal(mailParentEntryId, outBoxFolder) == 0 || string.CompareOrdinal(mailParentEntryId, outBoxFolderE15) == 0)
                    {
                        log.DebugFormat("Typ emailu: Odeslany, metoda podle slozky(inverzne): {0}", path);
                        return EnumTypEmailu.Odeslany; // Poslano.
                    }
                    // The path string collects folder names only for the debug log. For example, a
                    // mail in a subfolder of Sent Items that matches nothing builds a path like
                    // "Sub/Sent Items/...".
                    folder = folder.Parent as Folder;
                    path.AppendFormat("{0}/", (folder?.Name ?? string.Empty));
                    mailParentEntryId = folder?.EntryID;
                }
            }
            catch (Exception ex)
            {
                // A failure in the folder walk is logged, and detection continues with the address
                // comparison.
                log.Error("GetTypEmailu.Folder", ex);
            }

            // Dale pomoci porovnani emailu.
            try
            {
                string name;
                // GetUserSMTPAddress rethrows its errors, so a failure while reading the current
                // user skips the address stage and jumps to the date comparison.
                var emailFrom = GetSenderSMTPAddress(mailItem, out name);
                var currentUser = GetUserSMTPAddress(application.Session.CurrentUser.AddressEntry, log);
                // The set holds the current user's address plus every well-formed account name or
                // SMTP address, so mail sent from any configured account counts as sent.
                var appUsers = new HashSet<string>(GetAllAccountEmails(application));
                appUsers.Add(currentUser);

                // Get all possible emailTo adresses.
                string emailTo = null;
                try
                {
                    emailTo = string.Join(@",", GetSMTPAddressForRecipients(mailItem, recip => recip.Type == (int)OlMailRecipientType.olTo, new Dictionary<string, string>(), log));
                    log.DebugFormat("GetTypEmailu.emailTo={0}", emailTo);
                }
                catch (Exception ex)
                {
                    log.Error("GetTypEmailu.GetSMTPAddressForRecipients", ex);
                }

                // If the To lookup gives nothing, the fallback gathers all recipient types and
                // resolves addresses that begin with '/'.
                if (string.IsNullOrEmpty(emailTo))
                {
                    try
                    {
                        emailTo = GetRecepientEmailAddress(mailItem, log);
                        log.DebugFormat("GetTypEmailu.emailTo={0}", emailTo);
                    }
                    catch (Exception ex)
                    {
                        log.Error("GetTypEmailu.GetRecepientEmailAddress", ex);
                    }
                }

                if (!string.IsNullOrEmpty(emailTo) && !string.IsNullOrEmpty(emailFrom))
                {
                    // A sender who also appears among the To addresses gives no clear direction,
                    // so this check is skipped and the time comparison decides. Each address of the
                    // comma-joined list is compared whole, ignoring case.
                    if (!emailTo.Split(',').Any(i => string.Equals(i, emailFrom, StringComparison.OrdinalIgnoreCase)))
                    {
                        var appUsersArray = appUsers.ToArray();
                        // A sender who matches one of the user's own addresses, ignoring case,
                        // makes the mail Odeslany. Any other sender makes it Prijaty.
                        var emailType = appUsersArray.Any(i => string.Compare(emailFrom, i, StringComparison.CurrentCultureIgnoreCase) == 0) ?
                            EnumTypEmailu.Odeslany : EnumTypEmailu.Prijaty;
                        log.DebugFormat("Typ emailu: {0}, metoda podle sender je nektery s mailUsers={1}", emailType.ToDescription(), string.Join(@", ", appUsersArray));
                        return emailType;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("GetTypEmailu.2", ex);
            }
            // Nakonec podle data poslani a doruceni.
            if (mailItem.ReceivedTime != mailItem.SentOn && mailItem.ReceivedTime != DateTime.MinValue && mailItem.ReceivedTime != DateTime.MaxValue && mailItem.SentOn != DateTime.MinValue && mailItem.SentOn != DateTime.MaxValue)
            {
                // The mail is Prijaty when it was received after it was sent, and Odeslany
                // otherwise. For example, SentOn 10:00 and ReceivedTime 10:02 give Prijaty. Equal
                // times or MinValue/MaxValue placeholders skip this stage.
                var emailType = (mailItem.ReceivedTime > mailItem.SentOn) ? EnumTypEmailu.Prijaty : EnumTypEmailu.Odeslany;
                log.DebugFormat("Typ emailu: {0}, metoda podle urceni casu. ReceivedTime={1}, SentOn={2}", emailType.ToDescription(), mailItem.ReceivedTime, mailItem.SentOn);
                return emailType;
            }
            // Defaultni hodnota.
            log.DebugFormat("Typ emailu: {0}, metoda default.", EnumTypEmailu.Prijaty.ToDescription());
            // This is reached when neither the folders, the addresses nor the times decide.
            return EnumTypEmailu.Prijaty;
        }

        /// <summary>
        /// Collects the well-formed addresses of all accounts in the profile through a Redemption
        /// session. Duplicates are removed by the HashSet.
        /// </summary>
        private static IEnumerable<string> GetAllAccountEmails(Application application)
        {
            var appUsers = new HashSet<string>();
            RDOSession rdoSession = RedemptionLoader.new_RDOSession();
            // The Redemption session reuses Outlook's MAPI session instead of logging on again, so
            // both see the same profile.
            rdoSession.MAPIOBJECT = application.Session.MAPIOBJECT;
            // Get all account mails.
            foreach (dynamic account in rdoSession.Accounts)
            {
                try
                {
                    // Account properties are read dynamically, each in its own try, so a missing
                    // Name does not stop the SMTPAddress read, and a failing account does not stop
                    // the loop.
                    string email = Convert.ToString(account.Name);
                    if (EmailValidation.IsEmailAddressWellFormatted(email))
                    {
                        appUsers.Add(email); // Add Exchange account email
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    string email =  Convert.ToString(account.SMTPAddress);
                    if (EmailValidation.IsEmailAddressWellFormatted(email))
                    {
                        appUsers.Add(email); // Add SMTP accout email
                    }
                }
                catch (Exception)
                {
                }
            }
            // The null filter and the array copy return a fixed snapshot of the collected
            // addresses.
            return appUsers.Where(i => i != null).ToArray();
        }
        
        /// <summary>
        /// Exchange users give their primary SMTP address, or null if no ExchangeUser is available.
        /// Other entries are read by property tag. Errors are logged and then rethrown to the
        /// caller.
        /// </summary>
        public static string GetUserSMTPAddress(AddressEntry sender, ILog log)
        {
            string strEmailAddress = null;
            //Handle an Exchange user
            try
            {
                if ((sender.AddressEntryUserType == OlAddressEntryUserType.olExchangeUserAddressEntry) ||
                    (sender.AddressEntryUserType == OlAddressEntryUserType.olExchangeRemoteUserAddressEntry))
                    //Use the ExchangeUser object PrimarySMTPAddress
                {
                    var exUser = sender.GetExchangeUser();
                    // Returns directly, so Exchange entries never reach the property-tag lookup,
                    // even when the result is null.
                    return exUser != null ? exUser.PrimarySmtpAddress : null;
                }
            }
            catch (Exception ex)
            {
                log.Error("GetUserSMTPAddress.ExchangeUser", ex);
                throw;
            }
            try
            {
                // The "as string" cast gives null when the property value is not a string, instead
                // of throwing.
                strEmailAddress = sender.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E") as string;

            } catch (Exception ex) {
                log.Error("GetUserSMTPAddress.PropertyAccessor", ex);
                throw;
            }

            //get SMTP address for current user
            return strEmailAddress;
        }

        /// <summary>
        /// Ulozi zpravu do souboru ve formatu RFC 822.
        /// </summary>
        public static void GetEml(string fileName, MailItem mailItem)
        {
            // Opens the same message in a Redemption session by its EntryID and saves it to
            // fileName in the format that the constant below selects. An existing file at that
            // path is the target of the save.
            var mailItemEntryId = mailItem.EntryID;
            dynamic oSession = RedemptionLoader.new_RDOSession();
            var outlookApplication = mailItem.Application;
            oSession.MAPIOBJECT = outlookApplication.Session.MAPIOBJECT;
            dynamic oMailItem = oSession.GetMessageFromID(mailItemEntryId);
            const int emlFormatValue = 1024;
            // The constant is passed as the save-format argument, so the file is written in the
            // RFC 822 form that the summary describes, not as an .msg.
            oMailItem.SaveAs(fileName, emlFormatValue);
        }

        /// <summary>
        /// Get eml from mail item.
        /// </summary>
        public static byte[] GetEml(MailItem mailItem, out string mimeType)
        {
            // A null mail item returns null, and mimeType then stays null as well.
            byte[] emlBytes = null;
            mimeType = null;
            if (mailItem != null)
            {
                // Create a temp file name for email
                var tempEmailFile = Path.GetTempFileName();
                // GetTempFileName has already created an empty file, and the save writes over it.
                // So File.Exists below normally holds even if the save wrote nothing.
                try
                {
                    // Saves messages in RFC 822 MIME format.
                    GetEml(tempEmailFile, mailItem);
                    if (File.Exists(tempEmailFile))
                    {
                        // mimeType is null on every path, so callers get no MIME type from this
                        // method.
                        mimeType = null;

                        // Read all bytes from temp file
                        emlBytes = File.ReadAllBytes(tempEmailFile);
                    }
                }
                finally
                {
                    // The temporary file is deleted even when saving or reading throws. The
                    // exception still reaches the caller after cleanup.
                    if (!string.IsNullOrEmpty(tempEmailFile) && File.Exists(tempEmailFile))
                    {
                        // Remove temp file
                        File.Delete(tempEmailFile);
                    }
                }
            }
            // On success this holds the bytes of the whole saved message.
            return emlBytes;
        }
    }
}
