/*
 * A WPF control attaches selected attachments of Outlook mail items to an existing document in the
 * e-spis service. Its DataContext holds a PripojitViewModel, which RefreshModel reloads from the
 * pripojit repository after the settings dialog is confirmed. ButtonUid_OnClick fetches the
 * documents in progress, lets the user pick one and writes its identifiers into that view model.
 * ButtonPripojit_OnClick then validates the model, builds a request from the selected attachments
 * and the identifiers read back by GetUid, and sends it. On success it tags the mail items with a
 * category and copies the reference number. Each click handler catches exceptions and reports them
 * in a message box instead of letting them escape.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Espis.Office.Service;
using Microsoft.Office.Interop.Outlook;
using Common;
using Common.Implementation;
using Common.Interface;
using Common.Model;
using Application = Microsoft.Office.Interop.Outlook.Application;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using DataGrid = System.Windows.Controls.DataGrid;
using Exception = System.Exception;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using e_spis_Outlook_plugin.Properties;
using Common.Logging;
using Common.Repository;
using Espis.Office.Common.Model;
using Espis.Office.Common.View;
using Espis.Office.Common.ViewModel;

namespace e_spis_Outlook_plugin
{
    /// <summary>
    /// Interaction logic for UserControlPripojit.xaml
    /// </summary>
    public partial class UserControlPripojit : UserControl
    {
        /// <summary>
        /// Injected dependencies kept for the control's lifetime; the settings repository feeds
        /// both the settings window and the service client parameters.
        /// </summary>
        private readonly NastaveniRepository _nastaveniRepository;
        private readonly RegistryRepository _registryRepository;
        private readonly IPripojitRepository _pripojitRepository;
        private readonly IEspisSvcClient _espisSvcClient;
        private readonly ILog _log;

        /// <summary>
        /// Only stores the dependencies; the DataContext is not set here, so the view model comes
        /// from outside or from a later RefreshModel call.
        /// </summary>
        public UserControlPripojit(
            NastaveniRepository nastaveniRepository,
            RegistryRepository registryRepository,
            IPripojitRepository pripojitRepository,
            IEspisSvcClient espisSvcClient,
            ILog log
            )
        {
            InitializeComponent();
            _nastaveniRepository = nastaveniRepository;
            _registryRepository = registryRepository;
            _pripojitRepository = pripojitRepository;
            _espisSvcClient = espisSvcClient;
            _log = log;
        }

        private ILog Log
        {
            get { return _log; }
        }

        private void ButtonNastaveni_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same window instance is also assigned to Ribbon1.NastaveniWindow before it
                // is shown modally.
                var window =
                    Ribbon1.NastaveniWindow =
                    WindowHelper.GetNastaveniWindow(_nastaveniRepository, _registryRepository, _espisSvcClient, _log);
                var res = window.ShowDialog();
                // ShowDialog returns a nullable bool; only an explicit true reloads the model,
                // while null or false keeps the current one.
                if (res.HasValue && res.Value)
                {
                    RefreshModel();
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                WindowHelper.ShowMessageError(exception.Message, Properties.Resources.ChybaEvidence);
            }
        }

        private void RefreshModel()
        {
            try
            {
                // Replacing the whole DataContext rebinds the view to a new model, so any
                // attachment selection or picked document in the old model is dropped.
                this.DataContext = _pripojitRepository.GetViewModel();
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                WindowHelper.ShowMessageError(exception.Message, Properties.Resources.ChybaEvidence);
            }
        }

        private void ButtonZavrit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WindowHelper.CloseWindow(this);
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                WindowHelper.ShowMessageError(exception.Message, Properties.Resources.ChybaEvidence);
            }
        }

        private void ButtonPripojit_OnClick(object sender, RoutedEventArgs e)
        {
            PripojitViewModel pripojitViewModel = null;
            // The previous override cursor is saved so the finally block restores it, including
            // after the early returns below.
            var cursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // The view model is taken from the button's DataContext, which it inherits from
                // this control unless the XAML sets another one.
                pripojitViewModel = ((Button)sender).DataContext as PripojitViewModel;
                if (pripojitViewModel != null)
                {
                    pripojitViewModel.Validate();
                    // Invalid input returns without a message box, leaving the errors to the bound
                    // fields; the service is not called.
                    if (pripojitViewModel.HasErrors)
                    {
                        return;
                    }
                    var clientParameter = EspisSvcHelper.GetClientParameter(_espisSvcClient, _nastaveniRepository);
                    var client = _espisSvcClient.GetClient(clientParameter);
                    string zdrojId;
                    string hodnotaId;
                    // The target document identifiers are read from this control's DataContext,
                    // where ButtonUid_OnClick stored them.
                    GetUid(out hodnotaId, out zdrojId);
                    var prilohyZalozeniRequestPrilohyKDokumentu = GetPrilohyZalozeniRequestPrilohyKDokumentu(
                        pripojitViewModel.Prilohy.Where(i => i.IsSelected), hodnotaId, zdrojId);
                    var autorizace = EspisSvcHelper.GetAutorizace(pripojitViewModel.FunkcniMistoKod, pripojitViewModel.Uzivatel);
                    tOperaceStav operaceStav;
                    var dokumentZpravy = client.PrilohyZalozeni(prilohyZalozeniRequestPrilohyKDokumentu, autorizace, out operaceStav);
                    // Success needs both a returned document and a valid operation state; a
                    // document with an invalid state, or no document, falls through to the error
                    // paths.
                    if (dokumentZpravy != null && EspisSvcHelper.IsValidStavOperace(operaceStav))
                    {
                        // The window is closed before the tagging and the success message, so the
                        // message box appears after the control is gone.
                        WindowHelper.CloseWindow(this);
                        // Each mail item is tagged on its own; a failure on one is logged and the
                        // loop goes on with the rest.
                        foreach (var mailItem in _pripojitRepository.MailItems)
                        {
                            try
                            {
                                MailProcessor.AddCategory(mailItem, EnumBarevnaKategorie.Pripojit);
                            }
                            catch (Exception exception)
                            {
                                _log.Error(exception);
                            }
                        }
                        // Copy the reference number so the user can paste it. The attachments are
                        // already sent, so a missing number or a busy clipboard only skips the copy.
                        try
                        {
                            Clipboard.SetText(dokumentZpravy.CisloJednaci);
                        }
                        catch (Exception exception)
                        {
                            _log.Error(exception);
                        }
                        WindowHelper.ShowMessage(string.Format(
                            Properties.Resources.PripojitSucces,
                            dokumentZpravy.Nazev, dokumentZpravy.CisloJednaci, System.Environment.NewLine));
                        return;
                    }
                    else if (!string.IsNullOrEmpty(operaceStav?.Popis))
                    {
                        // A failure that carries a description from the service is shown as that
                        // text instead of the generic error.
                        WindowHelper.ShowMessage(operaceStav.Popis);
                        return;
                    }
                }
                // Reached when the button has no view model, or when the call failed without a
                // description; a null Uid formats as an empty string.
                WindowHelper.ShowMessageError(string.Format(Properties.Resources.PripojitNotSucces, pripojitViewModel?.Uid), Properties.Resources.ChybaEvidence);
            }
            catch (Exception exception)
            {
                _log.Error(exception);
                // The helper turns the exception into message text, with the formatted
                // not-successful message as its fallback.
                WindowHelper.ShowMessageError(
                    EspisSvcClient.HandleServiceCallException(exception,
                        string.Format(Properties.Resources.PripojitNotSucces, pripojitViewModel?.Uid), true, Log));
            }
            finally
            {
                Mouse.OverrideCursor = cursor;
            }
        }

        private PrilohyZalozeniRequestPrilohyKDokumentu GetPrilohyZalozeniRequestPrilohyKDokumentu(
            IEnumerable<PrilohaModel> prilohy,
            string hodnotaId,
            string zdrojId)
        {
            // Builds the request from the document identifier and one entry per attachment, taking
            // the content from GetObsah and sending it as content. The MIME type comes from the
            // model when set, otherwise from GetMimeType, so an empty MimeType such as "" also
            // falls back.
            return new PrilohyZalozeniRequestPrilohyKDokumentu()
            {
                IdDokument = EspisSvcHelper.GettIdDokument(hodnotaId, zdrojId),
                PrilohyZpravy = prilohy.ToList().Select(i => EspisSvcHelper.GetPrilohyZpravyPrilohaZpravy(i.GetObsah(),
                    i.Nazev, i.Popis,
                    !string.IsNullOrEmpty(i.MimeType) ? i.MimeType : i.GetMimeType(), PrilohyZpravyPrilohaZpravyFileMetaType.obsah)).ToArray()
            };
        }

        /// <summary>
        /// Marks every row in the grid as selected; each item is cast to PrilohaModel, so any other
        /// item type throws and ends up in the error message.
        /// </summary>
        private void ChkSelectAllChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (PrilohyGrid.ItemsSource != null)
                {
                    foreach (var i in PrilohyGrid.ItemsSource)
                    {
                        ((PrilohaModel)i).IsSelected = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                WindowHelper.ShowMessageError(exception.Message, Properties.Resources.ChybaEvidence);
            }
        }

        /// <summary>
        /// Mirror of the select-all handler, clearing IsSelected on every row under the same cast.
        /// </summary>
        private void ChkSelectAllUnchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (PrilohyGrid.ItemsSource != null)
                {
                    foreach (var i in PrilohyGrid.ItemsSource)
                    {
                        ((PrilohaModel)i).IsSelected = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                WindowHelper.ShowMessageError(exception.Message, Properties.Resources.ChybaEvidence);
            }
        }

        /// <summary>
        /// Loads the documents the current user is processing, shows them in a modal picker and
        /// copies the chosen document's identifiers into this control's view model.
        /// </summary>
        private void ButtonUid_OnClick(object sender, RoutedEventArgs e)
        {
            var cursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var clientParameter = EspisSvcHelper.GetClientParameter(_espisSvcClient, _nastaveniRepository);
                var client = _espisSvcClient.GetClient(clientParameter);
                ObservableCollection<UidModel> uids;
                try
                {
                    var pripojitViewModel = ((Button)sender).DataContext as PripojitViewModel;
                    // Null-conditional access means a missing view model passes nulls to
                    // GetAutorizace rather than failing here.
                    var autorizace = EspisSvcHelper.GetAutorizace(pripojitViewModel?.FunkcniMistoKod, pripojitViewModel?.Uzivatel);
                    tOperaceStav operaceStav;
                    var dokumenty = client.DokumentyZpracovavane(autorizace, out operaceStav);
                    // Documents of the incoming class get the received-document label; every other
                    // class gets the own-document label.
                    uids = new ObservableCollection<UidModel>(dokumenty.Select(i => new UidModel()
                    {
                        Pisemnost = i.sps_class == DokumentyZpracovavaneResponseDokumentZpracovavanySps_class.prichozi ? Properties.Resources.DorucenaPisemnost : Properties.Resources.VlastniPisemnost,
                        CisloJednaci = i.CisloJednaci,
                        Nazev = i.Nazev,
                        Zdroj =  i.IdDokument.Identifikator.ZdrojID,
                        Id = i.IdDokument.Identifikator.HodnotaID
                    }));
                }
                finally
                {
                    // The inner finally restores the cursor before the picker opens, so the modal
                    // dialog does not show the wait cursor.
                    Mouse.OverrideCursor = cursor;
                }

                var userControl = new UserControlUid()
                {
                    DataContext = new UidViewModel()
                    {
                        Uids = uids
                    }
                };
                var dialog = new Window()
                {
                    Title = Properties.Resources.DialogUid,
                    Content = userControl,
                    Height = 350,
                    Width = 600
                };
                // The picker is also assigned to Ribbon1.ZpracovaneDokumenty before being shown
                // modally.
                Ribbon1.ZpracovaneDokumenty = dialog;
                var dialogResult = dialog.ShowDialog();
                // Only a confirmed dialog with a selected row changes the view model; cancelling
                // leaves the earlier choice in place.
                if (dialogResult.HasValue && dialogResult.Value)
                {
                    var uidViewModel = userControl.DataContext as UidViewModel;
                    if (uidViewModel == null)
                    {
                        return;
                    }
                    if(uidViewModel.SelectedItem != null)
                    { 
                        // Writes into this control's DataContext, the same model GetUid reads when
                        // attaching, so the next attach goes to this document.
                        var pripojitModel = this.DataContext as PripojitViewModel;
                        if (pripojitModel != null)
                        {
                            pripojitModel.UidId = uidViewModel.SelectedItem.Id;
                            pripojitModel.UidZdroj = uidViewModel.SelectedItem.Zdroj;
                            pripojitModel.Uid = uidViewModel.SelectedItem.ZdrojId;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // No separate log call here; the Log instance is handed to the helper that builds
                // the message text.
                WindowHelper.ShowMessageError(
                    EspisSvcClient.HandleServiceCallException(exception, Properties.Resources.DokumentyZpracovavaneNotSucces, true, Log),
                    Properties.Resources.ChybaEvidence);
            }
        }

        /// <summary>
        /// Delegates to EspisSvcHelper with the current view model, which may be null if the
        /// DataContext holds another type.
        /// </summary>
        private void GetUid(out string hodnotaId, out string zdrojId)
        {
            EspisSvcHelper.GetUid(this.DataContext as PripojitViewModel, out hodnotaId, out zdrojId);
        }
    }
}
