namespace e_spis_Outlook_plugin
{
    /// <summary>
    /// A party of a filed mail: a person (FO) by first name and surname, other kinds by Nazev.
    /// </summary>
    public class SubjektModel
    {
        public string Email { get; set; }
        public string Jmeno { get; set; }
        public string Prijmeni { get; set; }
        public string Nazev { get; set; }
        public string Typ { get; set; }
        public EnumTypSubjektu TypSubjektu { get; set; }
    }
}
