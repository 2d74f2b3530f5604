namespace TalmeRex {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIExportRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIExportRequest")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIExportRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AEIExportOperation operationField;
        
        private string fileNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Operation")]
        public AEIExportOperation Operation {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="FileName")]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                if ((this.fileNameField != value)) {
                    this.fileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIImportRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIImportRequest")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIImportRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AEIImportOperation operationField;
        
        private int exportIDField;
        
        private bool exportIDFieldSpecified;
        
        private AEIFile fileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Operation")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="ExportID")]
        public int ExportID {
            get {
                return this.exportIDField;
            }
            set {
                if ((this.exportIDField.Equals(value) != true)) {
                    this.exportIDField = value;
                    this.RaisePropertyChanged("ExportID");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExportIDSpecified {
            get {
                return this.exportIDFieldSpecified;
            }
            set {
                if ((this.exportIDFieldSpecified.Equals(value) != true)) {
                    this.exportIDFieldSpecified = value;
                    this.RaisePropertyChanged("ExportIDSpecified");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="File")]
        public AEIFile File {
            get {
                return this.fileField;
            }
            set {
                if ((object.ReferenceEquals(this.fileField, value) != true)) {
                    this.fileField = value;
                    this.RaisePropertyChanged("File");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIExportResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIExportResponse")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIExportResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool exportOKField;
        
        private AEIExportOperation operationField;
        
        private System.Collections.Generic.List<AEIError> errorsField;
        
        private byte[] dataSetField;
        
        private AEIFile fileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="ExportOK")]
        public bool ExportOK {
            get {
                return this.exportOKField;
            }
            set {
                if ((this.exportOKField.Equals(value) != true)) {
                    this.exportOKField = value;
                    this.RaisePropertyChanged("ExportOK");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="Operation")]
        public AEIExportOperation Operation {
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2, ElementName="Errors")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=3, ElementName="DataSet")]
        public byte[] DataSet {
            get {
                return this.dataSetField;
            }
            set {
                if ((object.ReferenceEquals(this.dataSetField, value) != true)) {
                    this.dataSetField = value;
                    this.RaisePropertyChanged("DataSet");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, ElementName="File")]
        public AEIFile File {
            get {
                return this.fileField;
            }
            set {
                if ((object.ReferenceEquals(this.fileField, value) != true)) {
                    this.fileField = value;
                    this.RaisePropertyChanged("File");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIError")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIError")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIError : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int codeField;
        
        private string messageField;
        
        private string detailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Code")]
        public int Code {
            get {
                return this.codeField;
            }
            set {
                if ((this.codeField.Equals(value) != true)) {
                    this.codeField = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="Message")]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                if ((this.messageField != value)) {
                    this.messageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="Details")]
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                if ((this.detailsField != value)) {
                    this.detailsField = value;
                    this.RaisePropertyChanged("Details");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public AEIError() {
        }
        
        public AEIError(int code, string message, string details) {
            this.codeField = code;
            this.messageField = message;
            this.detailsField = details;
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIFile")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIFile")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIFile : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private byte[] binaryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != value)) {
                    this.nameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1, ElementName="Binary")]
        public byte[] Binary {
            get {
                return this.binaryField;
            }
            set {
                if ((object.ReferenceEquals(this.binaryField, value) != true)) {
                    this.binaryField = value;
                    this.RaisePropertyChanged("Binary");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIImportFormToRecompile")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIImportFormToRecompile")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIImportFormToRecompile : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string formCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="FormCode")]
        public string FormCode {
            get {
                return this.formCodeField;
            }
            set {
                if ((this.formCodeField != value)) {
                    this.formCodeField = value;
                    this.RaisePropertyChanged("FormCode");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIExportOperation")]
    [System.Xml.Serialization.XmlRootAttribute("AEIExportOperation", Namespace="http://TalmeRex", IsNullable=false)]
    public enum AEIExportOperation {
        
        [System.Xml.Serialization.XmlEnumAttribute("Export")]
        Export,
        
        [System.Xml.Serialization.XmlEnumAttribute("ExportAndDownload")]
        ExportAndDownload,
        
        [System.Xml.Serialization.XmlEnumAttribute("GetExport")]
        GetExport,
        
        [System.Xml.Serialization.XmlEnumAttribute("GetExportsList")]
        GetExportsList,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIImportOperation")]
    [System.Xml.Serialization.XmlRootAttribute("AEIImportOperation", Namespace="http://TalmeRex", IsNullable=false)]
    public enum AEIImportOperation {
        
        [System.Xml.Serialization.XmlEnumAttribute("Import")]
        Import,
        
        [System.Xml.Serialization.XmlEnumAttribute("Upload")]
        Upload,
    }
}
