/*
 * Backs an e-mail registration form. Each notifying property stores its value in a private field
 * and then calls RaisePropertyChanged, which comes from ValidatableModel, so a bound view updates.
 * Vec, Subjekty and Prilohy are checked by the static validators further down, which
 * CustomValidation locates by name. Uzivatel and FunkcniMisto must be filled in. FunkcniMistoKod,
 * TypEmailu, MimeType, Adresat and Tag are plain auto-properties that raise no notification.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Common.Model;
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace e_spis_Outlook_plugin
{
    public partial class ZaevidovatViewModel : ValidatableModel
    {
        private DateTime _datumDoruceni;
        private string _drzitel;
        private string _funkcniMisto;
        private ObservableCollection<SubjektModel> _subjekty;
        private IEnumerable<PrilohaModel> _prilohy;
        private string _uzivatel;
        private string _vec;
        private bool _zaevidovatCheckboxEnabled;

        public string Drzitel
        {
            get { return _drzitel; }
            set
            {
                _drzitel = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// CustomValidation looks up the method by this string, so renaming VecValidate also means
        /// changing the text here.
        /// </summary>
        [CustomValidation(typeof(ZaevidovatViewModel), "VecValidate")]
        public string Vec
        {
            get { return _vec; }
            set
            {
                _vec = value;
                RaisePropertyChanged();
            }
        }

        [CustomValidation(typeof(ZaevidovatViewModel), "SubjektyValidate")]
        public ObservableCollection<SubjektModel> Subjekty
        {
            get { return _subjekty; }
            set
            {
                _subjekty = value;
                RaisePropertyChanged();
            }
        }

        public DateTime DatumDoruceni
        {
            get { return _datumDoruceni; }
            set
            {
                _datumDoruceni = value;
                RaisePropertyChanged();
            }
        }

        [CustomValidation(typeof(ZaevidovatViewModel), "PrilohyValidate")]
        public IEnumerable<PrilohaModel> Prilohy
        {
            get { return _prilohy; }
            set
            {
                _prilohy = value;
                RaisePropertyChanged();
            }
        }

        [Required]
        public string Uzivatel
        {
            get { return _uzivatel; }
            set
            {
                _uzivatel = value;
                RaisePropertyChanged();
            }
        }

        [Required]
        public string FunkcniMisto
        {
            get { return _funkcniMisto; }
            set
            {
                _funkcniMisto = value;
                RaisePropertyChanged();
            }
        }

        public string FunkcniMistoKod { get; set; }

        public EnumTypEmailu TypEmailu { get; set; }

        /// <summary>
        /// Ignores the passed value and reads Prilohy from the instance being validated. The check
        /// passes only when at least one attachment is present.
        /// </summary>
        public static ValidationResult PrilohyValidate(object obj, ValidationContext context)
        {
            if (!((ZaevidovatViewModel) context.ObjectInstance).Prilohy.Any())
                return new ValidationResult("Povinná alespoň jedna příloha.", new List<string> {"Prilohy"});

            return ValidationResult.Success;
        }

        /// <summary>
        /// A null Subjekty passes. An empty collection fails with its own message. Otherwise
        /// SubjektValidation decides with the current culture, and its ErrorContent becomes the
        /// message text.
        /// </summary>
        public static ValidationResult SubjektyValidate(object obj, ValidationContext context)
        {
            var model = (ZaevidovatViewModel) context.ObjectInstance;
            if (model.Subjekty != null)
            {
                if (!model.Subjekty.Any())
                    return new ValidationResult("Povinný alespoň jeden subjekt.", new List<string> {"Subjekty"});

                var result = SubjektValidation.Validate(model.Subjekty, CultureInfo.CurrentCulture);
                if (!result.IsValid)
                    return new ValidationResult(Convert.ToString(result.ErrorContent), new List<string> {"Subjekty"});
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// The empty check runs before the length check, so a null Vec never reaches Length. A
        /// 100-character value passes and 101 fails.
        /// </summary>
        public static ValidationResult VecValidate(object obj, ValidationContext context)
        {
            var model = (ZaevidovatViewModel) context.ObjectInstance;
            if (string.IsNullOrEmpty(model.Vec))
                return new ValidationResult("Věc: vyplňte hodnotu.", new[] {"Vec"});
            if (model.Vec.Length > 100)
                return new ValidationResult("Věc: maximální počet znaků je 100.", new[] {"Vec"});
            return ValidationResult.Success;
        }

        public string MimeType { get; set; }

        public SubjektModel Adresat { get; set; }

        public string Tag { get; set; }

        /// <summary>
        /// Raises a change notification so a bound checkbox can be enabled or disabled when this
        /// value changes.
        /// </summary>
        public bool ZaevidovatCheckboxEnabled
        {
            get { return _zaevidovatCheckboxEnabled; }
            set
            {
                _zaevidovatCheckboxEnabled = value;
                RaisePropertyChanged();
            }
        }
    }
}
