/*
 * WPF control that files a document through the service client and then records the result. The
 * settings button opens a dialog and reloads the bound view model when the dialog is confirmed.
 * The filing handler checks for an active document and validates the view model bound to the
 * button. It then builds a request from the first attachment and sends it with the function-place
 * code and user taken from the view model. On success it closes the window, copies the reference
 * number and writes the returned identifiers into document properties and the ribbon label.
 * Otherwise it shows either the service status or an error.
 */
using Common.Logging;
using Common.Repository;
using e_spis_Word_plugin;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common.Implementation;
using Common.Interface;

namespace e_spis_Outlook_plugin
{
    /// <summary>
    /// Interaction logic for UserControlZaevidovat.xaml
    /// </summary>
    public partial class UserControlZaevidovat : UserControl
    {
        private readonly NastaveniRepository _nastaveniRepository;
        private readonly RegistryRepository _registryRepository;
        private readonly ZaevidovatRepository _zaevidovatRepository;
        private readonly IEspisSvcClient _espisSvcClient;
        private readonly ILog _log;

        /// <summary>
        /// The constructor only stores its dependencies and does not set DataContext; within this
        /// class, only RefreshModel assigns it.
        /// </summary>
        public UserControlZaevidovat(NastaveniRepository nastaveniRepository, RegistryRepository registryRepository, ZaevidovatRepository zaevidovatRepository, IEspisSvcClient espisSvcClient, ILog log)
        {
            InitializeComponent();
            _nastaveniRepository = nastaveniRepository;
            _registryRepository = registryRepository;
            _zaevidovatRepository = zaevidovatRepository;
            _espisSvcClient = espisSvcClient;
            _log = log;
        }

        private void ButtonNastaveni_Click(object sender, RoutedEventArgs e)
        {
            var nastaveniWindow = WindowHelper.GetNastaveniWindow(_nastaveniRepository, _registryRepository, _espisSvcClient, _log);
            var ok = nastaveniWindow.ShowDialog();

            // ShowDialog returns a nullable bool, so only an explicit true reloads the model;
            // cancelling or closing the dialog keeps the current view model.
            if (ok.HasValue && ok.Value)
            {
                RefreshModel();
            }
        }

        private void RefreshModel()
        {
            // Replaces the bound view model with whatever the repository returns.
            DataContext = _zaevidovatRepository.GetViewModel();
        }

        private void ButtonZavrit_Click(object sender, RoutedEventArgs e)
        {
            WindowHelper.CloseWindow(this);
        }

        private void ButtonZaevidovat_Click(object sender, RoutedEventArgs e)
        {
            // The previous override cursor is saved so that finally restores it on every exit,
            // including the early returns below.
            var cursor = Mouse.OverrideCursor;
            // Declared outside try so the catch block can put vm?.Vec in its message; it is still
            // null if the failure happens before the cast.
            ZaevidovatViewModel vm = null;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // Without an active document, the handler returns without any message.
                if (!e_spis_Word_plugin.Helpers.WordSvcHelper.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    return;
                }

                // Reads the view model from the clicked button's DataContext rather than from the
                // control's own.
                vm = ((Button)sender).DataContext as ZaevidovatViewModel;
                if (vm == null)
                {
                    return;
                }

                // If validation leaves errors, the handler returns and sends no request.
                vm.Validate();
                if (vm.HasErrors)
                {
                    return;
                }

                var documentProcessor = new DocumentProcessor(Globals.ThisAddIn.Application);
                var parameters = EspisSvcHelper.GetClientParameter(_espisSvcClient, _nastaveniRepository);
                var svcClient = _espisSvcClient.GetClient(parameters);

                // Only the first attachment is sent. An empty list throws ArgumentException, which
                // the catch block turns into the not-filed error message.
                var prilohaModel = vm.Prilohy.FirstOrDefault();
                if (prilohaModel == null)
                {
                    throw new ArgumentException();
                }

                var content = prilohaModel.GetObsah();
                var autorizace = EspisSvcHelper.GetAutorizace(vm.FunkcniMistoKod, vm.Uzivatel);
                var request = e_spis_Word_plugin.Helpers.WordSvcHelper.GetDokumentZeSouboruZalozeniRequestDokumentSouboru(vm.Vec, content, documentProcessor, prilohaModel.Nazev, prilohaModel.Popis);
                // Success needs both a valid status from the out parameter and a non-null result.
                var result = svcClient.DokumentZeSouboruZalozeni(request, autorizace, out var stav);

                if (EspisSvcHelper.IsValidStavOperace(stav) && result != null)
                {
                    // The window is closed before the clipboard and property updates. The document
                    // is filed, so a missing reference number or a clipboard held by another
                    // program only skips the copy.
                    WindowHelper.CloseWindow(this);
                    try
                    {
                        Clipboard.SetText(result.CisloJednaci);
                    }
                    catch (Exception ex)
                    {
                        _log.Error(ex);
                    }
                    WindowHelper.ShowMessage(
                        string.Format(Properties.Resources.ZaevidovatSucces,
                            result.Nazev,
                            result.CisloJednaci,
                            Environment.NewLine),
                        null,
                        MessageBoxImage.Information);

                    // The null-conditional chains leave a property null instead of throwing when
                    // the result lacks an identifier part.
                    var documentProperty = new e_spis_Word_plugin.Model.EspisDocumentProperty
                    {
                        DokumentHodnotaId = result?.IdDokument?.Identifikator?.HodnotaID,
                        DokumentZdrojId = result?.IdDokument?.Identifikator?.ZdrojID,
                        DokumentCJ = result?.CisloJednaci,
                        SouborHodnotaId = result?.Soubor?.Identifikator?.HodnotaID,
                        SouborZdrojId = result?.Soubor?.Identifikator?.ZdrojID,
                    };

                    e_spis_Word_plugin.Helpers.WordSvcHelper.UpdateProps(documentProperty);
                    Globals.Ribbons.Ribbon1.labelCJ.Label = documentProperty.DokumentCJ;
                    return;
                }

                // A status without success is shown as information, with its own description as
                // the text.
                if (stav != null)
                {
                    WindowHelper.ShowMessage(stav.Popis, null, MessageBoxImage.Information);
                    return;
                }

                // Reached when neither a valid result nor any status came back.
                WindowHelper.ShowMessageError(string.Format(Properties.Resources.ZaevidovatNotSucces, vm.Vec), Properties.Resources.ChybaEvidence);
            }
            catch (Exception ex)
            {
                // Every exception thrown in the try block ends here, including the
                // ArgumentException for missing attachments, and HandleServiceCallException builds
                // the text that is shown.
                var message = EspisSvcClient.HandleServiceCallException(ex, string.Format(Properties.Resources.ZaevidovatNotSucces, vm?.Vec), true, _log);
                WindowHelper.ShowMessage(message, Properties.Resources.ChybaEvidence, MessageBoxImage.Information);
            }
            finally
            {
                Mouse.OverrideCursor = cursor;
            }
        }
    }
}
