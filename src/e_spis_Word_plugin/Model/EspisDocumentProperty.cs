namespace e_spis_Word_plugin.Model
{
    /// <summary>
    /// The identifiers and reference number of a filed document, stored on its item.
    /// </summary>
    public class EspisDocumentProperty
    {
        public string DokumentHodnotaId { get; set; }
        public string DokumentZdrojId { get; set; }
        public string DokumentCJ { get; set; }
        public string SouborHodnotaId { get; set; }
        public string SouborZdrojId { get; set; }
    }
}
