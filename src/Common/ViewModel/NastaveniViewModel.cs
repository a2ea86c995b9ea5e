/*
 * Settings form state whose three Required properties are checked by ValidatableModel.Validate;
 * RequiredAttribute rejects null, empty and whitespace-only strings.
 */
using Common.Model;
using System.ComponentModel.DataAnnotations;

namespace Common.ViewModel
{
    /// <summary>
    /// The settings form. Url, user and function place are required, the same rule as
    /// NastaveniModel.IsNastaveniSet.
    /// </summary>
    public class NastaveniViewModel : ValidatableModel
    {
        private string _url;

        [Required]
        public string Url
        {
            get { return _url; }
            // Raises PropertyChanged with the caller's name but does not revalidate.
            set { _url = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// This auto-property, like Heslo and FunkcniMistoKod, raises no change notification, so
        /// bindings do not see changes made from code.
        /// </summary>
        public EnumTypAutentizace TypAutentizace { get; set; }

        private string _uzivatel;

        [Required]
        public string Uzivatel
        {
            get { return _uzivatel; }
            set { _uzivatel = value; RaisePropertyChanged(); }
        }

        public string Heslo { get; set; }

        private bool _alwaysTrustServerCert;

        public bool AlwaysTrustServerCert
        {
            get { return _alwaysTrustServerCert; }
            set { _alwaysTrustServerCert = value; RaisePropertyChanged(); }
        }

        private string _funkcniMisto;

        [Required]
        public string FunkcniMisto
        {
            get { return _funkcniMisto; }
            set { _funkcniMisto = value; RaisePropertyChanged(); }
        }

        public string FunkcniMistoKod { get; set; }
    }
}
