using System.Windows;
using System.Windows.Controls;

namespace Espis.Office.Common.View
{
    /// <summary>
    /// Picks one function place from the list of the bound FunkcniMistaViewModel.
    /// </summary>
    public partial class UserControlFunkcniMisto : UserControl
    {
        public UserControlFunkcniMisto()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            WindowHelper.SetParentDialogResult(this, true);
        }

        private void ButtonZrusit_Click(object sender, RoutedEventArgs e)
        {
            WindowHelper.SetParentDialogResult(this, false);
        }
    }
}
