/*
 * Holds the details collected for one e-mail message: send time, addresses, sender, subject,
 * signature and encryption flags, attachments and raw headers. MimeTyp derives the MIME type from
 * those headers, and ToString writes the fields out as one line of semicolon-separated key=value
 * pairs.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace e_spis_Outlook_plugin
{
    public class MailInfo
    {
        public DateTime CasOdeslani { get; set; }
        [NotNull, ItemNotNull] public IEnumerable<string> Adresati { get; set; }
        [NotNull, ItemNotNull] public IEnumerable<string> AdresatiKopie { get; set; }
        [NotNull] public string Odesilatel { get; set; }
        [CanBeNull] public string Subjekt { get; set; }
        public bool MaElektronickyPodpis { get; set; }
        public bool JeZasifrovany { get; set; }
        /// <summary>
        /// Get-only and created with the object, so callers fill the existing dictionary rather
        /// than replacing it.
        /// </summary>
        [NotNull] public Dictionary<string, string> EmailNameDict { get; } = new Dictionary<string, string>();
        public bool PrijatyMail { get; set; }
        public int PocetPriloh { get; set; }
        [NotNull, ItemNotNull] public IEnumerable<PrilohaModel> Prilohy { get; set; }
        [NotNull] public ILookup<string, string> Headers { get; set; }
        [CanBeNull] public string HlavickaZpravy { get; set; }
        public EnumTypEmailu TypEmailu { get; set; }

        public override string ToString()
        {
            // Collections are joined with commas so the whole message fits on one line.
            return $@"CasOdeslani={CasOdeslani};Adresati={string.Join(",", Adresati)};AdresatiKopie={string.Join(",", AdresatiKopie)};Odesilatel={Odesilatel};Subjekt={Subjekt};MaElektronickyPodpis={MaElektronickyPodpis};JeZasifrovany={JeZasifrovany};PrijatyMail={PrijatyMail};PocetPriloh={PocetPriloh};EmailNameDict={string.Join(", ", EmailNameDict)};HlavickaZpravy={string.Join(", ", HlavickaZpravy)};";
        }

        [CanBeNull]
        public string MimeTyp
        {
            get
            {
                var contentType = "content-type";
                // Header names are matched ignoring case, so "Content-Type" and "content-type"
                // both hit, and the first matching group is used.
                var values = Headers.FirstOrDefault(x => string.Equals(x.Key, contentType, StringComparison.OrdinalIgnoreCase));
                string value = values != null && values.Any() ? values.FirstOrDefault() : null;

                if (!string.IsNullOrEmpty(value))
                {
                    // Only the part before the first semicolon is kept, without trimming:
                    // "text/plain; charset=utf-8" yields "text/plain".
                    var parts = value.Split(new[] {";"}, StringSplitOptions.None);
                    return parts.FirstOrDefault();
                }

                // Reached when the header is absent or its first value is empty.
                return null;
            }
        }
    }
}
