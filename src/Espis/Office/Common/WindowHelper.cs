using System.Windows;

namespace Espis.Office.Common
{
    public static class WindowHelper
    {
        /// <summary>
        /// Sets the dialog result of the window that hosts the element, which closes that dialog.
        /// </summary>
        public static void SetParentDialogResult(DependencyObject element, bool result)
        {
            var window = Window.GetWindow(element);
            if (window != null)
            {
                window.DialogResult = result;
            }
        }
    }
}
