/*
 * Plain data holders with no behavior. BarevnaKategorieInfo pairs an EnumTypEmailu with an Outlook
 * category name and color. ZaevidovatModel groups text fields, a delivery date, subject, recipient
 * and attachment data, and a type for one item.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using Common.Interface;
using Common.Logging;
using System.Xml.Serialization;
using Common;

namespace e_spis_Outlook_plugin
{
    public class BarevnaKategorieInfo
    {
        public EnumTypEmailu TypEmailu { get; set; }
        public string Name { get; set; }
        public OlCategoryColor Color { get; set; }

    }

    public class ZaevidovatModel
    {
        public string Drzitel { get; set; }
        public string Vec { get; set; }
        public IEnumerable<SubjektModel> Subjekty { get; set; }
        public DateTime DatumDoruceni { get; set; }
        public string Uzivatel { get; set; }

        public string FunkcniMisto { get; set; }

        public string FunkcniMistoKod { get; set; }
        public EnumTypEmailu TypEmailu { get; set; }
        public string MimeType { get; set; }

        public SubjektModel Adresat { get; set; }

        public IEnumerable<PrilohaModel> Prilohy { get; set; }

        /// <summary>
        /// A flag carried with the model; nothing in these classes sets or reads it.
        /// </summary>
        public bool ZaevidovatCheckboxEnabled { get; set; }

    }
}
