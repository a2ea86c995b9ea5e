namespace Espis.Office.Service {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public partial class DokumentZeSouboruZalozeniRequestDokumentSouboru {
        
        private string nazevField;
        
        private tSoubor souborField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tSoubor Soubor {
            get {
                return this.souborField;
            }
            set {
                this.souborField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DokumentZeSouboruZalozeniRequest", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class DokumentZeSouboruZalozeniRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public Espis.Office.Service.DokumentZeSouboruZalozeniRequestDokumentSouboru DokumentSouboru;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tAutorizace Autorizace;
        
        public DokumentZeSouboruZalozeniRequest() {
        }
        
        public DokumentZeSouboruZalozeniRequest(Espis.Office.Service.DokumentZeSouboruZalozeniRequestDokumentSouboru DokumentSouboru, tAutorizace Autorizace) {
            this.DokumentSouboru = DokumentSouboru;
            this.Autorizace = Autorizace;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DokumentZeSouboruZalozeniResponse", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class DokumentZeSouboruZalozeniResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tDokumentSouboru DokumentSouboru;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tOperaceStav OperaceStav;
        
        public DokumentZeSouboruZalozeniResponse() {
        }
        
        public DokumentZeSouboruZalozeniResponse(tDokumentSouboru DokumentSouboru, tOperaceStav OperaceStav) {
            this.DokumentSouboru = DokumentSouboru;
            this.OperaceStav = OperaceStav;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://i.cz/espis/office/v_01_00")]
    public partial class SouborVlozitKDokumentuRequestDokumentZaevidovaniSouboru {
        
        private tIdDokument idDokumentField;
        
        private tSoubor souborField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tIdDokument IdDokument {
            get {
                return this.idDokumentField;
            }
            set {
                this.idDokumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tSoubor Soubor {
            get {
                return this.souborField;
            }
            set {
                this.souborField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SouborVlozitKDokumentuRequest", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class SouborVlozitKDokumentuRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public Espis.Office.Service.SouborVlozitKDokumentuRequestDokumentZaevidovaniSouboru DokumentZaevidovaniSouboru;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tAutorizace Autorizace;
        
        public SouborVlozitKDokumentuRequest() {
        }
        
        public SouborVlozitKDokumentuRequest(Espis.Office.Service.SouborVlozitKDokumentuRequestDokumentZaevidovaniSouboru DokumentZaevidovaniSouboru, tAutorizace Autorizace) {
            this.DokumentZaevidovaniSouboru = DokumentZaevidovaniSouboru;
            this.Autorizace = Autorizace;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SouborVlozitKDokumentuResponse", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class SouborVlozitKDokumentuResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tDokumentSouboru DokumentSouboru;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tOperaceStav OperaceStav;
        
        public SouborVlozitKDokumentuResponse() {
        }
        
        public SouborVlozitKDokumentuResponse(tDokumentSouboru DokumentSouboru, tOperaceStav OperaceStav) {
            this.DokumentSouboru = DokumentSouboru;
            this.OperaceStav = OperaceStav;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FunkcniMistaRequest", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class FunkcniMistaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tAutorizace Autorizace;
        
        public FunkcniMistaRequest() {
        }
        
        public FunkcniMistaRequest(tAutorizace Autorizace) {
            this.Autorizace = Autorizace;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FunkcniMistaResponse", WrapperNamespace="http://i.cz/espis/office/v_01_00", IsWrapped=true)]
    public partial class FunkcniMistaResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FunkcniMisto", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=0)]
        public tFunkcniMistoType[] FunkcniMista;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://i.cz/espis/office/v_01_00", Order=1)]
        public tOperaceStav OperaceStav;
        
        public FunkcniMistaResponse() {
        }
        
        public FunkcniMistaResponse(tFunkcniMistoType[] FunkcniMista, tOperaceStav OperaceStav) {
            this.FunkcniMista = FunkcniMista;
            this.OperaceStav = OperaceStav;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://i.cz/espis/office/v_01_00", ConfigurationName="Espis.Office.Service.espisOfficePort")]
    public interface espisOfficePort {
        
        // CODEGEN: Generating message contract since the wrapper name (PrichoziZpravaZalozeniRequest) of message PrichoziZpravaZalozeniRequest does not match the default value (PrichoziZpravaZalozeni)
        [System.ServiceModel.OperationContractAttribute(Action="http://i.cz/espis/registratura/operace/v_01_00/PrichoziZpravaZalozeni", ReplyAction="http://i.cz/espis/registratura/operace/v_01_00/PrichoziZpravaZalozeniResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(tFaultCode), Action="http://i.cz/espis/office/v_01_00/espisOfficePort/DokumentZeSouboruZalozeniFault", Name="tFaultCode")]
        PrichoziZpravaZalozeniResponse PrichoziZpravaZalozeni(PrichoziZpravaZalozeniRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (OdchoziZpravaZalozeniRequest) of message OdchoziZpravaZalozeniRequest does not match the default value (OdchoziZpravaZalozeni)
        [System.ServiceModel.OperationContractAttribute(Action="http://i.cz/espis/registratura/operace/v_01_00/OdchoziZpravaZalozeni", ReplyAction="http://i.cz/espis/registratura/operace/v_01_00/OdchoziZpravaZalozeniResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(tFaultCode), Action="http://i.cz/espis/office/v_01_00/espisOfficePort/DokumentZeSouboruZalozeniFault", Name="tFaultCode")]
        OdchoziZpravaZalozeniResponse OdchoziZpravaZalozeni(OdchoziZpravaZalozeniRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (PrilohyZalozeniRequest) of message PrilohyZalozeniRequest does not match the default value (PrilohyZalozeni)
        [System.ServiceModel.OperationContractAttribute(Action="http://i.cz/espis/registratura/operace/v_01_00/PrilohyZalozeni", ReplyAction="http://i.cz/espis/registratura/operace/v_01_00/PrilohyZalozeniResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(tFaultCode), Action="http://i.cz/espis/office/v_01_00/espisOfficePort/DokumentZeSouboruZalozeniFault", Name="tFaultCode")]
        PrilohyZalozeniResponse PrilohyZalozeni(PrilohyZalozeniRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DokumentyZpracovavaneRequest) of message DokumentyZpracovavaneRequest does not match the default value (DokumentyZpracovavane)
        [System.ServiceModel.OperationContractAttribute(Action="http://i.cz/espis/office/operace/v_01_00/DokumentyZpracovavane", ReplyAction="http://i.cz/espis/office/operace/v_01_00/DokumentyZpracovavaneResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(tFaultCode), Action="http://i.cz/espis/office/v_01_00/espisOfficePort/DokumentZeSouboruZalozeniFault", Name="tFaultCode")]
        DokumentyZpracovavaneResponse DokumentyZpracovavane(DokumentyZpracovavaneRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DokumentZeSouboruZalozeniRequest) of message DokumentZeSouboruZalozeniRequest does not match the default value (DokumentZeSouboruZalozeni)
        [System.ServiceModel.OperationContractAttribute(Action="http://i.cz/espis/office/operace/v_01_00/DokumentZeSouboruZalozeni", ReplyAction="http://i.cz/espis/office/operace/v_01_00/DokumentZeSouboruZalozeniResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(tFaultCode), Action="http://i.cz/espis/office/v_01_00/espisOfficePort/DokumentZeSouboruZalozeniFault", Name="tFaultCode")]
        DokumentZeSouboruZalozeniResponse DokumentZeSouboruZalozeni(DokumentZeSouboruZalozeniRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SouborVlozitKDokumentuRequest) of message SouborVlozitKDokumentuRequest does not match the default value (SouborVlozitKDokumentu)
        [System.ServiceModel.OperationContractAttribute(Action="http://i.cz/espis/office/operace/v_01_00/SouborVlozitKDokumentu", ReplyAction="http://i.cz/espis/office/operace/v_01_00/SouborVlozitKDokumentuResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(tFaultCode), Action="http://i.cz/espis/office/v_01_00/espisOfficePort/DokumentZeSouboruZalozeniFault", Name="tFaultCode")]
        SouborVlozitKDokumentuResponse SouborVlozitKDokumentu(SouborVlozitKDokumentuRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (FunkcniMistaRequest) of message FunkcniMistaRequest does not match the default value (FunkcniMista)
        [System.ServiceModel.OperationContractAttribute(Action="http://i.cz/espis/office/operace/v_01_00/FunkcniMista", ReplyAction="http://i.cz/espis/office/operace/v_01_00/FunkcniMistaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(tFaultCode), Action="http://i.cz/espis/office/v_01_00/espisOfficePort/DokumentZeSouboruZalozeniFault", Name="tFaultCode")]
        FunkcniMistaResponse FunkcniMista(FunkcniMistaRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class espisOfficePortClient : System.ServiceModel.ClientBase<Espis.Office.Service.espisOfficePort>, Espis.Office.Service.espisOfficePort {
        
        public espisOfficePortClient() {
        }
        
        public espisOfficePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public espisOfficePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public espisOfficePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public espisOfficePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Espis.Office.Service.PrichoziZpravaZalozeniResponse Espis.Office.Service.espisOfficePort.PrichoziZpravaZalozeni(Espis.Office.Service.PrichoziZpravaZalozeniRequest request) {
            return base.Channel.PrichoziZpravaZalozeni(request);
        }
        
        public tDokumentZpravy PrichoziZpravaZalozeni(Espis.Office.Service.PrichoziZpravaZalozeniRequestPrichoziZprava PrichoziZprava, tAutorizace Autorizace, out tOperaceStav OperaceStav) {
            Espis.Office.Service.PrichoziZpravaZalozeniRequest inValue = new Espis.Office.Service.PrichoziZpravaZalozeniRequest();
            inValue.PrichoziZprava = PrichoziZprava;
            inValue.Autorizace = Autorizace;
            Espis.Office.Service.PrichoziZpravaZalozeniResponse retVal = ((Espis.Office.Service.espisOfficePort)(this)).PrichoziZpravaZalozeni(inValue);
            OperaceStav = retVal.OperaceStav;
            return retVal.DokumentZpravy;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Espis.Office.Service.OdchoziZpravaZalozeniResponse Espis.Office.Service.espisOfficePort.OdchoziZpravaZalozeni(Espis.Office.Service.OdchoziZpravaZalozeniRequest request) {
            return base.Channel.OdchoziZpravaZalozeni(request);
        }
        
        public tDokumentZpravy OdchoziZpravaZalozeni(Espis.Office.Service.OdchoziZpravaZalozeniRequestOdchoziZprava OdchoziZprava, tAutorizace Autorizace, out tOperaceStav OperaceStav) {
            Espis.Office.Service.OdchoziZpravaZalozeniRequest inValue = new Espis.Office.Service.OdchoziZpravaZalozeniRequest();
            inValue.OdchoziZprava = OdchoziZprava;
            inValue.Autorizace = Autorizace;
            Espis.Office.Service.OdchoziZpravaZalozeniResponse retVal = ((Espis.Office.Service.espisOfficePort)(this)).OdchoziZpravaZalozeni(inValue);
            OperaceStav = retVal.OperaceStav;
            return retVal.DokumentZpravy;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Espis.Office.Service.PrilohyZalozeniResponse Espis.Office.Service.espisOfficePort.PrilohyZalozeni(Espis.Office.Service.PrilohyZalozeniRequest request) {
            return base.Channel.PrilohyZalozeni(request);
        }
        
        public tDokumentZpravy PrilohyZalozeni(Espis.Office.Service.PrilohyZalozeniRequestPrilohyKDokumentu PrilohyKDokumentu, tAutorizace Autorizace, out tOperaceStav OperaceStav) {
            Espis.Office.Service.PrilohyZalozeniRequest inValue = new Espis.Office.Service.PrilohyZalozeniRequest();
            inValue.PrilohyKDokumentu = PrilohyKDokumentu;
            inValue.Autorizace = Autorizace;
            Espis.Office.Service.PrilohyZalozeniResponse retVal = ((Espis.Office.Service.espisOfficePort)(this)).PrilohyZalozeni(inValue);
            OperaceStav = retVal.OperaceStav;
            return retVal.DokumentZpravy;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Espis.Office.Service.DokumentyZpracovavaneResponse Espis.Office.Service.espisOfficePort.DokumentyZpracovavane(Espis.Office.Service.DokumentyZpracovavaneRequest request) {
            return base.Channel.DokumentyZpracovavane(request);
        }
        
        public Espis.Office.Service.DokumentyZpracovavaneResponseDokumentZpracovavany[] DokumentyZpracovavane(tAutorizace Autorizace, out tOperaceStav OperaceStav) {
            Espis.Office.Service.DokumentyZpracovavaneRequest inValue = new Espis.Office.Service.DokumentyZpracovavaneRequest();
            inValue.Autorizace = Autorizace;
            Espis.Office.Service.DokumentyZpracovavaneResponse retVal = ((Espis.Office.Service.espisOfficePort)(this)).DokumentyZpracovavane(inValue);
            OperaceStav = retVal.OperaceStav;
            return retVal.DokumentyZpracovavane;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Espis.Office.Service.DokumentZeSouboruZalozeniResponse Espis.Office.Service.espisOfficePort.DokumentZeSouboruZalozeni(Espis.Office.Service.DokumentZeSouboruZalozeniRequest request) {
            return base.Channel.DokumentZeSouboruZalozeni(request);
        }
        
        public tDokumentSouboru DokumentZeSouboruZalozeni(Espis.Office.Service.DokumentZeSouboruZalozeniRequestDokumentSouboru DokumentSouboru, tAutorizace Autorizace, out tOperaceStav OperaceStav) {
            Espis.Office.Service.DokumentZeSouboruZalozeniRequest inValue = new Espis.Office.Service.DokumentZeSouboruZalozeniRequest();
            inValue.DokumentSouboru = DokumentSouboru;
            inValue.Autorizace = Autorizace;
            Espis.Office.Service.DokumentZeSouboruZalozeniResponse retVal = ((Espis.Office.Service.espisOfficePort)(this)).DokumentZeSouboruZalozeni(inValue);
            OperaceStav = retVal.OperaceStav;
            return retVal.DokumentSouboru;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Espis.Office.Service.SouborVlozitKDokumentuResponse Espis.Office.Service.espisOfficePort.SouborVlozitKDokumentu(Espis.Office.Service.SouborVlozitKDokumentuRequest request) {
            return base.Channel.SouborVlozitKDokumentu(request);
        }
        
        public tDokumentSouboru SouborVlozitKDokumentu(Espis.Office.Service.SouborVlozitKDokumentuRequestDokumentZaevidovaniSouboru DokumentZaevidovaniSouboru, tAutorizace Autorizace, out tOperaceStav OperaceStav) {
            Espis.Office.Service.SouborVlozitKDokumentuRequest inValue = new Espis.Office.Service.SouborVlozitKDokumentuRequest();
            inValue.DokumentZaevidovaniSouboru = DokumentZaevidovaniSouboru;
            inValue.Autorizace = Autorizace;
            Espis.Office.Service.SouborVlozitKDokumentuResponse retVal = ((Espis.Office.Service.espisOfficePort)(this)).SouborVlozitKDokumentu(inValue);
            OperaceStav = retVal.OperaceStav;
            return retVal.DokumentSouboru;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Espis.Office.Service.FunkcniMistaResponse Espis.Office.Service.espisOfficePort.FunkcniMista(Espis.Office.Service.FunkcniMistaRequest request) {
            return base.Channel.FunkcniMista(request);
        }
        
        public tFunkcniMistoType[] FunkcniMista(tAutorizace Autorizace, out tOperaceStav OperaceStav) {
            Espis.Office.Service.FunkcniMistaRequest inValue = new Espis.Office.Service.FunkcniMistaRequest();
            inValue.Autorizace = Autorizace;
            Espis.Office.Service.FunkcniMistaResponse retVal = ((Espis.Office.Service.espisOfficePort)(this)).FunkcniMista(inValue);
            OperaceStav = retVal.OperaceStav;
            return retVal.FunkcniMista;
        }
    }
}
