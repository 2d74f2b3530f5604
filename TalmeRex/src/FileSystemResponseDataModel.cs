namespace TalmeRex {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://TalmeRex", TypeName="FileSystemResponseDataModel")]
    [System.Xml.Serialization.XmlRootAttribute("FileSystemResponseDataModel", Namespace="http://TalmeRex", IsNullable=false)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FileSystemResponseDataModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FileSystemItemDataModel itemField;
        
        private bool isFoundField;
        
        private string baseRelativePathField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Item")]
        public FileSystemItemDataModel Item {
            get {
                return this.itemField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Item");
                }
                if ((object.ReferenceEquals(this.itemField, value) != true)) {
                    this.itemField = value;
                    this.RaisePropertyChanged("Item");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IsFound")]
        public bool IsFound {
            get {
                return this.isFoundField;
            }
            set {
                if ((this.isFoundField.Equals(value) != true)) {
                    this.isFoundField = value;
                    this.RaisePropertyChanged("IsFound");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BaseRelativePath")]
        public string BaseRelativePath {
            get {
                return this.baseRelativePathField;
            }
            set {
                if ((this.baseRelativePathField != value)) {
                    this.baseRelativePathField = value;
                    this.RaisePropertyChanged("BaseRelativePath");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public FileSystemResponseDataModel() {
        }
        
        public FileSystemResponseDataModel(FileSystemItemDataModel item, bool isFound, string baseRelativePath) {
            this.itemField = item;
            this.isFoundField = isFound;
            this.baseRelativePathField = baseRelativePath;
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
