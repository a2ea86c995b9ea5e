namespace Common.Model
{
    /// <summary>
    /// The saved settings: service address, sign-in and the user's function place.
    /// </summary>
    public class NastaveniModel
    {
        public string Url { get; set; }
        public EnumTypAutentizace TypAutentizace { get; set; }
        public string Uzivatel { get; set; }
        public string Heslo { get; set; }
        public bool AlwaysTrustServerCert { get; set; }
        public string FunkcniMisto { get; set; }
        public string FunkcniMistoKod { get; set; }
        public bool ZaevidovatCheckboxEnabled { get; set; }
        public bool Policy { get; set; }

        /// <summary>
        /// The password as typed in the settings form; it is saved as Heslo.
        /// </summary>
        public string HesloRaw
        {
            get { return Heslo; }
            set { Heslo = value; }
        }

        /// <summary>
        /// The same fields that NastaveniViewModel requires.
        /// </summary>
        public bool IsNastaveniSet
        {
            get { return !string.IsNullOrWhiteSpace(Url) && !string.IsNullOrWhiteSpace(Uzivatel) && !string.IsNullOrWhiteSpace(FunkcniMisto); }
        }
    }
}
