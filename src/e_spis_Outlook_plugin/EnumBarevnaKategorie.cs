namespace e_spis_Outlook_plugin
{
    /// <summary>
    /// The colour category that a mail gets once it was attached or filed.
    /// </summary>
    public enum EnumBarevnaKategorie
    {
        Pripojit = 0,
        Zaevidovat = 1
    }
}
