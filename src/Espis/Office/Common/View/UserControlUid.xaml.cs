using System.Windows;
using System.Windows.Controls;

namespace Espis.Office.Common.View
{
    /// <summary>
    /// Picks one document in progress from the list of the bound UidViewModel.
    /// </summary>
    public partial class UserControlUid : UserControl
    {
        public UserControlUid()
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
