// Stand-in for the VSTO Outlook add-in runtime (Microsoft.Office.Tools.Outlook): the factory and
// the add-in base class that the add-in's generated ThisAddIn/Globals code builds on.
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() => _ribbonFactory;
    }

    public abstract class OutlookAddInBase
    {
        protected OutlookAddInBase(Factory factory)
        {
        }

        protected virtual Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject() => null;

        /// <summary>
        /// What the host calls to get the add-in's ribbons: returns CreateRibbonExtensibilityObject(),
        /// then raises Load on each ribbon it holds, as the host does when it loads them.
        /// </summary>
        public Microsoft.Office.Core.IRibbonExtensibility GetRibbonExtensibility()
        {
            var extensibility = CreateRibbonExtensibilityObject();
            if (extensibility is RibbonManager manager)
            {
                foreach (var ribbon in manager.Ribbons.OfType<RibbonBase>())
                    ribbon.OnLoad();
            }
            return extensibility;
        }
    }
}
