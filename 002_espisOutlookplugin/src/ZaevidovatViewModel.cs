using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Common.Model;

namespace e_spis_Outlook_plugin
{
    public partial class ZaevidovatViewModel : ValidatableModel
    {
        private DateTime _datumDoruceni;
        private string _drzitel;
        private string _funkcniMisto;
        private string _uzivatel;
        private string _vec;

        public string Drzitel
        {
            get => _drzitel;
            set
            {
                _drzitel = value;
                RaisePropertyChanged(nameof(Drzitel));
            }
        }

        /// <summary>
        /// Vec is checked by VecValidate rather than by Required, so that empty and too-long text
        /// each get their own message.
        /// </summary>
        [CustomValidation(typeof(ZaevidovatViewModel), nameof(VecValidate))]
        public string Vec
        {
            get => _vec;
            set
            {
                _vec = value;
                RaisePropertyChanged(nameof(Vec));
            }
        }

        public DateTime DatumDoruceni
        {
            get => _datumDoruceni;
            set
            {
                _datumDoruceni = value;
                RaisePropertyChanged(nameof(DatumDoruceni));
            }
        }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings.
        /// </summary>
        [Required]
        public string Uzivatel
        {
            get => _uzivatel;
            set
            {
                _uzivatel = value;
                RaisePropertyChanged(nameof(Uzivatel));
            }
        }

        [Required]
        public string FunkcniMisto
        {
            get => _funkcniMisto;
            set
            {
                _funkcniMisto = value;
                RaisePropertyChanged(nameof(FunkcniMisto));
            }
        }

        /// <summary>
        /// Not validated and raises no change notice; it holds the code that goes with the
        /// FunkcniMisto shown to the user.
        /// </summary>
        public string FunkcniMistoKod { get; set; }

        /// <summary>
        ///     Custom validation Vec
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static ValidationResult VecValidate(object obj, ValidationContext context)
        {
            // The cast assumes validation always runs against this view model; any other instance
            // throws InvalidCastException.
            var viewModel = (ZaevidovatViewModel)context.ObjectInstance;

            if (string.IsNullOrEmpty(viewModel.Vec))
            {
                return new ValidationResult("Věc: vyplňte hodnotu.", new[] { nameof(Vec) });
            }

            // Limit is 100 characters inclusive: 100 passes, 101 fails.
            if (viewModel.Vec.Length > 100)
            {
                return new ValidationResult("Věc: Maximální počet znaků je 100.", new[] { nameof(Vec) });
            }

            return ValidationResult.Success;
        }

        public IEnumerable<PrilohaModel> Prilohy
        {
            get => _prilohy;
            set
            {
                _prilohy = value;
                RaisePropertyChanged(nameof(Prilohy));
            }
        }
    }
}
