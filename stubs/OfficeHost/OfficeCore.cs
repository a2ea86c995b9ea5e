// Stand-in for Office core (Microsoft.Office.Core): only the types the add-in's ribbon code uses.
namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1,
    }

    /// <summary>What the host asks an add-in for to get its ribbons.</summary>
    public interface IRibbonExtensibility
    {
    }
}
