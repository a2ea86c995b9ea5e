/*
 * Base for form view models that keeps DataAnnotations errors per property and reports them
 * through INotifyDataErrorInfo. Validate is the only place errors change: it reruns every
 * attribute, rebuilds the error map under a lock, then raises ErrorsChanged for each affected
 * name. Setters in derived classes only raise PropertyChanged, so errors update only when Validate
 * or ValidateAsync is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Common.Model
{
    /// <summary>
    /// Base of the view models: raises property changes and keeps the errors of the DataAnnotations
    /// attributes (CustomValidation included) of all properties, per property name.
    /// </summary>
    public abstract class ValidatableModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        /// <summary>
        /// Keyed by property name; results tied to no member sit under the empty string. Guarded by
        /// locking on itself, since ValidateAsync writes it from another thread.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors
        {
            get
            {
                lock (_errors)
                {
                    return _errors.Any(i => i.Value.Any());
                }
            }
        }

        public IEnumerable GetErrors(string propertyName)
        {
            lock (_errors)
            {
                // A null name maps to the empty key, so it returns the object-level errors; the
                // list is copied while the lock is held.
                return _errors.TryGetValue(propertyName ?? string.Empty, out var errors) ? errors.ToList() : new List<string>();
            }
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs the attributes of all properties and replaces the errors kept so far.
        /// </summary>
        public void Validate()
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(this, new ValidationContext(this), results, true);

            List<string> changed;
            lock (_errors)
            {
                changed = _errors.Keys.ToList();
                _errors.Clear();
                foreach (var result in results)
                {
                    var names = result.MemberNames.Any() ? result.MemberNames : new[] { string.Empty };
                    foreach (var name in names)
                    {
                        if (!_errors.TryGetValue(name, out var errors))
                        {
                            _errors[name] = errors = new List<string>();
                        }
                        errors.Add(result.ErrorMessage);
                    }
                }
                // Old keys stay in the set so a property whose errors just cleared still gets
                // ErrorsChanged: Url null, then set, raises an event for "Url" both times.
                changed = changed.Union(_errors.Keys).ToList();
            }

            // Raised after the lock is released, so handlers can call GetErrors or HasErrors
            // without blocking on it.
            foreach (var name in changed)
            {
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(name));
            }
        }

        public Task ValidateAsync()
        {
            // ErrorsChanged handlers then run on a thread-pool thread.
            return Task.Run(() => Validate());
        }
    }
}
