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
using Properties = e_spis_Word_plugin.Properties;
using Espis.Office.Common;
using Espis.Office.Common.Model;
using Espis.Office.Common.View;
using Espis.Office.Common.ViewModel;
using Espis.Office.Service;
using e_spis_Word_plugin;
using e_spis_Word_plugin.Helpers;
using e_spis_Word_plugin.Model;

namespace e_spis_Outlook_plugin
{
    /// <summary>
    ///     Interaction logic for UserControlPripojit.xaml
    /// </summary>
    public partial class UserControlPripojit : UserControl
    {
        #region Init

        public UserControlPripojit(NastaveniRepository nastaveniRepository, RegistryRepository registryRepository, IPripojitRepository pripojitRepository, IEspisSvcClient espisSvcClient, ILog log)
        {
            InitializeComponent();
            _nastaveniRepository = nastaveniRepository;
            _registryRepository = registryRepository;
            _pripojitRepository = pripojitRepository;
            _espisSvcClient = espisSvcClient;
            _log = log;
        }

        #endregion

        #region Props

        private readonly NastaveniRepository _nastaveniRepository;
        private readonly IPripojitRepository _pripojitRepository; 
        private readonly RegistryRepository _registryRepository;
        private readonly IEspisSvcClient _espisSvcClient;
        private readonly ILog _log;

        #endregion

        #region Events

        private void ButtonNastaveni_Click(object sender, RoutedEventArgs e)
        {
            var window = WindowHelper.GetNastaveniWindow(_nastaveniRepository, _registryRepository, _espisSvcClient, _log);
            var result = window.ShowDialog();
            if (result.HasValue && result.Value)
            {
                RefreshModel();
            }
        }

        /// <summary>
        /// Reloads the view model after the settings dialog reports a save, so the new user and
        /// position take effect.
        /// </summary>
        private void RefreshModel()
        {
            DataContext = _pripojitRepository.GetViewModel();
        }

        /// <summary>
        /// Zavře okno připojení
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonZavrit_Click(object sender, RoutedEventArgs e)
        {
            WindowHelper.CloseWindow(this);
        }

        private void ButtonPripojit_OnClick(object sender, RoutedEventArgs e)
        {
            PripojitViewModel viewModel = null;
            var originalCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // Without an open document there is nothing to attach, so the click is ignored
                // silently.
                if (!WordSvcHelper.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    return;
                }

                viewModel = (sender as Button)?.DataContext as PripojitViewModel;
                if (viewModel != null)
                {
                    viewModel.Validate();
                    if (viewModel.HasErrors)
                    {
                        return;
                    }
                    var param = EspisSvcHelper.GetClientParameter(_espisSvcClient, _nastaveniRepository);
                    var client = _espisSvcClient.GetClient(param);

                    var processor = new DocumentProcessor(Globals.ThisAddIn.Application);
                    // Only the first attachment is sent, whatever the check boxes say; an empty
                    // list throws and the catch reports it as a failed attach.
                    var prilohaModel = viewModel.Prilohy.FirstOrDefault();
                    if (prilohaModel == null)
                    {
                        throw new ArgumentException();
                    }
                    // The target record's identifier pair is read from the current data context,
                    // the one set through ButtonUid_Click.
                    GetUid(out string hodnotaId, out string zdrojId);
                    var request = WordSvcHelper.GetSouborVlozitKDokumentuRequestDokumentZaevidovaniSouboru(hodnotaId, zdrojId, prilohaModel.GetObsah(), processor, prilohaModel.Nazev, prilohaModel.Popis);
                    var autorizace = EspisSvcHelper.GetAutorizace(viewModel.FunkcniMistoKod, viewModel.Uzivatel);
                    tOperaceStav operaceStav;
                    var result = client.SouborVlozitKDokumentu(request, autorizace, out operaceStav);
                    // Success needs both an accepted operation state and a non-null result; a
                    // state with no result falls to the branch below.
                    if (EspisSvcHelper.IsValidStavOperace(operaceStav) && result != null)
                    {
                        // The window is closed before the message box, so the success message does
                        // not sit above the dialog.
                        WindowHelper.CloseWindow(this);
                        // The reference number goes to the clipboard so the user can paste it
                        // straight away.
                        Clipboard.SetText(result.CisloJednaci);
                        WindowHelper.ShowMessage(string.Format(Properties.Resources.PripojitSucces, result.Nazev, result.CisloJednaci, Environment.NewLine));

                        var espisDocumentProperty = new EspisDocumentProperty
                        {
                            DokumentHodnotaId = result?.IdDokument?.Identifikator?.HodnotaID,
                            DokumentZdrojId = result?.IdDokument?.Identifikator?.ZdrojID,
                            DokumentCJ = result?.CisloJednaci,
                            SouborHodnotaId = result?.Soubor?.Identifikator?.HodnotaID,
                            SouborZdrojId = result?.Soubor?.Identifikator?.ZdrojID
                        };
                        // The returned identifiers and reference number are stored in the document
                        // properties, linking the document to the record.
                        WordSvcHelper.UpdateProps(espisDocumentProperty);
                        // The ribbon label then shows the new reference number without having to
                        // read the properties again.
                        Globals.Ribbons.Ribbon1.labelCJ.Label = espisDocumentProperty?.DokumentCJ;
                    }
                    else if (operaceStav != null)
                    {
                        // The service's own description is shown when it returned a state that is
                        // not accepted.
                        WindowHelper.ShowMessage(operaceStav.Popis);
                    }
                    else
                    {
                        WindowHelper.ShowMessageError(string.Format(Properties.Resources.PripojitNotSucces, viewModel?.Uid));
                    }
                }
            }
            catch (Exception ex1)
            {
                // Service errors are turned into readable text here; the record Uid, if one is
                // known, goes into the fallback message.
                WindowHelper.ShowMessage(
                    EspisSvcClient.HandleServiceCallException(ex1,
                        string.Format(Properties.Resources.PripojitNotSucces, viewModel?.Uid),
                        true, _log), Properties.Resources.ChybaEvidence);
            }
            finally
            {
                // The cursor is restored on every path, including the early returns.
                Mouse.OverrideCursor = originalCursor;
            }
        }

        /// <summary>
        /// Marks every row in the grid as selected; each item is expected to be a PrilohaModel, so
        /// any other item throws.
        /// </summary>
        private void ChkSelectAllChecked(object sender, RoutedEventArgs e)
        {
            if (PrilohyGrid.ItemsSource != null)
            {
                foreach (var item in PrilohyGrid.ItemsSource)
                {
                    ((PrilohaModel) item).IsSelected = true;
                }
            }
        }

        private void ChkSelectAllUnchecked(object sender, RoutedEventArgs e)
        {
            if (PrilohyGrid.ItemsSource != null)
            {
                foreach (var item in PrilohyGrid.ItemsSource)
                {
                    ((PrilohaModel)item).IsSelected = false;
                }
            }
        }


        private void ButtonUid_Click(object sender, RoutedEventArgs e)
        {
            var originalCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var param = EspisSvcHelper.GetClientParameter(_espisSvcClient, _nastaveniRepository);
                var client = _espisSvcClient.GetClient(param);

                ObservableCollection<UidModel> uids = null;

                try
                {
                    var viewModel = (sender as Button)?.DataContext as PripojitViewModel;
                    // The view model may be null here, in which case the authorisation is built
                    // from null values.
                    var autorizace = EspisSvcHelper.GetAutorizace(viewModel?.FunkcniMistoKod, viewModel?.Uzivatel);
                    tOperaceStav operaceStav;
                    var result = client.DokumentyZpracovavane(autorizace, out operaceStav);
                    uids = new ObservableCollection<UidModel>(result.Select(
                        i => new UidModel
                        {
                            Pisemnost = i.sps_class == DokumentyZpracovavaneResponseDokumentZpracovavanySps_class.i0 ?
                                        Properties.Resources.DorucenaPisemnost : Properties.Resources.VlastniPisemnost,
                            CisloJednaci = i.CisloJednaci,
                            Nazev = i.Nazev,
                            Zdroj = i.IdDokument.Identifikator.ZdrojID,
                            Id = i.IdDokument.Identifikator.HodnotaID
                        }));
                }
                finally
                {
                    Mouse.OverrideCursor = originalCursor;
                }

                var viewModelUids = new UidViewModel
                {
                    Uids = uids
                };

                var uc = new UserControlUid
                {
                    DataContext = viewModelUids
                };

                var window = new Window
                {
                    Title = Properties.Resources.DialogUid,
                    Content = uc,
                    Height = 350,
                    Width = 600
                };

                var dialogResult = window.ShowDialog();
                if (dialogResult.HasValue && dialogResult.Value)
                {
                    var viewModel2 = uc.DataContext as UidViewModel;
                    if (viewModel2 == null)
                    {
                        return;
                    }
                    if (viewModel2.SelectedItem != null)
                    {
                        var viewModel1 = DataContext as PripojitViewModel;
                        if (viewModel1 != null)
                        {
                            // Id and source are kept separately because GetUid needs both to name
                            // the record in the attach request.
                            viewModel1.UidId = viewModel2.SelectedItem.Id;
                            viewModel1.UidZdroj = viewModel2.SelectedItem.Zdroj;
                            viewModel1.Uid = viewModel2.SelectedItem.ZdrojId;
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                WindowHelper.ShowMessageError(
                    EspisSvcClient.HandleServiceCallException(ex1,
                        Properties.Resources.DokumentyZpracovavaneNotSucces,
                        true, _log));
            }
        }

        private void GetUid(out string hodnotaId, out string zdrojId)
        {
            EspisSvcHelper.GetUid(DataContext as PripojitViewModel, out hodnotaId, out zdrojId);
        }

        #endregion
    }
}
