// Stand-in for the records service (the SOAP service behind espisOfficePort) that can't be had
// here. It implements the add-in's own contract and keeps everything in memory: the function
// places come from a small users data file, the documents and attachments from earlier calls.
// It checks no password; it knows the user by the authorisation sent in each request.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Espis.Office.Service;

namespace RecordsService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class EspisOfficeService : espisOfficePort
    {
        /// <summary>ZdrojID of every identifier that this stand-in gives out.</summary>
        public const string Zdroj = "ESPIS";

        public const string KodUspech = "0";
        public const string KodNeznamyUzivatel = "1";
        public const string KodNeplatnyPozadavek = "2";
        public const string KodNeznamyDokument = "3";
        public const string KodNeposkytovano = "NEPOSKYTOVANO";

        private readonly object _lock = new object();
        private readonly Dictionary<string, List<FunkcniMisto>> _mistaUzivatelu;
        private readonly List<Dokument> _dokumenty = new List<Dokument>();
        private int _posledniDokument;
        private int _posledniSoubor;
        private int _posledniCisloJednaci;

        /// <summary>Reads the users and their function places from the data file (UTF-8).</summary>
        public EspisOfficeService(string usersFile)
            : this(File.ReadAllLines(usersFile, Encoding.UTF8))
        {
        }

        /// <summary>Takes the lines of the users data file: <c>user;place name;place code</c>, <c>#</c> comments.</summary>
        public EspisOfficeService(IEnumerable<string> usersLines)
        {
            _mistaUzivatelu = ParseUsers(usersLines);
        }

        /// <summary>Opens a host of a new service on the given http URL and returns it.</summary>
        public static ServiceHost Start(string url, string usersFile)
        {
            return Start(url, new EspisOfficeService(usersFile));
        }

        /// <summary>Opens a host of the given service on the given http URL and returns it
        /// (the service is then also <see cref="ServiceHost.SingletonInstance"/>).</summary>
        public static ServiceHost Start(string url, EspisOfficeService service)
        {
            if (service == null) throw new ArgumentNullException(nameof(service));
            var host = new ServiceHost(service, new Uri(url));
            try
            {
                host.AddServiceEndpoint(typeof(espisOfficePort), CreateBinding(), "");
                host.Open();
            }
            catch
            {
                host.Abort();
                throw;
            }
            return host;
        }

        /// <summary>The binding of the host: plain http, no security, room for attachments.</summary>
        public static BasicHttpBinding CreateBinding()
        {
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(5),
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 64;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            return binding;
        }

        // ---- operations that the add-in calls ----

        public FunkcniMistaResponse FunkcniMista(FunkcniMistaRequest request)
        {
            var uzivatel = request?.Autorizace?.Uzivatel;
            List<FunkcniMisto> mista;
            lock (_lock)
            {
                if (string.IsNullOrWhiteSpace(uzivatel) || !_mistaUzivatelu.TryGetValue(uzivatel.Trim(), out mista))
                {
                    return new FunkcniMistaResponse(new tFunkcniMistoType[0],
                        Stav(KodNeznamyUzivatel, string.Format(CultureInfo.InvariantCulture, "Uživatel '{0}' není znám.", uzivatel)));
                }
                var vysledek = mista
                    .Select(m => new tFunkcniMistoType { FunkcniMistoNazev = m.Nazev, FunkcniMistoKod = m.Kod })
                    .ToArray();
                return new FunkcniMistaResponse(vysledek, Uspech());
            }
        }

        public DokumentZeSouboruZalozeniResponse DokumentZeSouboruZalozeni(DokumentZeSouboruZalozeniRequest request)
        {
            var zadost = request?.DokumentSouboru;
            string chyba = null;
            if (zadost == null)
                chyba = "Požadavek neobsahuje dokument (DokumentSouboru).";
            else if (string.IsNullOrWhiteSpace(zadost.Nazev))
                chyba = "Dokument nemá název.";
            else if (zadost.Soubor == null)
                chyba = "Dokument neobsahuje soubor.";
            else if (zadost.Soubor.Obsah == null || zadost.Soubor.Obsah.Length == 0)
                chyba = "Soubor dokumentu nemá žádný obsah.";
            else if (string.IsNullOrWhiteSpace(request.Autorizace?.FunkcniMistoKod))
                chyba = "Není zadáno funkční místo (Autorizace.FunkcniMistoKod).";
            if (chyba != null)
                return new DokumentZeSouboruZalozeniResponse(null, Stav(KodNeplatnyPozadavek, chyba));

            lock (_lock)
            {
                var soubor = new Soubor
                {
                    HodnotaID = "S" + Cislo(++_posledniSoubor),
                    Nazev = string.IsNullOrWhiteSpace(zadost.Soubor.Nazev) ? zadost.Nazev : zadost.Soubor.Nazev,
                    Popis = zadost.Soubor.Popis,
                    MimeType = zadost.Soubor.MimeType,
                    Obsah = (byte[])zadost.Soubor.Obsah.Clone(),
                };
                var dokument = new Dokument
                {
                    HodnotaID = Cislo(++_posledniDokument),
                    ZdrojID = Zdroj,
                    CisloJednaci = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}",
                        Zdroj, ++_posledniCisloJednaci, DateTime.Now.Year),
                    Nazev = zadost.Nazev,
                    FunkcniMistoKod = request.Autorizace.FunkcniMistoKod.Trim(),
                    Druh = DokumentyZpracovavaneResponseDokumentZpracovavanySps_class.vlastni,
                };
                dokument.Soubory.Add(soubor);
                _dokumenty.Add(dokument);

                var vysledek = new tDokumentSouboru
                {
                    IdDokument = dokument.IdDokument(),
                    CisloJednaci = dokument.CisloJednaci,
                    Nazev = dokument.Nazev,
                    Soubor = new tSoubor
                    {
                        Nazev = soubor.Nazev,
                        Identifikator = new tIdentifikator { HodnotaID = soubor.HodnotaID, ZdrojID = Zdroj },
                    },
                };
                return new DokumentZeSouboruZalozeniResponse(vysledek, Uspech());
            }
        }

        public DokumentyZpracovavaneResponse DokumentyZpracovavane(DokumentyZpracovavaneRequest request)
        {
            var misto = request?.Autorizace?.FunkcniMistoKod?.Trim();
            lock (_lock)
            {
                var vysledek = _dokumenty
                    .Where(d => !string.IsNullOrEmpty(misto) && string.Equals(d.FunkcniMistoKod, misto, StringComparison.OrdinalIgnoreCase))
                    .Select(d => new DokumentyZpracovavaneResponseDokumentZpracovavany
                    {
                        sps_class = d.Druh,
                        CisloJednaci = d.CisloJednaci,
                        Nazev = d.Nazev,
                        IdDokument = d.IdDokument(),
                    })
                    .ToArray();
                return new DokumentyZpracovavaneResponse(vysledek, Uspech());
            }
        }

        public PrilohyZalozeniResponse PrilohyZalozeni(PrilohyZalozeniRequest request)
        {
            var id = request?.PrilohyKDokumentu?.IdDokument?.Identifikator;
            lock (_lock)
            {
                var dokument = Najdi(id?.HodnotaID, id?.ZdrojID);
                if (dokument == null)
                {
                    return new PrilohyZalozeniResponse(null, Stav(KodNeznamyDokument,
                        string.Format(CultureInfo.InvariantCulture, "Dokument s identifikátorem '{0}' (zdroj '{1}') nebyl nalezen.",
                            id?.HodnotaID, id?.ZdrojID)));
                }
                foreach (var priloha in request.PrilohyKDokumentu.PrilohyZpravy ?? new PrilohyZpravyPrilohaZpravy[0])
                {
                    if (priloha == null) continue;
                    dokument.Prilohy.Add(new Soubor
                    {
                        HodnotaID = "S" + Cislo(++_posledniSoubor),
                        Nazev = priloha.Nazev,
                        Popis = priloha.Popis,
                        MimeType = priloha.MimeType,
                        Obsah = (byte[])priloha.Obsah?.Clone(),
                    });
                }
                var vysledek = new tDokumentZpravy
                {
                    IdDokument = dokument.IdDokument(),
                    Nazev = dokument.Nazev,
                    CisloJednaci = dokument.CisloJednaci,
                };
                return new PrilohyZalozeniResponse(vysledek, Uspech());
            }
        }

        // ---- operations that no job of the add-in calls ----

        public PrichoziZpravaZalozeniResponse PrichoziZpravaZalozeni(PrichoziZpravaZalozeniRequest request)
        {
            throw Neposkytovano("PrichoziZpravaZalozeni");
        }

        public OdchoziZpravaZalozeniResponse OdchoziZpravaZalozeni(OdchoziZpravaZalozeniRequest request)
        {
            throw Neposkytovano("OdchoziZpravaZalozeni");
        }

        public SouborVlozitKDokumentuResponse SouborVlozitKDokumentu(SouborVlozitKDokumentuRequest request)
        {
            throw Neposkytovano("SouborVlozitKDokumentu");
        }

        // ---- read access for tests ----

        /// <summary>Names of the attachments stored on a document (PrilohyZalozeni), in the order
        /// they came; null when there is no such document.</summary>
        public IList<string> NazvyPriloh(string hodnotaId, string zdrojId)
        {
            lock (_lock)
            {
                return Najdi(hodnotaId, zdrojId)?.Prilohy.Select(p => p.Nazev).ToList();
            }
        }

        /// <summary>Content of an attachment stored on a document, by its name; null when missing.</summary>
        public byte[] ObsahPrilohy(string hodnotaId, string zdrojId, string nazev)
        {
            lock (_lock)
            {
                var obsah = Najdi(hodnotaId, zdrojId)?.Prilohy.FirstOrDefault(p => p.Nazev == nazev)?.Obsah;
                return (byte[])obsah?.Clone();
            }
        }

        // ---- helpers ----

        private static Dictionary<string, List<FunkcniMisto>> ParseUsers(IEnumerable<string> lines)
        {
            if (lines == null) throw new ArgumentNullException(nameof(lines));
            var result = new Dictionary<string, List<FunkcniMisto>>(StringComparer.OrdinalIgnoreCase);
            var cisloRadku = 0;
            foreach (var raw in lines)
            {
                cisloRadku++;
                var line = raw?.Trim();
                if (string.IsNullOrEmpty(line) || line.StartsWith("#", StringComparison.Ordinal)) continue;
                var parts = line.Split(';').Select(p => p.Trim()).ToArray();
                if (parts.Length != 3 || parts.Any(string.IsNullOrEmpty))
                {
                    throw new FormatException(string.Format(CultureInfo.InvariantCulture,
                        "Řádek {0} souboru uživatelů nemá tvar 'uživatel;název místa;kód místa': {1}", cisloRadku, raw));
                }
                if (!result.TryGetValue(parts[0], out var mista))
                {
                    mista = new List<FunkcniMisto>();
                    result.Add(parts[0], mista);
                }
                mista.Add(new FunkcniMisto { Nazev = parts[1], Kod = parts[2] });
            }
            return result;
        }

        private Dokument Najdi(string hodnotaId, string zdrojId)
        {
            if (string.IsNullOrWhiteSpace(hodnotaId)) return null;
            return _dokumenty.FirstOrDefault(d =>
                string.Equals(d.HodnotaID, hodnotaId.Trim(), StringComparison.Ordinal) &&
                string.Equals(d.ZdrojID, zdrojId?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static FaultException<tFaultCode> Neposkytovano(string operace)
        {
            var popis = string.Format(CultureInfo.InvariantCulture, "Operace {0} není v této náhradě poskytována.", operace);
            return new FaultException<tFaultCode>(new tFaultCode { Kod = KodNeposkytovano, Popis = popis }, new FaultReason(popis));
        }

        private static string Cislo(int n) => n.ToString("D6", CultureInfo.InvariantCulture);

        private static tOperaceStav Uspech() => Stav(KodUspech, "Operace proběhla úspěšně.");

        private static tOperaceStav Stav(string kod, string popis) => new tOperaceStav { Kod = kod, Popis = popis };

        private sealed class FunkcniMisto
        {
            public string Nazev;
            public string Kod;
        }

        private sealed class Soubor
        {
            public string HodnotaID;
            public string Nazev;
            public string Popis;
            public string MimeType;
            public byte[] Obsah;
        }

        private sealed class Dokument
        {
            public string HodnotaID;
            public string ZdrojID;
            public string CisloJednaci;
            public string Nazev;
            public string FunkcniMistoKod;
            public DokumentyZpracovavaneResponseDokumentZpracovavanySps_class Druh;
            public readonly List<Soubor> Soubory = new List<Soubor>();
            public readonly List<Soubor> Prilohy = new List<Soubor>();

            public tIdDokument IdDokument() =>
                new tIdDokument { Identifikator = new tIdentifikator { HodnotaID = HodnotaID, ZdrojID = ZdrojID } };
        }
    }
}
