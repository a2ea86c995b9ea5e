// Stand-in for the VSTO ribbon runtime (Microsoft.Office.Tools.Ribbon): plain classes with only
// the members the add-in's ribbon designer code and ribbon collection use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control)
        {
            Control = control;
        }

        public RibbonControl Control { get; }
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public interface IRibbonExtension
    {
    }

    public class RibbonFactory
    {
        /// <summary>The ribbons handed to CreateRibbonManager, in order.</summary>
        public List<IRibbonExtension> Ribbons { get; } = new List<IRibbonExtension>();

        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonLabel CreateRibbonLabel() => new RibbonLabel();

        public IRibbonExtensibility CreateRibbonManager(IRibbonExtension[] ribbons)
        {
            Ribbons.AddRange(ribbons ?? new IRibbonExtension[0]);
            return new RibbonManager(ribbons);
        }
    }

    /// <summary>What CreateRibbonManager hands back to the host.</summary>
    public class RibbonManager : IRibbonExtensibility
    {
        public RibbonManager(IRibbonExtension[] ribbons)
        {
            Ribbons = ribbons ?? new IRibbonExtension[0];
        }

        public IRibbonExtension[] Ribbons { get; }
    }

    public class RibbonBase : IRibbonExtension, IDisposable
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; }
        public string Name { get; set; }
        public string RibbonType { get; set; }

        /// <summary>The id of the ribbon in the window it serves, e.g. "Microsoft.Outlook.Explorer"; set by the host.</summary>
        public string RibbonId { get; set; }
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();

        public event RibbonUIEventHandler Load;

        /// <summary>Raised by the host stand-in (OutlookAddInBase.GetRibbonExtensibility) once the ribbon is loaded.</summary>
        internal void OnLoad() => Load?.Invoke(this, new RibbonUIEventArgs());

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }

        protected virtual void Dispose(bool disposing) { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Tag { get; set; }

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonControl : RibbonComponent
    {
    }

    public class RibbonTab : RibbonComponent
    {
        public Collection<RibbonGroup> Groups { get; } = new Collection<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public Collection<RibbonControl> Items { get; } = new Collection<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public RibbonControlSize ControlSize { get; set; } = RibbonControlSize.RibbonControlSizeRegular;
        public Image Image { get; set; }
        public bool ShowImage { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>Raises Click as the host does when the user clicks the button.</summary>
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs(this));
    }

    public class RibbonLabel : RibbonControl
    {
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory _factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            _factory = factory;
        }

        /// <summary>The first ribbon of type T handed to the factory's CreateRibbonManager, or null.</summary>
        protected T GetRibbon<T>() where T : RibbonBase =>
            _factory?.Ribbons.OfType<T>().FirstOrDefault();

        /// <summary>The ribbons of one window; the stand-in has one set for all windows.</summary>
        protected T GetRibbonContextCollection<T>(object window) where T : RibbonCollectionBase => this as T;
    }
}
