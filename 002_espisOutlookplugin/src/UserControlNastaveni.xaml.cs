using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using Common.Implementation;
using Common.Interface;
using Common.Logging;
using Common.Repository;
using Common.ViewModel;
using Espis.Office.Common;
using Espis.Office.Common.Model;
using Espis.Office.Common.View;
using Espis.Office.Common.ViewModel;
using Properties = e_spis_Word_plugin.Properties;
using Espis.Office.Service;

namespace e_spis_Outlook_plugin
{
    /// <summary>
    ///     Interaction logic for UserControlNastaveni.xaml
    /// </summary>
    public partial class UserControlNastaveni : UserControl
    {
        #region Init

        public UserControlNastaveni(NastaveniRepository nastaveniRepository, RegistryRepository registryRepository,
            IEspisSvcClient espisSvcClient, ILog log)
        {
            InitializeComponent();
            _nastaveniRepository = nastaveniRepository;
            _registryRepository = registryRepository;
            _espisSvcClient = espisSvcClient;
            _log = log;
        }

        #endregion

        #region Props

        private readonly NastaveniRepository _nastaveniRepository;
        private readonly RegistryRepository _registryRepository;
        private readonly IEspisSvcClient _espisSvcClient;
        private readonly ILog _log;

        private ILog Log => _log;

        #endregion

        #region Events

        private void ButtonZrusit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WindowHelper.CloseWindow(this);
            }
            catch (Exception ex1)
            {
                Log.Error(ex1);
                WindowHelper.ShowMessageError(ex1.Message);
            }
        }

        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var viewModel = (sender as Button)?.DataContext as NastaveniViewModel;
                if (viewModel != null)
                {
                    // Invalid settings can still be saved once the user confirms the warning; the
                    // warning after saving says they are incomplete.
                    viewModel.Validate();
                    var isValid = !viewModel.HasErrors;
                    if (!isValid && !WindowHelper.ShowQuestionWarn(Properties.Resources.UlozitNekompletniNastaveni, Properties.Resources.JsteSiJisti))
                    {
                        return;
                    }
                    var model = _nastaveniRepository.GetModel(viewModel);
                    // The password comes from the PasswordBox because it has no binding; the view
                    // model returned by the repository never holds it.
                    model.HesloRaw = PasswordBox.Password;
                    _registryRepository.Update(model);
                    if (!isValid)
                    {
                        WindowHelper.ShowMessageWarn(Properties.Resources.NastaveniSaveIncomplete);
                    }
                    else
                    {
                        WindowHelper.ShowMessage(Properties.Resources.NastaveniSaveSucces);
                    }
                    // Tells the window that opened the dialog that settings were saved, so it can
                    // reload its own model.
                    Espis.Office.Common.WindowHelper.SetParentDialogResult(this, true);
                }
                // Runs even without a view model, so the window still closes.
                WindowHelper.CloseWindow(this);
            }
            catch (Exception ex1)
            {
                Log.Error(ex1);
                WindowHelper.ShowMessageError(ex1.Message);
            }
        }


        private void UserControlNastaveni_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded on Loaded, not in the constructor, so a failing read is reported in a
                // message box instead of stopping the window from being built.
                DataContext = _nastaveniRepository.GetViewModel();
            }
            catch (Exception ex1)
            {
                Log.Error(ex1);
                WindowHelper.ShowMessageError(ex1.Message);
            }
        }

        private void ButtonFunkcniMista_Click(object sender, RoutedEventArgs e)
        {
            var originalCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                ObservableCollection<FunkcniMistoModel> funkcniMista = null;

                try
                {
                    var viewModel = (sender as Button)?.DataContext as NastaveniViewModel;
                    if (viewModel == null)
                    {
                        return;
                    }
                    // The service parameters are taken from the unsaved form values, so the list
                    // of positions can be fetched before the settings are stored.
                    var param = EspisSvcHelper.GetClientParameter(_espisSvcClient, _nastaveniRepository);
                    param.TypAutentizace = viewModel.TypAutentizace;
                    param.Password = viewModel.Heslo;
                    param.UserName = viewModel.Uzivatel;
                    param.Url = viewModel.Url;
                    param.AlwaysTrustServerCert = viewModel.AlwaysTrustServerCert;
                    var client = _espisSvcClient.GetClient(param);
                    // Only the user name is passed, since no position has been chosen yet.
                    var autorizace = EspisSvcHelper.GetAutorizace(viewModel?.Uzivatel);
                    tOperaceStav operaceStav;
                    var result = client.FunkcniMista(autorizace, out operaceStav);
                    EspisSvcClient.ValidateOperaceStav(operaceStav);
                    // With exactly one position it is taken at once and no picker opens. An empty
                    // result falls through to the picker with an empty list.
                    if (result.Length == 1)
                    {
                        var viewModel1 = DataContext as NastaveniViewModel;
                        if (viewModel1 != null)
                        {
                            viewModel1.FunkcniMisto = result[0].FunkcniMistoNazev;
                            viewModel1.FunkcniMistoKod = result[0].FunkcniMistoKod;
                        }
                        return;
                    }
                    funkcniMista = new ObservableCollection<FunkcniMistoModel>(result.Select(i => new FunkcniMistoModel { Nazev = i.FunkcniMistoNazev, Kod = i.FunkcniMistoKod}));
                }
                finally
                {
                    // The wait cursor is restored before the modal picker opens, so it does not
                    // stay on while the user chooses.
                    Mouse.OverrideCursor = originalCursor;
                }
                var viewModelFm = new FunkcniMistaViewModel
                {
                    FunkcniMista = funkcniMista
                };

                var uc = new UserControlFunkcniMisto
                {
                    DataContext = viewModelFm
                };

                var window = new Window
                {
                    Title = Properties.Resources.DialogFuncniMista,
                    Content = uc,
                    Height = 350,
                    Width = 600
                };

                var dialogResult = window.ShowDialog();
                if (dialogResult.HasValue && dialogResult.Value)
                {
                    var viewModel2 = uc.DataContext as FunkcniMistaViewModel;
                    if (viewModel2 == null)
                    {
                        return;
                    }
                    if (viewModel2.SelectedItem != null)
                    {
                        var viewModel1 = DataContext as NastaveniViewModel;
                        if (viewModel1 != null)
                        {
                            // The field shows the combined name and code, while the one-result
                            // path above shows only the name.
                            viewModel1.FunkcniMisto = viewModel2.SelectedItem.NazevKod;
                            viewModel1.FunkcniMistoKod = viewModel2.SelectedItem.Kod;
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                WindowHelper.ShowMessageError(
                    EspisSvcClient.HandleServiceCallException(ex1,
                        Properties.Resources.FunkcniMistaNotSucces,
                        true, Log), Properties.Resources.FunkcniMistaNotSucces);
            }
        }

        #endregion
    }
}
