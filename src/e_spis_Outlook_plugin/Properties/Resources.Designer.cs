namespace e_spis_Outlook_plugin.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the add-in's texts and ribbon images.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("e_spis_Outlook_plugin.Properties.Resources", typeof(Resources).Assembly));
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap add_file_128 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("add_file_128", Culture);

        internal static global::System.Drawing.Bitmap attach_2_128 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("attach_2_128", Culture);

        internal static string ChybaEvidence => ResourceManager.GetString("ChybaEvidence", Culture);

        internal static string ChybaNastaveni => ResourceManager.GetString("ChybaNastaveni", Culture);

        internal static string DialogFuncniMista => ResourceManager.GetString("DialogFuncniMista", Culture);

        internal static string DialogUid => ResourceManager.GetString("DialogUid", Culture);

        internal static string DokumentyZpracovavaneNotSucces => ResourceManager.GetString("DokumentyZpracovavaneNotSucces", Culture);

        internal static string DorucenaPisemnost => ResourceManager.GetString("DorucenaPisemnost", Culture);

        internal static string FunkcniMistaNotSucces => ResourceManager.GetString("FunkcniMistaNotSucces", Culture);

        internal static string JsteSiJisti => ResourceManager.GetString("JsteSiJisti", Culture);

        internal static string NastaveniSaveIncomplete => ResourceManager.GetString("NastaveniSaveIncomplete", Culture);

        internal static string NastaveniSaveSucces => ResourceManager.GetString("NastaveniSaveSucces", Culture);

        internal static string NelzePracovatBezNastaveni => ResourceManager.GetString("NelzePracovatBezNastaveni", Culture);

        internal static string PouzeJednaDZ => ResourceManager.GetString("PouzeJednaDZ", Culture);

        internal static string PripojitCategory => ResourceManager.GetString("PripojitCategory", Culture);

        internal static string PripojitNotSucces => ResourceManager.GetString("PripojitNotSucces", Culture);

        internal static string PripojitSucces => ResourceManager.GetString("PripojitSucces", Culture);

        internal static string UlozitNekompletniNastaveni => ResourceManager.GetString("UlozitNekompletniNastaveni", Culture);

        internal static string VlastniPisemnost => ResourceManager.GetString("VlastniPisemnost", Culture);

        internal static string ZadnaDZ => ResourceManager.GetString("ZadnaDZ", Culture);

        internal static string ZadnaPriloha => ResourceManager.GetString("ZadnaPriloha", Culture);

        internal static string ZaevidovatCategory => ResourceManager.GetString("ZaevidovatCategory", Culture);

        internal static string ZaevidovatNotSucces => ResourceManager.GetString("ZaevidovatNotSucces", Culture);

        internal static string ZaevidovatSucces => ResourceManager.GetString("ZaevidovatSucces", Culture);

        internal static string ZaevidovatTitleForm => ResourceManager.GetString("ZaevidovatTitleForm", Culture);
    }
}
