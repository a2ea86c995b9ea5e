namespace Espis.Office.Common.Model
{
    /// <summary>
    /// One document in progress offered by the records service.
    /// </summary>
    public class UidModel
    {
        public string Pisemnost { get; set; }
        public string CisloJednaci { get; set; }
        public string Nazev { get; set; }
        public string Zdroj { get; set; }
        public string Id { get; set; }

        /// <summary>
        /// The document's UID: its source followed by its id.
        /// </summary>
        public string ZdrojId
        {
            get { return $"{Zdroj}{Id}"; }
        }
    }
}
