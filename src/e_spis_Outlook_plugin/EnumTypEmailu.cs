/*
 * Defines a two-value enum with explicit values 0 and 1.
 */
namespace e_spis_Outlook_plugin
{
    public enum EnumTypEmailu
    {
        Odeslany = 0,
        Prijaty = 1
    }

}
