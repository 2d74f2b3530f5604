namespace LanvoRo {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://LanvoRo", TypeName="AisConfiguration_Paths")]
    [XmlRootAttribute(Namespace="http://LanvoRo", IsNullable=false, ElementName="AisConfiguration_Paths")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AisConfiguration_Paths : INotifyPropertyChanged {
        private System.Collections.Generic.List<ConfigPath> configPathsField;

        public AisConfiguration_Paths() {
        }

        public AisConfiguration_Paths(System.Collections.Generic.List<ConfigPath> configPaths) {
            this.configPathsField = configPaths;
        }

        /// <remarks/>
        [XmlArrayAttribute("ConfigPaths", Order=0)]
        [XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<ConfigPath> ConfigPaths {
            get {
                return this.configPathsField;
            }
            set {
                if ((object.ReferenceEquals(this.configPathsField, value) != true)) {
                    this.configPathsField = value;
                    this.RaisePropertyChanged("ConfigPaths");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://LanvoRo", TypeName="ConfigPath")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRootAttribute(Namespace="http://LanvoRo", IsNullable=true, ElementName="ConfigPath")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ConfigPath : INotifyPropertyChanged {
        private string nameField;
        private string urlField;
        private PathAccessRightsEnum accessrightsField;
        private string descriptionField;
        private PathEncodingsEnum encodingField;
        private bool encodingFieldSpecified;

        public ConfigPath() {
        }

        public ConfigPath(string name, string url, PathAccessRightsEnum accessrights, string description, PathEncodingsEnum encoding, bool encodingSpecified) {
            this.nameField = name;
            this.urlField = url;
            this.accessrightsField = accessrights;
            this.descriptionField = description;
            this.encodingField = encoding;
            this.encodingFieldSpecified = encodingSpecified;
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="name")]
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
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="url")]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                if ((this.urlField != value)) {
                    this.urlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="accessrights")]
        public PathAccessRightsEnum Accessrights {
            get {
                return this.accessrightsField;
            }
            set {
                if ((this.accessrightsField.Equals(value) != true)) {
                    this.accessrightsField = value;
                    this.RaisePropertyChanged("Accessrights");
                }
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="description")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((this.descriptionField != value)) {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="encoding")]
        public PathEncodingsEnum Encoding {
            get {
                return this.encodingField;
            }
            set {
                if ((this.encodingField.Equals(value) != true)) {
                    this.encodingField = value;
                    this.RaisePropertyChanged("Encoding");
                }
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool EncodingSpecified {
            get {
                return this.encodingFieldSpecified;
            }
            set {
                if ((this.encodingFieldSpecified.Equals(value) != true)) {
                    this.encodingFieldSpecified = value;
                    this.RaisePropertyChanged("EncodingSpecified");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
