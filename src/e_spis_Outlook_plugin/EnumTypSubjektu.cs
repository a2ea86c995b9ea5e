/*
 * Kinds of party a filed mail can have; each member's Description attribute holds its Czech
 * display text.
 */
using System.ComponentModel;

namespace e_spis_Outlook_plugin
{
    public enum EnumTypSubjektu
    {
        [Description("Fyzická osoba")]
        FO = 0,
        [Description("Podnikající fyzická osoba")]
        PFO = 1,
        [Description("Právnická osoba")]
        PO = 2,
        [Description("Orgán veřejné moci")]
        OVM = 3
    }
}
