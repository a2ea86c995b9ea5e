/*
 * Maps the settings kept in the registry to the settings form and back. GetModel() loads the
 * stored model, and the two converters copy URL, sign-in kind, user, password, trust flag and
 * function place name and code field by field.
 */
using Common.Model;
using Common.ViewModel;
using e_spis_Outlook_plugin;

namespace Common.Repository
{
    /// <summary>
    /// The settings form over the settings saved in the registry.
    /// </summary>
    public class NastaveniRepository : BaseRepository<NastaveniModel, NastaveniViewModel>
    {
        private readonly RegistryRepository _registryRepository;

        public NastaveniRepository(RegistryRepository registryRepository)
        {
            _registryRepository = registryRepository;
        }

        public override NastaveniModel GetModel()
        {
            return _registryRepository.Get();
        }

        /// <summary>
        /// ZaevidovatCheckboxEnabled and Policy are not carried over, as the view model has no such
        /// properties.
        /// </summary>
        public override NastaveniViewModel GetViewModel(NastaveniModel model)
        {
            return new NastaveniViewModel
            {
                Url = model.Url,
                TypAutentizace = model.TypAutentizace,
                Uzivatel = model.Uzivatel,
                Heslo = model.Heslo,
                AlwaysTrustServerCert = model.AlwaysTrustServerCert,
                FunkcniMisto = model.FunkcniMisto,
                FunkcniMistoKod = model.FunkcniMistoKod
            };
        }

        /// <summary>
        /// Builds a new model, so ZaevidovatCheckboxEnabled and Policy come back false whatever was
        /// stored.
        /// </summary>
        public override NastaveniModel GetModel(NastaveniViewModel viewModel)
        {
            return new NastaveniModel
            {
                Url = viewModel.Url,
                TypAutentizace = viewModel.TypAutentizace,
                Uzivatel = viewModel.Uzivatel,
                Heslo = viewModel.Heslo,
                AlwaysTrustServerCert = viewModel.AlwaysTrustServerCert,
                FunkcniMisto = viewModel.FunkcniMisto,
                FunkcniMistoKod = viewModel.FunkcniMistoKod
            };
        }
    }
}
