namespace TalmeRex {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIImportResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIImportResponse")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIImportResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool importOKField;
        
        private int importIDField;
        
        private AEIImportOperation operationField;
        
        private System.Collections.Generic.List<AEIError> errorsField;
        
        private System.Collections.Generic.List<AEIImportFormToRecompile> formsToRecompileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="ImportOK")]
        public bool ImportOK {
            get {
                return this.importOKField;
            }
            set {
                if ((this.importOKField.Equals(value) != true)) {
                    this.importOKField = value;
                    this.RaisePropertyChanged("ImportOK");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="ImportID")]
        public int ImportID {
            get {
                return this.importIDField;
            }
            set {
                if ((this.importIDField.Equals(value) != true)) {
                    this.importIDField = value;
                    this.RaisePropertyChanged("ImportID");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="Operation")]
        public AEIImportOperation Operation {
            get {
                return this.operationField;
            }
            set {
                if ((this.operationField.Equals(value) != true)) {
                    this.operationField = value;
                    this.RaisePropertyChanged("Operation");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3, ElementName="Errors")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Error", IsNullable=false)]
        public System.Collections.Generic.List<AEIError> Errors {
            get {
                return this.errorsField;
            }
            set {
                if ((object.ReferenceEquals(this.errorsField, value) != true)) {
                    this.errorsField = value;
                    this.RaisePropertyChanged("Errors");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4, ElementName="FormsToRecompile")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Forms", IsNullable=false)]
        public System.Collections.Generic.List<AEIImportFormToRecompile> FormsToRecompile {
            get {
                return this.formsToRecompileField;
            }
            set {
                if ((object.ReferenceEquals(this.formsToRecompileField, value) != true)) {
                    this.formsToRecompileField = value;
                    this.RaisePropertyChanged("FormsToRecompile");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public AEIImportResponse() {
        }
        
        public AEIImportResponse(bool importOK, int importID, AEIImportOperation operation, System.Collections.Generic.List<AEIError> errors, System.Collections.Generic.List<AEIImportFormToRecompile> formsToRecompile) {
            this.importOKField = importOK;
            this.importIDField = importID;
            this.operationField = operation;
            this.errorsField = errors;
            this.formsToRecompileField = formsToRecompile;
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
