namespace TalmeRex {
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="FileSystemRequestDataModel")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="FileSystemRequestDataModel")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FileSystemRequestDataModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FileSystemItemType itemsTypeField;
        
        private FileSystemOperationType operationTypeField;
        
        private FileSystemBasePathType basePathTypeField;
        
        private bool recursiveField;
        
        private string relativePathField;
        
        private string searchPatternField;
        
        private byte[] contentField;

        private bool overWriteField;

        public FileSystemRequestDataModel() {
            this.SearchPattern = "*";
            this.OverWrite = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ItemsType")]
        public FileSystemItemType ItemsType {
            get {
                return this.itemsTypeField;
            }
            set {
                if ((this.itemsTypeField.Equals(value) != true)) {
                    this.itemsTypeField = value;
                    this.RaisePropertyChanged("ItemsType");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OperationType")]
        public FileSystemOperationType OperationType {
            get {
                return this.operationTypeField;
            }
            set {
                if ((this.operationTypeField.Equals(value) != true)) {
                    this.operationTypeField = value;
                    this.RaisePropertyChanged("OperationType");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BasePathType")]
        public FileSystemBasePathType BasePathType {
            get {
                return this.basePathTypeField;
            }
            set {
                if ((this.basePathTypeField.Equals(value) != true)) {
                    this.basePathTypeField = value;
                    this.RaisePropertyChanged("BasePathType");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Recursive")]
        public bool Recursive {
            get {
                return this.recursiveField;
            }
            set {
                if ((this.recursiveField.Equals(value) != true)) {
                    this.recursiveField = value;
                    this.RaisePropertyChanged("Recursive");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RelativePath")]
        public string RelativePath {
            get {
                return this.relativePathField;
            }
            set {
                if ((this.relativePathField != value)) {
                    this.relativePathField = value;
                    this.RaisePropertyChanged("RelativePath");
                }
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("*")]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SearchPattern")]
        public string SearchPattern {
            get {
                return this.searchPatternField;
            }
            set {
                if ((this.searchPatternField != value)) {
                    this.searchPatternField = value;
                    this.RaisePropertyChanged("SearchPattern");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="base64Binary", AttributeName="Content")]
        public byte[] Content {
            get {
                return this.contentField;
            }
            set {
                if ((object.ReferenceEquals(this.contentField, value) != true)) {
                    this.contentField = value;
                    this.RaisePropertyChanged("Content");
                }
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OverWrite")]
        public bool OverWrite {
            get {
                return this.overWriteField;
            }
            set {
                if ((this.overWriteField.Equals(value) != true)) {
                    this.overWriteField = value;
                    this.RaisePropertyChanged("OverWrite");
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
}
