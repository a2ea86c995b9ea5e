/*
 * Code-behind for a WPF user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace e_spis_Outlook_plugin.View
{
    /// <summary>
    /// Interaction logic for UserControlValidationBox.xaml
    /// </summary>
    public partial class UserControlValidationBox : UserControl
    {
        public UserControlValidationBox()
        {
            InitializeComponent();
        }
    }
}
