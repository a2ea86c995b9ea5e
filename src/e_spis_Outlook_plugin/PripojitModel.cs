/*
 * Plain property bag with no logic that carries most of the values PripojitViewModel holds, with
 * Prilohy as a plain IEnumerable and no change notification or validation.
 */
using System.Collections.Generic;

namespace e_spis_Outlook_plugin
{
    public class PripojitModel
    {
        public string Drzitel { get; set; }
        public string Uid { get; set; }
        public IEnumerable<PrilohaModel> Prilohy { get; set; }
        public string ChyboveHlaseni { get; set; }
        public bool IsDrzitelReadOnly { get; set; }
        public bool IsUidReadOnly { get; set; }
        public bool IsPrilohyReadOnly { get; set; }
        public string Uzivatel { get; set; }
        public string FunkcniMisto { get; set; }
        public string FunkcniMistoKod { get; set; }
    }
}
