using Outlook = Microsoft.Office.Interop.Outlook;

namespace e_spis_Outlook_plugin
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.buttonZaevidovat = this.Factory.CreateRibbonButton();
            this.buttonPripojit = this.Factory.CreateRibbonButton();
            this.labelCJ = this.Factory.CreateRibbonLabel();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.group1);
            this.tab1.Label = "E-SPIS";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.buttonZaevidovat);
            this.group1.Items.Add(this.buttonPripojit);
            this.group1.Items.Add(this.labelCJ);
            this.group1.Label = "e-spis";
            this.group1.Name = "group1";
            // 
            // buttonZaevidovat
            // 
            this.buttonZaevidovat.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonZaevidovat.Image = global::e_spis_Outlook_plugin.Properties.Resources.add_file_128;
            this.buttonZaevidovat.Label = "Zaevidovat";
            this.buttonZaevidovat.Name = "buttonZaevidovat";
            this.buttonZaevidovat.ShowImage = true;
            this.buttonZaevidovat.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonZaevidovat_Click);
            // 
            // buttonPripojit
            // 
            this.buttonPripojit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonPripojit.Image = global::e_spis_Outlook_plugin.Properties.Resources.attach_2_128;
            this.buttonPripojit.Label = "Připojit";
            this.buttonPripojit.Name = "buttonPripojit";
            this.buttonPripojit.ShowImage = true;
            this.buttonPripojit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonPripojit_Click);
            // 
            // labelCJ
            // 
            this.labelCJ.Name = "labelCJ";
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Outlook.Explorer, Microsoft.Outlook.Mail.Read";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonZaevidovat;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonPripojit;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel labelCJ;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
            : base(factory)
        {
        }

        internal ThisRibbonCollection this[Outlook.Inspector inspector]
        {
            get { return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector); }
        }

        internal ThisRibbonCollection this[Outlook.Explorer explorer]
        {
            get { return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer); }
        }

        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }
    }
}
