/*
 * Holds the documents offered to the picker and the chosen one.
 */
using System.Collections.ObjectModel;
using Espis.Office.Common.Model;

namespace Espis.Office.Common.ViewModel
{
    public class UidViewModel
    {
        public ObservableCollection<UidModel> Uids { get; set; }
        public UidModel SelectedItem { get; set; }
    }
}
