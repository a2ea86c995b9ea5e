/*
 * Connects the active Outlook mail to the filing service. HasActiveDocument and UpdateProps both
 * take mails from MailProcessor.GetActiveWindowMails: the first only tests for one, and the second
 * writes the five values of an EspisDocumentProperty onto the first mail as text user properties
 * and saves it. The request builder packs a file's name, description, bytes and name-derived MIME
 * type for a new document.
 */
using System.Linq;
using System.Web;
using e_spis_Outlook_plugin;
using e_spis_Word_plugin.Model;
using Espis.Office.Service;
using Microsoft.Office.Interop.Outlook;

namespace e_spis_Word_plugin.Helpers
{
    public static class WordSvcHelper
    {
        /// <summary>
        /// True when a mail is open or selected.
        /// </summary>
        public static bool HasActiveDocument(Application application)
        {
            return MailProcessor.GetActiveWindowMails(application).Any();
        }

        /// <summary>
        /// The request that files the given file as a new document named nazev.
        /// </summary>
        public static DokumentZeSouboruZalozeniRequestDokumentSouboru GetDokumentZeSouboruZalozeniRequestDokumentSouboru(string nazev, byte[] obsah, DocumentProcessor documentProcessor, string fileName, string popis)
        {
            // The MIME type follows fileName's extension, not nazev: with fileName "zprava.pdf" it
            // is application/pdf, and an unknown extension gives application/octet-stream.
            return new DokumentZeSouboruZalozeniRequestDokumentSouboru
            {
                Nazev = nazev,
                Soubor = new tSoubor
                {
                    Nazev = fileName,
                    Popis = popis,
                    MimeType = MimeMapping.GetMimeMapping(fileName),
                    Obsah = obsah
                }
            };
        }

        /// <summary>
        /// Stores the values on the active mail as its user properties.
        /// </summary>
        public static void UpdateProps(EspisDocumentProperty property)
        {
            var mailItem = MailProcessor.GetActiveWindowMails(Globals.ThisAddIn.Application).FirstOrDefault();
            // With no open or selected mail, nothing is written or saved.
            if (mailItem == null)
            {
                return;
            }

            SetProperty(mailItem, EspisWordConstant.CustomProperty.DokumentHodnotaId, property.DokumentHodnotaId);
            SetProperty(mailItem, EspisWordConstant.CustomProperty.DokumentZdrojId, property.DokumentZdrojId);
            SetProperty(mailItem, EspisWordConstant.CustomProperty.DokumentCJ, property.DokumentCJ);
            SetProperty(mailItem, EspisWordConstant.CustomProperty.SouborHodnotaId, property.SouborHodnotaId);
            SetProperty(mailItem, EspisWordConstant.CustomProperty.SouborZdrojId, property.SouborZdrojId);
            mailItem.Save();
        }

        private static void SetProperty(MailItem mailItem, string name, string value)
        {
            // A property found by name is reused, so repeated calls overwrite its value instead of
            // adding duplicates; only a missing one is created, as text.
            var userProperty = mailItem.UserProperties.Find(name) ?? mailItem.UserProperties.Add(name, OlUserPropertyType.olText);
            userProperty.Value = value;
        }
    }
}
