/*
 * Settings editor control. On load it binds a NastaveniViewModel taken from NastaveniRepository.
 * Save writes the edited values through RegistryRepository and marks the hosting dialog as
 * accepted. A lookup button asks the service for FunkcniMista using the values currently typed in,
 * not the stored ones. The repositories, service client and log come from the creator and are
 * shared with it, and each handler catches its own exceptions and shows them in a message box.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Common.ViewModel;
using Common;
using System.Windows;
using Common.Implementation;
using Common.Interface;
using Common.Logging;
using e_spis_Outlook_plugin.Properties;
using Common.Model;
using Common.Repository;
using Espis.Office.Service;
using System.Linq;
using System.Xml.Serialization;
using Espis.Office.Common.Model;
using Espis.Office.Common.ViewModel;
using Espis.Office.Common.View;
using Espis.Office.Common;

namespace e_spis_Outlook_plugin
{
    public partial class UserControlNastaveni : UserControl
    {
        private readonly NastaveniRepository _nastaveniRepository;
        private readonly RegistryRepository _registryRepository;
        private readonly IEspisSvcClient _espisSvcClient;
        private readonly ILog _log;

        /// <summary>
        /// The dependencies are only stored here; the view model is not built until the Loaded
        /// event.
        /// </summary>
        public UserControlNastaveni(NastaveniRepository nastaveniRepository, RegistryRepository registryRepository, IEspisSvcClient espisSvcClient, ILog log)
        {
            InitializeComponent();
            _nastaveniRepository = nastaveniRepository;
            _registryRepository = registryRepository;
            _espisSvcClient = espisSvcClient;
            _log = log;
        }

        private ILog Log
        {
            get
            {
                return _log;
            }
        }

        private void ButtonZrusit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes without saving and without calling SetParentDialogResult.
                WindowHelper.CloseWindow(this);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message);
            }
        }


        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // If the button's DataContext is not a NastaveniViewModel, nothing is saved and
                // the window simply closes.
                if (((System.Windows.Controls.Button)sender).DataContext is NastaveniViewModel vm)
                {
                    vm.Validate();
                    var hasErrors = vm.HasErrors;

                    // Invalid settings can still be saved after the user confirms. Declining
                    // returns before saving and leaves the window open.
                    if (hasErrors)
                    {
                        if (!WindowHelper.ShowQuestionWarn(Properties.Resources.UlozitNekompletniNastaveni, Properties.Resources.JsteSiJisti))
                        {
                            return;
                        }
                    }

                    var model = _nastaveniRepository.GetModel(vm);
                    // The password comes from the PasswordBox control, not from the view model.
                    model.HesloRaw = PasswordBox.Password;
                    _registryRepository.Update(model);

                    if (hasErrors)
                    {
                        WindowHelper.ShowMessageWarn(Properties.Resources.NastaveniSaveIncomplete);
                    }
                    else
                    {
                        WindowHelper.ShowMessage(Properties.Resources.NastaveniSaveSucces, null, MessageBoxImage.Information);
                    }
                    // Marks the hosting dialog as accepted even after an incomplete save.
                    // ShowNastaveni in Ribbon1 re-reads the model afterwards instead of relying on
                    // this result.
                    Espis.Office.Common.WindowHelper.SetParentDialogResult(this, true);
                }
                WindowHelper.CloseWindow(this);

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message);
            }
        }

        void UserControlNastaveni_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DataContext = _nastaveniRepository.GetViewModel();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message);
            }
        }

 
        private void ButtonFunkcniMista_Click(object sender, RoutedEventArgs e)
        {
            // The previous cursor is saved so the inner finally can restore it before any dialog
            // is shown, whether the lookup succeeds, returns early or throws.
            var currentCursor = System.Windows.Input.Mouse.OverrideCursor;
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                ObservableCollection<FunkcniMistoModel> funkcniMista = null;

                try
                {
                    if (((System.Windows.Controls.Button)sender).DataContext is NastaveniViewModel vm)
                    {
                        // Starts from the stored client parameters and overrides them with the
                        // unsaved values on the form, so the service call uses what the user has
                        // just entered.
                        var cp = EspisSvcHelper.GetClientParameter(_espisSvcClient, _nastaveniRepository);
                        cp.TypAutentizace = vm.TypAutentizace;
                        cp.Password = vm.Heslo;
                        cp.UserName = vm.Uzivatel;
                        cp.Url = vm.Url;
                        cp.AlwaysTrustServerCert = vm.AlwaysTrustServerCert;
                        var client = _espisSvcClient.GetClient(cp);

                        var auth = EspisSvcHelper.GetAutorizace(vm.Uzivatel);
                        var fm = client.FunkcniMista(auth, out tOperaceStav os);
                        // Raises an exception if the service reported a failed operation, and the
                        // outer catch turns it into a message.
                        EspisSvcClient.ValidateOperaceStav(os);

                        // Exactly one result is applied directly, with no dialog. Zero or several
                        // results go to the picker, which shows an empty list when there are zero.
                        if (fm.Length == 1)
                        {
                            if (this.DataContext is NastaveniViewModel viewModel)
                            {
                                // A single result stores the plain name, while the picker path
                                // below stores NazevKod.
                                viewModel.FunkcniMisto = fm[0].FunkcniMistoNazev;
                                viewModel.FunkcniMistoKod = fm[0].FunkcniMistoKod;
                            }
                            return;
                        }
                        else
                        {
                            funkcniMista = new ObservableCollection<FunkcniMistoModel>(fm.Select(i => new FunkcniMistoModel() { Nazev = i.FunkcniMistoNazev, Kod = i.FunkcniMistoKod }));
                        }

                    }
                    else
                    {
                        return;
                    }
                }
                finally
                {
                    System.Windows.Input.Mouse.OverrideCursor = currentCursor;
                }


                var vmFm = new FunkcniMistaViewModel()
                {
                    FunkcniMista = funkcniMista
                };
                var view = new UserControlFunkcniMisto
                {
                    DataContext = vmFm
                };
                var dialog = new Window { Title = Properties.Resources.DialogFuncniMista, Content = view, Height = 350, Width = 600 };
                // The picker is published through Ribbon1's static field and is not cleared after
                // it closes.
                Ribbon1.FunkcniMista = dialog;
                var dialogResult = dialog.ShowDialog();
                // Only an explicit true result applies the choice. Closing or cancelling leaves
                // the fields unchanged, and so does a confirmed dialog with no selection.
                if (dialogResult != null && dialogResult.Value)
                {
                    var selected = view.DataContext as FunkcniMistaViewModel;
                    if (selected == null)
                    {
                        return;
                    }

                    if (selected.SelectedItem != null)
                    {
                        if (this.DataContext is NastaveniViewModel viewModel)
                        {
                            viewModel.FunkcniMisto = selected.SelectedItem.NazevKod;
                            viewModel.FunkcniMistoKod = selected.SelectedItem.Kod;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // HandleServiceCallException turns service and validation errors into a user
                // message and also receives the log.
                WindowHelper.ShowMessageError(EspisSvcClient.HandleServiceCallException(ex, Properties.Resources.FunkcniMistaNotSucces, true, Log), Properties.Resources.FunkcniMistaNotSucces);
            }
        }
    }
}
