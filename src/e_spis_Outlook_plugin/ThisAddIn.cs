/*
 * Connects the add-in to the Office host. The constructor keeps the Outlook application and
 * publishes the factory and this instance on the static Globals, so other code reaches them
 * without holding a reference. Ribbon creation reads Globals.Factory, so it works only after the
 * constructor has run.
 */
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace e_spis_Outlook_plugin
{
    /// <summary>
    /// The add-in that Outlook loads: it keeps the application and hands Ribbon1 to the host.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {
        internal Outlook.Application Application;

        public ThisAddIn(Microsoft.Office.Tools.Outlook.Factory factory, Outlook.Application application)
            : base(factory)
        {
            Application = application;
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
        }

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return Globals.Factory.GetRibbonFactory().CreateRibbonManager(new IRibbonExtension[] { new Ribbon1() });
        }
    }

    internal sealed partial class Globals
    {
        private static ThisRibbonCollection _ribbons;

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.Outlook.Factory Factory { get; set; }

        internal static ThisRibbonCollection Ribbons
        {
            // Created on first read and then cached; reading it before Factory is set throws a
            // NullReferenceException.
            get { return _ribbons ?? (_ribbons = new ThisRibbonCollection(Factory.GetRibbonFactory())); }
        }
    }
}
