using Microsoft.Office.Interop.Outlook;

namespace e_spis_Word_plugin
{
    /// <summary>
    /// Works on the item that is open or selected in the given Outlook application.
    /// </summary>
    public class DocumentProcessor
    {
        private readonly Application _application;

        public DocumentProcessor(Application application)
        {
            _application = application;
        }
    }
}
