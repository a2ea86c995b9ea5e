/*
 * String constants used as custom property names. The five CustomProperty names match the
 * EspisDocumentProperty fields set after filing.
 */
namespace e_spis_Word_plugin.Model
{
    public static class EspisWordConstant
    {
        public const string DokumentUidCustomProperty = "DokumentUidCustomProperty";

        public class CustomProperty
        {
            public const string DokumentHodnotaId = "DokumentHodnotaId";
            public const string DokumentZdrojId = "DokumentZdrojId";
            /// <summary>
            /// The constant's name differs from its value, and the value is the text actually used
            /// as the property name.
            /// </summary>
            public const string DokumentCJ = "DokumentCisloJednaci";
            public const string SouborHodnotaId = "SouborHodnotaID";
            public const string SouborZdrojId = "SouborZdrojID";
        }
    }
}
