namespace Common.Model
{
    /// <summary>
    /// How the add-in signs in to the records service; stored in the registry by name.
    /// </summary>
    public enum EnumTypAutentizace
    {
        Windows = 0,
        JmenoHeslo = 1
    }
}
