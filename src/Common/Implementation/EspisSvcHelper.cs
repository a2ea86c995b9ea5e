/*
 * Static builders that turn saved settings, user names, document ids and attachment data into
 * records service request types, plus the success test on a returned operation state.
 * GetClientParameter feeds EspisSvcClient.GetClient, and IsValidStavOperace backs
 * ValidateOperaceStav there.
 */
using Common.Interface;
using Common.Repository;
using e_spis_Outlook_plugin;
using Espis.Office.Service;

namespace Common.Implementation
{
    /// <summary>
    /// Builds the parts of the records service requests.
    /// </summary>
    public static class EspisSvcHelper
    {
        /// <summary>
        /// The state code of a successful operation.
        /// </summary>
        public const string KodUspech = "0";

        /// <summary>
        /// The connection from the saved settings.
        /// </summary>
        public static EspisSvcClientParameter GetClientParameter(IEspisSvcClient espisSvcClient, NastaveniRepository nastaveniRepository)
        {
            // Reads the settings on each call, so a change saved through the repository applies to
            // the next client built; the stored Heslo becomes Password.
            var nastaveni = nastaveniRepository.GetModel();
            return new EspisSvcClientParameter
            {
                Url = nastaveni.Url,
                TypAutentizace = nastaveni.TypAutentizace,
                UserName = nastaveni.Uzivatel,
                Password = nastaveni.Heslo,
                AlwaysTrustServerCert = nastaveni.AlwaysTrustServerCert
            };
        }

        /// <summary>
        /// Authorization without a function place code; the two-argument overload adds it.
        /// </summary>
        public static tAutorizace GetAutorizace(string uzivatel)
        {
            return new tAutorizace { Uzivatel = uzivatel };
        }

        public static tAutorizace GetAutorizace(string funkcniMistoKod, string uzivatel)
        {
            return new tAutorizace { Uzivatel = uzivatel, FunkcniMistoKod = funkcniMistoKod };
        }

        /// <summary>
        /// Wraps id and source in the nested identifier; both may be null, as GetUid yields for a
        /// null view model.
        /// </summary>
        public static tIdDokument GettIdDokument(string hodnotaId, string zdrojId)
        {
            return new tIdDokument { Identifikator = new tIdentifikator { HodnotaID = hodnotaId, ZdrojID = zdrojId } };
        }

        /// <summary>
        /// FileMetaType is serialized as an XML attribute, the other four values as elements.
        /// </summary>
        public static PrilohyZpravyPrilohaZpravy GetPrilohyZpravyPrilohaZpravy(byte[] obsah, string nazev, string popis, string mimeType, PrilohyZpravyPrilohaZpravyFileMetaType fileMetaType)
        {
            return new PrilohyZpravyPrilohaZpravy
            {
                Obsah = obsah,
                Nazev = nazev,
                Popis = popis,
                MimeType = mimeType,
                FileMetaType = fileMetaType
            };
        }

        /// <summary>
        /// Success only for a code exactly equal to KodUspech; a null state or any other code, such
        /// as " 0", counts as failed.
        /// </summary>
        public static bool IsValidStavOperace(tOperaceStav operaceStav)
        {
            return operaceStav != null && operaceStav.Kod == KodUspech;
        }

        /// <summary>
        /// The id and source of the document chosen in the attach form.
        /// </summary>
        public static void GetUid(PripojitViewModel viewModel, out string hodnotaId, out string zdrojId)
        {
            // A null view model leaves both outputs null instead of throwing.
            hodnotaId = viewModel?.UidId;
            zdrojId = viewModel?.UidZdroj;
        }
    }
}
