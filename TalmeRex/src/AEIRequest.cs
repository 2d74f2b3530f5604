namespace TalmeRex {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="AEIRequest")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="AEIRequest")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AEIRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AEIExportRequest exportField;
        
        private AEIImportRequest importField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Export")]
        public AEIExportRequest Export {
            get {
                return this.exportField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Export");
                }
                if ((object.ReferenceEquals(this.exportField, value) != true)) {
                    this.exportField = value;
                    this.RaisePropertyChanged("Export");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="Import")]
        public AEIImportRequest Import {
            get {
                return this.importField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Import");
                }
                if ((object.ReferenceEquals(this.importField, value) != true)) {
                    this.importField = value;
                    this.RaisePropertyChanged("Import");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public AEIRequest() {
        }
        
        public AEIRequest(AEIExportRequest export, AEIImportRequest import) {
            this.exportField = export;
            this.importField = import;
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
