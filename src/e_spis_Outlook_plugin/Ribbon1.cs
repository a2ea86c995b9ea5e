/*
 * Handles the two ribbon buttons shown in Outlook's main window and in opened read mails. Each
 * click is routed by the button's tag. It then makes sure settings exist, opening the settings
 * dialog if not, collects the mails of the active window through MailProcessor, and opens a modal
 * filing or attaching dialog built by WindowHelper. The repositories, service client and logger
 * are created on first use and reused by later clicks on the same ribbon instance, and the other
 * repositories share one NastaveniRepository. Errors are logged and shown in message boxes instead
 * of being passed on to Outlook.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Outlook;
using e_spis_Outlook_plugin.Properties;
using System.Windows;
using Common;
using Common.Logging;
using System.Linq;
using System.Windows.Forms;
using Exception = System.Exception;
using System.Diagnostics;
using Common.Implementation;
using Common.Model;
using Common.Repository;

namespace e_spis_Outlook_plugin
{
    public partial class Ribbon1
    {

        /// <summary>
        /// Backing fields for the lazily created properties below; each stays null until its
        /// property is first read.
        /// </summary>
        private NastaveniRepository _nastaveniRepository = null;
        private RegistryRepository _registryRepository = null;
        private PripojitRepository _pripojitRepository;
        private ZaevidovatRepository _zaevidovatRepository;
        private const string LoggerCommon = "common";
        private ILog _log;

        private ILog Log
        {
            get
            {
                // The logger named by LoggerCommon is fetched once and then cached.
                return _log ?? (_log = LogManager.GetLogger(LoggerCommon));
            }
        }
        private static Microsoft.Office.Interop.Outlook.Application Application
        {
            get
            {
                return Globals.ThisAddIn.Application;
            }
        }

        private RegistryRepository RegistryRepository
        {
            get
            {
                return _registryRepository ?? (_registryRepository = new RegistryRepository());
            }
        }

        private NastaveniRepository NastaveniRepository
        {
            get
            {
                // Wraps the same RegistryRepository instance that is also passed to the settings
                // dialog, so reads here and saves made in that dialog go through one object.
                return _nastaveniRepository ?? (_nastaveniRepository = new NastaveniRepository(RegistryRepository));
            }
        }

        private PripojitRepository PripojitRepository
        {
            get
            {
                // Both operation repositories are built over the single shared
                // NastaveniRepository; ZaevidovatRepository also receives the logger.
                return _pripojitRepository ?? (_pripojitRepository = new PripojitRepository(NastaveniRepository));
            }
        }

        private ZaevidovatRepository ZaevidovatRepository
        {
            get
            {
                return _zaevidovatRepository ?? (_zaevidovatRepository = new ZaevidovatRepository(NastaveniRepository, Log));
            }
        }
        /// <summary>
        /// These are static, so every ribbon instance (the explorer and each read mail) writes to
        /// the same fields. Each field holds the last dialog of its kind that was opened and is
        /// overwritten the next time one opens.
        /// </summary>
        public static Window NastaveniWindow;
        public static Window PripojitWindow;
        public static Window ZaevidovatWindow;
        public static Window FunkcniMista;
        public static Window ZpracovaneDokumenty;

        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            // The click handlers tell the mail window from the explorer by the buttons' tag.
            buttonZaevidovat.Tag = buttonPripojit.Tag = "RibbonId=" + RibbonId;
        }

        /// <summary>
        /// Public entry point for filing; the button passes null for typEmailu. A null or empty
        /// tag, or a tag from any other ribbon, does nothing. Both recognized tags lead to
        /// ZaevidovatCommon with the same arguments, so the mails always come from whichever
        /// Outlook window is active.
        /// </summary>
        public void Zaevidovat(string tag, EnumTypEmailu? typEmailu)
        {
            try
            {
                Log.Debug("buttonZaevidovat_Click");
                if (!string.IsNullOrEmpty(tag))
                {
                    switch (tag)
                    {
                        case "RibbonId=Microsoft.Outlook.Mail.Read":
                            ZaevidovatSingle(tag, typEmailu);
                            break;
                        case "RibbonId=Microsoft.Outlook.Explorer":
                            ZaevidovatFromExplorer(tag, typEmailu);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }

        }
        private void buttonZaevidovat_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // If e or its Control is null, the tag becomes null and Zaevidovat ignores the
                // click.
                Zaevidovat(e?.Control?.Tag, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }


        /// <summary>
        /// The order matters. Settings are checked first. MailItems must be set before MailInfos is
        /// computed from them, and both must be set before GetViewModel. If settings are still
        /// incomplete after the settings dialog, an error is shown and nothing else runs.
        /// </summary>
        private  void ZaevidovatCommon(EnumTypEmailu? typEmailu, String tag)
        {
            try
            {
                if (!ShowNastaveni())
                {
                    WindowHelper.ShowMessageError(Resources.NelzePracovatBezNastaveni, Resources.ChybaNastaveni);
                    return;
                }

                this.ZaevidovatRepository.MailItems = MailProcessor.GetActiveWindowMails(Application);
                this.ZaevidovatRepository.MailInfos = MailProcessor.GetMailInfos(this.ZaevidovatRepository.MailItems, Log, typEmailu);
                var vm = this.ZaevidovatRepository.GetViewModel();

                // The view model keeps the tag of the ribbon that started the action.
                vm.Tag = tag;

                ZaevidovatWindow = WindowHelper.GetZaevidovatWindow(vm, NastaveniRepository, this.RegistryRepository, this.ZaevidovatRepository, EspisSvcClient, Log);
                // The dialog is modal, so the click handler blocks here until it closes.
                ZaevidovatWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }
        private void ZaevidovatSingle(string tag, EnumTypEmailu? typEmailu)
        {
            try
            {
                ZaevidovatCommon(typEmailu, tag);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }

        private void ZaevidovatFromExplorer(string tag, EnumTypEmailu? typEmailu)
        {
            try
            {
                ZaevidovatCommon(typEmailu, tag);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }

        /// <summary>
        /// Follows the same flow as ZaevidovatCommon but without a typEmailu filter. It stops with
        /// an error before opening any dialog when the view model lists no Prilohy.
        /// </summary>
        private void PripojitCommon()
        {
            try
            {
                if (!ShowNastaveni())
                {
                    WindowHelper.ShowMessageError(Resources.NelzePracovatBezNastaveni, Resources.ChybaNastaveni);
                    return;
                }

                this.PripojitRepository.MailItems = MailProcessor.GetActiveWindowMails(Application);
                this.PripojitRepository.MailInfos = MailProcessor.GetMailInfos(this.PripojitRepository.MailItems, Log);
                var vm = this.PripojitRepository.GetViewModel();
                if (!vm.Prilohy.Any())
                {
                    WindowHelper.ShowMessageError(Resources.ZadnaPriloha, Resources.ChybaEvidence);
                    return;
                }

                PripojitWindow = WindowHelper.GetPripojitWindow(vm, NastaveniRepository, this.RegistryRepository, this.PripojitRepository, EspisSvcClient, Log);
                PripojitWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }

        private void PripojitSingle()
        {
            try
            {
                PripojitCommon();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }



        private void Pripojit()
        {
            try
            {
                PripojitCommon();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }



        /// <summary>
        /// Uses the same tag routing as Zaevidovat. Both recognized tags end in PripojitCommon, and
        /// null, empty or unknown tags are ignored.
        /// </summary>
        private void buttonPripojit_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                Log.Debug("buttonPripojit_Click");
                var tag = e?.Control?.Tag;
                if (!string.IsNullOrEmpty(tag))
                {
                    switch (tag)
                    {
                        case "RibbonId=Microsoft.Outlook.Mail.Read":
                            PripojitSingle();
                            break;
                        case "RibbonId=Microsoft.Outlook.Explorer":
                            Pripojit();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaEvidence);
            }
        }

        /// <summary>
        /// Returns whether settings are usable, and opens the settings dialog only when the stored
        /// model is missing or IsNastaveniSet is false. The finally block reads the model again, so
        /// the result reflects what the dialog saved; this also happens when the dialog or the
        /// first read threw. An exception from that second read leaves this method and is caught by
        /// the caller's handler.
        /// </summary>
        bool ShowNastaveni()
        {
            var validFlag = false;
            try
            {
                var nastaveni = NastaveniRepository.GetModel();
                if (nastaveni == null || !nastaveni.IsNastaveniSet)
                {
                    NastaveniWindow = WindowHelper.GetNastaveniWindow(NastaveniRepository, this.RegistryRepository, EspisSvcClient, Log);
                    NastaveniWindow.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                WindowHelper.ShowMessageError(ex.Message, Resources.ChybaNastaveni);
            }
            finally
            {
                var nastaveni = NastaveniRepository.GetModel();
                validFlag = nastaveni != null && nastaveni.IsNastaveniSet;
            }

            return validFlag;
        }

        /// <summary>
        /// Static, so it works without a ribbon instance. It reports the message through a new
        /// MailProcessor bound to the add-in's Outlook application and the given log.
        /// </summary>
        public static void OnError(string level, string message, ILog log)
        {
            new MailProcessor(Application, log).ReportBug(message);
        }

        private Common.Interface.IEspisSvcClient _espisSvcClient;
        private Common.Interface.IEspisSvcClient EspisSvcClient
        {
            get
            {
                // Created on first use with this ribbon's logger and passed to every dialog opened
                // from here.
                return _espisSvcClient ?? (_espisSvcClient = new Common.Implementation.EspisSvcClient(Log));
            }
        }
    }
}
