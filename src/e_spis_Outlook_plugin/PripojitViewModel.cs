/*
 * Bindable view model whose setters store the value and then raise a change notification. It is
 * validated through DataAnnotations attributes: Required on Uid, Prilohy, Uzivatel and
 * FunkcniMisto, plus two static custom validators. Each validator reads the object under
 * validation from context.ObjectInstance rather than from its obj argument.
 */
using Common.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace e_spis_Outlook_plugin
{
    public class PripojitViewModel: ValidatableModel
    {
        private string _drzitel;

        public string Drzitel
        {
            get { return _drzitel; }
            // The notification passes the property name as a literal string, so renaming a
            // property means updating this string too.
            set { _drzitel = value; RaisePropertyChanged("Drzitel"); }
        }

        private bool _isDrzitelReadOnly;

        public bool IsDrzitelReadOnly
        {
            get { return _isDrzitelReadOnly; }
            set { _isDrzitelReadOnly = value; RaisePropertyChanged("IsDrzitelReadOnly"); }
        }

        private string _uid;

        [Required]
        [CustomValidation(typeof(PripojitViewModel), "UidValidate")]
        public string Uid
        {
            get { return _uid; }
            set { _uid = value; RaisePropertyChanged("Uid"); }
        }

        /// <summary>
        /// UidId, UidZdroj and FunkcniMistoKod are auto-properties that raise no notification, so a
        /// bound control does not see changes made to them from code.
        /// </summary>
        public string UidId { get; set; }

        public string UidZdroj { get; set; }

        private bool _isUidReadOnly;

        public bool IsUidReadOnly
        {
            get { return _isUidReadOnly; }
            set { _isUidReadOnly = value; RaisePropertyChanged("IsUidReadOnly"); }
        }

        /// <summary>
        /// Required only rejects a null collection, so an empty collection passes it and is caught
        /// by PrilohyValidate instead.
        /// </summary>
        [Required]
        [CustomValidation(typeof(PripojitViewModel), "PrilohyValidate")]
        public ObservableCollection<PrilohaModel> Prilohy
        {
            get { return _prilohy; }
            set { _prilohy = value; RaisePropertyChanged("Prilohy"); }
        }

        private bool _isPrilohyReadOnly;

        public bool IsPrilohyReadOnly
        {
            get { return _isPrilohyReadOnly; }
            set { _isPrilohyReadOnly = value; RaisePropertyChanged("IsPrilohyReadOnly"); }
        }

        private string _uzivatel;

        [Required]
        public string Uzivatel
        {
            get { return _uzivatel; }
            set { _uzivatel = value; RaisePropertyChanged("Uzivatel"); }
        }

        private string _funkcniMisto;

        [Required]
		public string FunkcniMisto
        {
            get { return _funkcniMisto; }
            set { _funkcniMisto = value; RaisePropertyChanged("FunkcniMisto"); }
        }

		public string FunkcniMistoKod { get; set; }
		
        private ObservableCollection<PrilohaModel> _prilohy;

        /// <summary>
        /// Succeeds when at least one attachment has IsSelected set. For example, three attachments
        /// with none selected give an error tied to the Prilohy member.
        /// </summary>
        public static ValidationResult PrilohyValidate(object obj, ValidationContext context)
        {
            var result = default(ValidationResult);
            var instance = (PripojitViewModel)context.ObjectInstance;

            if(!instance.Prilohy.Any(i => i.IsSelected))
            {
                result = new ValidationResult("Povinná alespoň jedna vybraná příloha.", new List<string> { "Prilohy" });
            }
            else
            {
                result = ValidationResult.Success;
            }

            return result;
        }

        /// <summary>
        /// Checks presence first and then length only, with no check on the characters. For
        /// example, null or "" gives the required message, "123456" (6 characters) gives the format
        /// message, and "1234567" passes.
        /// </summary>
        public static ValidationResult UidValidate(object obj, ValidationContext context)
        {
            var result = default(ValidationResult);
            var instance = (PripojitViewModel)context.ObjectInstance;

            if(string.IsNullOrEmpty(instance.Uid))
            {
                result = new ValidationResult("Položká UID je povinná.", new List<string> { "Uid" });
            }
            else if(instance.Uid.Length < 7)
            {
                result = new ValidationResult("Chybná hodnota nebo tvar UID dokumentu!", new List<string> { "Uid" });
            }
            else
            {
                result = ValidationResult.Success;
            }

            return result;
        }
    }
}
