/*
 * Holds the function places offered to the picker and the chosen one.
 */
using System.Collections.ObjectModel;
using Espis.Office.Common.Model;

namespace Espis.Office.Common.ViewModel
{
    public class FunkcniMistaViewModel
    {
        public ObservableCollection<FunkcniMistoModel> FunkcniMista { get; set; }
        public FunkcniMistoModel SelectedItem { get; set; }
    }
}
