namespace TalmeRex {
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="FileSystemItemDataModel")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="FileSystemItemDataModel")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FileSystemItemDataModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.List<FileSystemItemDataModel> itemsField;
        
        private FileSystemItemType typeField;
        
        private string nameField;
        
        private long sizeField;
        
        private bool sizeFieldSpecified;
        
        private System.DateTime modifiedDateField;
        
        private bool modifiedDateFieldSpecified;
        
        private string relativePathField;
        
        private byte[] contentField;
        
        [System.Xml.Serialization.XmlElementAttribute("Items", Order=0)]
        public System.Collections.Generic.List<FileSystemItemDataModel> Items {
            get {
                return this.itemsField;
            }
            set {
                if ((object.ReferenceEquals(this.itemsField, value) != true)) {
                    this.itemsField = value;
                    this.RaisePropertyChanged("Items");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        public FileSystemItemType Type {
            get {
                return this.typeField;
            }
            set {
                if ((this.typeField.Equals(value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Size")]
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                if ((this.sizeField.Equals(value) != true)) {
                    this.sizeField = value;
                    this.RaisePropertyChanged("Size");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                if ((this.sizeFieldSpecified.Equals(value) != true)) {
                    this.sizeFieldSpecified = value;
                    this.RaisePropertyChanged("SizeSpecified");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ModifiedDate")]
        public System.DateTime ModifiedDate {
            get {
                return this.modifiedDateField;
            }
            set {
                if ((this.modifiedDateField.Equals(value) != true)) {
                    this.modifiedDateField = value;
                    this.RaisePropertyChanged("ModifiedDate");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedDateSpecified {
            get {
                return this.modifiedDateFieldSpecified;
            }
            set {
                if ((this.modifiedDateFieldSpecified.Equals(value) != true)) {
                    this.modifiedDateFieldSpecified = value;
                    this.RaisePropertyChanged("ModifiedDateSpecified");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public FileSystemItemDataModel() {
        }
        
        public FileSystemItemDataModel(System.Collections.Generic.List<FileSystemItemDataModel> items, FileSystemItemType type, string name, long size, bool sizeSpecified, System.DateTime modifiedDate, bool modifiedDateSpecified, string relativePath, byte[] content) {
            this.itemsField = items;
            this.typeField = type;
            this.nameField = name;
            this.sizeField = size;
            this.sizeFieldSpecified = sizeSpecified;
            this.modifiedDateField = modifiedDate;
            this.modifiedDateFieldSpecified = modifiedDateSpecified;
            this.relativePathField = relativePath;
            this.contentField = content;
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
