namespace Espis.Office.Common.Model
{
    /// <summary>
    /// One function place offered by the records service.
    /// </summary>
    public class FunkcniMistoModel
    {
        public string Nazev { get; set; }
        public string Kod { get; set; }

        /// <summary>
        /// "Name (code)", as the settings form shows a picked place.
        /// </summary>
        public string NazevKod
        {
            get { return $"{Nazev} ({Kod})"; }
        }
    }
}
