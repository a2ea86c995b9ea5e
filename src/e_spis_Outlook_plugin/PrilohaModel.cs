using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web;
using Microsoft.Office.Interop.Outlook;

namespace e_spis_Outlook_plugin
{
    /// <summary>
    /// One attachment of a mail as the forms list it; IsSelected is bound to the check box.
    /// </summary>
    public class PrilohaModel : INotifyPropertyChanged
    {
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Nazev { get; set; }

        public string Popis { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; RaisePropertyChanged(); }
        }

        public Attachment Attachment { get; set; }

        public string MimeType { get; set; }

        /// <summary>
        /// The attachment's bytes, saved through a temporary file.
        /// </summary>
        public byte[] GetObsah()
        {
            var tempFile = Path.GetTempFileName();
            try
            {
                Attachment.SaveAsFile(tempFile);
                return File.ReadAllBytes(tempFile);
            }
            finally
            {
                File.Delete(tempFile);
            }
        }

        /// <summary>
        /// The MIME type that the file name's extension gives.
        /// </summary>
        public string GetMimeType()
        {
            return MimeMapping.GetMimeMapping(Nazev);
        }

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
