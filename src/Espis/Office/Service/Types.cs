namespace Espis.Office.Service {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tOperaceStav {
        
        private string kodField;
        
        private string popisField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tFaultCode {
        
        private string kodField;
        
        private string popisField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tAutorizace {
        
        private string uzivatelField;
        
        private string funkcniMistoKodField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Uzivatel {
            get {
                return this.uzivatelField;
            }
            set {
                this.uzivatelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FunkcniMistoKod {
            get {
                return this.funkcniMistoKodField;
            }
            set {
                this.funkcniMistoKodField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tIdDokument {
        
        private tIdentifikator identifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tIdentifikator Identifikator {
            get {
                return this.identifikatorField;
            }
            set {
                this.identifikatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tSoubor {
        
        private string nazevField;
        
        private string popisField;
        
        private string mimeTypeField;
        
        private byte[] obsahField;
        
        private tIdentifikator identifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=3)]
        public byte[] Obsah {
            get {
                return this.obsahField;
            }
            set {
                this.obsahField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public tIdentifikator Identifikator {
            get {
                return this.identifikatorField;
            }
            set {
                this.identifikatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tDokumentSouboru {
        
        private tIdDokument idDokumentField;
        
        private string cisloJednaciField;
        
        private string nazevField;
        
        private tSoubor souborField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tIdDokument IdDokument {
            get {
                return this.idDokumentField;
            }
            set {
                this.idDokumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CisloJednaci {
            get {
                return this.cisloJednaciField;
            }
            set {
                this.cisloJednaciField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tSoubor Soubor {
            get {
                return this.souborField;
            }
            set {
                this.souborField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tDokumentZpravy {
        
        private tIdDokument idDokumentField;
        
        private string cisloJednaciField;
        
        private string nazevField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tIdDokument IdDokument {
            get {
                return this.idDokumentField;
            }
            set {
                this.idDokumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CisloJednaci {
            get {
                return this.cisloJednaciField;
            }
            set {
                this.cisloJednaciField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tAdresa {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tAdresy {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://nsess.public.cz/erms/v_02_00")]
    public partial class tSubjektDoplnujiciData {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://nsess.public.cz/erms/v_02_00")]
    public enum tSubjektTypSubjektu {
        
        /// <remarks/>
        FO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public partial class PrilohyZpravyPrilohaZpravy {
        
        private string nazevField;
        
        private string popisField;
        
        private string mimeTypeField;
        
        private byte[] obsahField;
        
        private PrilohyZpravyPrilohaZpravyFileMetaType fileMetaTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=3)]
        public byte[] Obsah {
            get {
                return this.obsahField;
            }
            set {
                this.obsahField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PrilohyZpravyPrilohaZpravyFileMetaType FileMetaType {
            get {
                return this.fileMetaTypeField;
            }
            set {
                this.fileMetaTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public enum PrilohyZpravyPrilohaZpravyFileMetaType {
        
        /// <remarks/>
        obsah,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public partial class PrilohyZalozeniRequestPrilohyKDokumentu {
        
        private tIdDokument idDokumentField;
        
        private PrilohyZpravyPrilohaZpravy[] prilohyZpravyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tIdDokument IdDokument {
            get {
                return this.idDokumentField;
            }
            set {
                this.idDokumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrilohaZpravy", IsNullable=false)]
        public PrilohyZpravyPrilohaZpravy[] PrilohyZpravy {
            get {
                return this.prilohyZpravyField;
            }
            set {
                this.prilohyZpravyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public partial class OdchoziZpravaZalozeniRequestOdchoziZprava {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public partial class DokumentyZpracovavaneResponseDokumentZpracovavany {
        
        private DokumentyZpracovavaneResponseDokumentZpracovavanySps_class sps_classField;
        
        private string cisloJednaciField;
        
        private string nazevField;
        
        private tIdDokument idDokumentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DokumentyZpracovavaneResponseDokumentZpracovavanySps_class sps_class {
            get {
                return this.sps_classField;
            }
            set {
                this.sps_classField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CisloJednaci {
            get {
                return this.cisloJednaciField;
            }
            set {
                this.cisloJednaciField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public tIdDokument IdDokument {
            get {
                return this.idDokumentField;
            }
            set {
                this.idDokumentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public enum DokumentyZpracovavaneResponseDokumentZpracovavanySps_class {
        
        /// <remarks/>
        prichozi,
        
        /// <remarks/>
        vlastni,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrichoziZpravaZalozeniRequest", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class PrichoziZpravaZalozeniRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public Espis.Office.Service.PrichoziZpravaZalozeniRequestPrichoziZprava PrichoziZprava;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tAutorizace Autorizace;
        
        public PrichoziZpravaZalozeniRequest() {
        }
        
        public PrichoziZpravaZalozeniRequest(Espis.Office.Service.PrichoziZpravaZalozeniRequestPrichoziZprava PrichoziZprava, tAutorizace Autorizace) {
            this.PrichoziZprava = PrichoziZprava;
            this.Autorizace = Autorizace;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrichoziZpravaZalozeniResponse", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class PrichoziZpravaZalozeniResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tDokumentZpravy DokumentZpravy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tOperaceStav OperaceStav;
        
        public PrichoziZpravaZalozeniResponse() {
        }
        
        public PrichoziZpravaZalozeniResponse(tDokumentZpravy DokumentZpravy, tOperaceStav OperaceStav) {
            this.DokumentZpravy = DokumentZpravy;
            this.OperaceStav = OperaceStav;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OdchoziZpravaZalozeniRequest", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class OdchoziZpravaZalozeniRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public Espis.Office.Service.OdchoziZpravaZalozeniRequestOdchoziZprava OdchoziZprava;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tAutorizace Autorizace;
        
        public OdchoziZpravaZalozeniRequest() {
        }
        
        public OdchoziZpravaZalozeniRequest(Espis.Office.Service.OdchoziZpravaZalozeniRequestOdchoziZprava OdchoziZprava, tAutorizace Autorizace) {
            this.OdchoziZprava = OdchoziZprava;
            this.Autorizace = Autorizace;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OdchoziZpravaZalozeniResponse", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class OdchoziZpravaZalozeniResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tDokumentZpravy DokumentZpravy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tOperaceStav OperaceStav;
        
        public OdchoziZpravaZalozeniResponse() {
        }
        
        public OdchoziZpravaZalozeniResponse(tDokumentZpravy DokumentZpravy, tOperaceStav OperaceStav) {
            this.DokumentZpravy = DokumentZpravy;
            this.OperaceStav = OperaceStav;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrilohyZalozeniRequest", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class PrilohyZalozeniRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public Espis.Office.Service.PrilohyZalozeniRequestPrilohyKDokumentu PrilohyKDokumentu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tAutorizace Autorizace;
        
        public PrilohyZalozeniRequest() {
        }
        
        public PrilohyZalozeniRequest(Espis.Office.Service.PrilohyZalozeniRequestPrilohyKDokumentu PrilohyKDokumentu, tAutorizace Autorizace) {
            this.PrilohyKDokumentu = PrilohyKDokumentu;
            this.Autorizace = Autorizace;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrilohyZalozeniResponse", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class PrilohyZalozeniResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tDokumentZpravy DokumentZpravy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tOperaceStav OperaceStav;
        
        public PrilohyZalozeniResponse() {
        }
        
        public PrilohyZalozeniResponse(tDokumentZpravy DokumentZpravy, tOperaceStav OperaceStav) {
            this.DokumentZpravy = DokumentZpravy;
            this.OperaceStav = OperaceStav;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DokumentyZpracovavaneRequest", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class DokumentyZpracovavaneRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tAutorizace Autorizace;
        
        public DokumentyZpracovavaneRequest() {
        }
        
        public DokumentyZpracovavaneRequest(tAutorizace Autorizace) {
            this.Autorizace = Autorizace;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DokumentyZpracovavaneResponse", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class DokumentyZpracovavaneResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DokumentZpracovavany", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public Espis.Office.Service.DokumentyZpracovavaneResponseDokumentZpracovavany[] DokumentyZpracovavane;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tOperaceStav OperaceStav;
        
        public DokumentyZpracovavaneResponse() {
        }
        
        public DokumentyZpracovavaneResponse(Espis.Office.Service.DokumentyZpracovavaneResponseDokumentZpracovavany[] DokumentyZpracovavane, tOperaceStav OperaceStav) {
            this.DokumentyZpracovavane = DokumentyZpracovavane;
            this.OperaceStav = OperaceStav;
        }
    }
}
