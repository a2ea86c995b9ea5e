/*
 * Static helpers for the add-in's WPF dialogs. They build windows that host the settings, attach
 * and register user controls, show message boxes and yes/no questions with a chosen icon, and
 * close windows. The factory methods only create windows; callers decide when to show them.
 * CloseAllWindows relies on Ribbon1 keeping the open window instances.
 */
using System.Windows;
using System.Windows.Controls;
using Common;
using Common.Interface;
using Common.Logging;
using Common.Repository;
using Common.ViewModel;
using e_spis_Word_plugin;
using Properties = e_spis_Outlook_plugin.Properties;
using MessageBox = System.Windows.MessageBox;
using Window = System.Windows.Window;

namespace e_spis_Outlook_plugin
{
    public class WindowHelper
    {
        /// <summary>
        /// Window.GetWindow finds the window that hosts the element; if there is none, the
        /// null-conditional call does nothing.
        /// </summary>
        public static void CloseWindow(DependencyObject obj)
        {
            Window.GetWindow(obj)?.Close();
        }

        /// <summary>
        /// Closes the add-in's windows kept in Ribbon1, the pickers before the forms that opened
        /// them.
        /// </summary>
        public static void CloseAllWindows()
        {
            foreach (var window in new[] { Ribbon1.FunkcniMista, Ribbon1.ZpracovaneDokumenty, Ribbon1.NastaveniWindow, Ribbon1.PripojitWindow, Ribbon1.ZaevidovatWindow })
            {
                // A slot that was never opened holds null and is skipped rather than throwing.
                window?.Close();
            }
        }

        /// <summary>
        /// Returns a new, unshown window of fixed size 330 by 600 on each call, with the
        /// dependencies passed straight to the settings control.
        /// </summary>
        public static Window GetNastaveniWindow(NastaveniRepository nastaveniRepository, RegistryRepository registryRepository, IEspisSvcClient espisSvcClient, ILog log)
        {
            return new Window
            {
                Title = "Nastavení",
                Content = new UserControlNastaveni(nastaveniRepository, registryRepository, espisSvcClient, log),
                Height = 330,
                Width = 600
            };
        }

        public static Window GetPripojitWindow(object dataContext, NastaveniRepository nastaveniRepository, RegistryRepository registryRepository, IPripojitRepository pripojitRepository, IEspisSvcClient espisSvcClient, ILog log)
        {
            // The DataContext goes on the control rather than the window, so bindings inside the
            // control resolve against the caller's object.
            var pripojitControl = new UserControlPripojit(nastaveniRepository, registryRepository, pripojitRepository, espisSvcClient, log)
            {
                DataContext = dataContext
            };
            return new Window
            {
                Title = "Připojit k dokumentu",
                Content = pripojitControl,
                Height = 300,
                Width = 600
            };
        }

        /// <summary>
        /// A null caption becomes an empty title; the Asterisk icon is used unless the caller picks
        /// another.
        /// </summary>
        public static void ShowMessage(string message, string caption = null, MessageBoxImage icon = MessageBoxImage.Asterisk)
        {
            // Displays the MessageBox.
            MessageBox.Show(message, caption ?? string.Empty, MessageBoxButton.OK, icon);
        }

        public static void ShowMessageWarn(string message, string caption = null)
        {
            ShowMessage(message, caption, MessageBoxImage.Exclamation);
        }

        public static void ShowMessageError(string message, string caption = null)
        {
            ShowMessage(message, caption, MessageBoxImage.Error);
        }

        public static bool ShowQuestion(string message, string caption = null, MessageBoxImage icon = MessageBoxImage.Question)
        {
            // No is the default button, so pressing Enter declines; the method returns true only
            // for an explicit Yes.
            var answer = MessageBox.Show(message, caption ?? string.Empty, MessageBoxButton.YesNo, icon, MessageBoxResult.No);
            return answer == MessageBoxResult.Yes;
        }

        public static bool ShowQuestionWarn(string message, string caption = null)
        {
            return ShowQuestion(message, caption, MessageBoxImage.Exclamation);
        }

        public static bool ShowQuestionError(string message, string caption = null)
        {
            return ShowQuestion(message, caption, MessageBoxImage.Error);
        }

        /// <summary>
        /// Unlike the other factories, this one takes its title from the resources instead of a
        /// literal string.
        /// </summary>
        public static Window GetZaevidovatWindow(object dataContext, NastaveniRepository nastaveniRepository, RegistryRepository registryRepository, ZaevidovatRepository zaevidovatRepository, IEspisSvcClient espisSvcClient, ILog log)
        {
            var zaevidovatControl = new UserControlZaevidovat(nastaveniRepository, registryRepository, zaevidovatRepository, espisSvcClient, log)
            {
                DataContext = dataContext
            };
            return new Window
            {
                Title = Properties.Resources.ZaevidovatTitleForm,
                Content = zaevidovatControl,
                Height = 300,
                Width = 600
            };
        }
    }
}
