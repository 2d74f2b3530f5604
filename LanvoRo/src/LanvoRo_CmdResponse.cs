namespace LanvoRo {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="LanvoRo_CmdResponse", Namespace="http://LanvoRo")]
    public class LanvoRo_CmdResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string nameField;
        
        private AisCommandTypesEnum typeField;
        
        private bool isokField;
        
        private string dataxmlField;
        
        private byte[] databinaryField;
        
        private string metadataField;
        
        private LanvoRo_Errors errorsField;
        
        private LanvoRo_OrdersBy ordersbyField;
        
        private LanvoRo_Pagination paginationField;
        
        private LanvoRo_XmlContent xml_responseField;
        
        private string extraField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        private CDataWrapper databinary_as_xml_stringField;
        
        private CDataWrapper xml_response_as_xml_stringField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                    this.RaisePropertyChanged("name");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public AisCommandTypesEnum type {
            get {
                return this.typeField;
            }
            set {
                if ((this.typeField.Equals(value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true, Order=2)]
        public bool isok {
            get {
                return this.isokField;
            }
            set {
                if ((this.isokField.Equals(value) != true)) {
                    this.isokField = value;
                    this.RaisePropertyChanged("isok");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string dataxml {
            get {
                return this.dataxmlField;
            }
            set {
                if ((object.ReferenceEquals(this.dataxmlField, value) != true)) {
                    this.dataxmlField = value;
                    this.RaisePropertyChanged("dataxml");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public byte[] databinary {
            get {
                return this.databinaryField;
            }
            set {
                if ((object.ReferenceEquals(this.databinaryField, value) != true)) {
                    this.databinaryField = value;
                    this.RaisePropertyChanged("databinary");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string metadata {
            get {
                return this.metadataField;
            }
            set {
                if ((object.ReferenceEquals(this.metadataField, value) != true)) {
                    this.metadataField = value;
                    this.RaisePropertyChanged("metadata");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public LanvoRo_Errors errors {
            get {
                return this.errorsField;
            }
            set {
                if ((object.ReferenceEquals(this.errorsField, value) != true)) {
                    this.errorsField = value;
                    this.RaisePropertyChanged("errors");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public LanvoRo_OrdersBy ordersby {
            get {
                return this.ordersbyField;
            }
            set {
                if ((object.ReferenceEquals(this.ordersbyField, value) != true)) {
                    this.ordersbyField = value;
                    this.RaisePropertyChanged("ordersby");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public LanvoRo_Pagination pagination {
            get {
                return this.paginationField;
            }
            set {
                if ((object.ReferenceEquals(this.paginationField, value) != true)) {
                    this.paginationField = value;
                    this.RaisePropertyChanged("pagination");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public LanvoRo_XmlContent xml_response {
            get {
                return this.xml_responseField;
            }
            set {
                if ((object.ReferenceEquals(this.xml_responseField, value) != true)) {
                    this.xml_responseField = value;
                    this.RaisePropertyChanged("xml_response");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string extra {
            get {
                return this.extraField;
            }
            set {
                if ((object.ReferenceEquals(this.extraField, value) != true)) {
                    this.extraField = value;
                    this.RaisePropertyChanged("extra");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                PropertyChanged = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged2;
                do {
                    PropertyChanged2 = PropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChanged2, value)));
                    PropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, PropertyChanged3, PropertyChanged2);
                }
                    while ((PropertyChanged != PropertyChanged2));
           
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                PropertyChanged = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler PropertyChanged2;
                do {
                    PropertyChanged2 = PropertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChanged2, value)));
                    PropertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, PropertyChanged3, PropertyChanged2);
                }
                    while ((PropertyChanged != PropertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public CDataWrapper databinary_as_xml_string {
            get {
                return this.databinary_as_xml_stringField;
            }
            set {
                if ((object.ReferenceEquals(this.databinary_as_xml_stringField, value) != true)) {
                    this.databinary_as_xml_stringField = value;
                    this.RaisePropertyChanged("databinary_as_xml_string");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public CDataWrapper xml_response_as_xml_string {
            get {
                return this.xml_response_as_xml_stringField;
            }
            set {
                if ((object.ReferenceEquals(this.xml_response_as_xml_stringField, value) != true)) {
                    this.xml_response_as_xml_stringField = value;
                    this.RaisePropertyChanged("xml_response_as_xml_string");
                }
            }
        }
        
        public void SetXmlResponse<T>(T response,bool useGZip=false) where T:class
        {
            var rsp = response.XmlSerialize(false);
            this.xml_response = new LanvoRo_XmlContent()
            {
                isZipped=useGZip,
                XmlString=useGZip?null:rsp,
                XmlZipped=useGZip?rsp.GZip():null
            };
        }

        public T GetXmlResponseAsObj<T>() where T:class
        {
            T result = null;
            var xml = this.GetXmlResponseAsStr();
            if (string.IsNullOrEmpty(xml)) return null;
            result=xml.XmlDeserialize<T>();

            return result;
        }

        public string GetXmlResponseAsStr()
        {
            if (this.xml_response==null) return null;
            if (this.xml_response.isZipped && ( this.xml_response.XmlZipped==null || this.xml_response.XmlZipped.Length==0)) return null;
            if (!this.xml_response.isZipped && (this.xml_response.XmlString == null || this.xml_response.XmlString.Length == 0)) return null;
            string xml;
            if (this.xml_response.isZipped) xml = this.xml_response.XmlZipped.UnGZipAsString();
            else xml = this.xml_response.XmlString;
            return xml;
        }
    }
}
