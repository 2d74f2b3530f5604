namespace LanvoRo {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://LanvoRo", TypeName="AisConfiguration_Databases")]
    [XmlRootAttribute(Namespace="http://LanvoRo", IsNullable=false, ElementName="AisConfiguration_Databases")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AisConfiguration_Databases : INotifyPropertyChanged {
        private System.Collections.Generic.List<ConfigDatabase> configDatabasesField;

        public AisConfiguration_Databases() {
        }

        public AisConfiguration_Databases(System.Collections.Generic.List<ConfigDatabase> configDatabases) {
            this.configDatabasesField = configDatabases;
        }

        /// <remarks/>
        [XmlArrayAttribute("ConfigDatabases", Order=0)]
        [XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<ConfigDatabase> ConfigDatabases {
            get {
                return this.configDatabasesField;
            }
            set {
                if ((object.ReferenceEquals(this.configDatabasesField, value) != true)) {
                    this.configDatabasesField = value;
                    this.RaisePropertyChanged("ConfigDatabases");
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
    [XmlTypeAttribute(Namespace="http://LanvoRo", TypeName="ConfigDatabase")]
    [XmlRootAttribute(Namespace="http://LanvoRo", IsNullable=true, ElementName="ConfigDatabase")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ConfigDatabase : INotifyPropertyChanged {
        private string nameField;
        private string descriptionField;
        private string connectionstringField;
        private int connection_timeoutField;
        private bool connection_timeoutFieldSpecified;
        private int query_timeoutField;
        private bool query_timeoutFieldSpecified;
        private LanvoRobaseTypesEnum typeField;
        private bool typeFieldSpecified;
        private string is_defaultField;

        public ConfigDatabase() {
        }

        public ConfigDatabase(string name, string description, string connectionstring, int connection_timeout, bool connection_timeoutSpecified, int query_timeout, bool query_timeoutSpecified, LanvoRobaseTypesEnum type, bool typeSpecified, string is_default) {
            this.nameField = name;
            this.descriptionField = description;
            this.connectionstringField = connectionstring;
            this.connection_timeoutField = connection_timeout;
            this.connection_timeoutFieldSpecified = connection_timeoutSpecified;
            this.query_timeoutField = query_timeout;
            this.query_timeoutFieldSpecified = query_timeoutSpecified;
            this.typeField = type;
            this.typeFieldSpecified = typeSpecified;
            this.is_defaultField = is_default;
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
        [XmlAttributeAttribute(AttributeName="connectionstring")]
        public string Connectionstring {
            get {
                return this.connectionstringField;
            }
            set {
                if ((this.connectionstringField != value)) {
                    this.connectionstringField = value;
                    this.RaisePropertyChanged("Connectionstring");
                }
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="connection_timeout")]
        public int Connection_timeout {
            get {
                return this.connection_timeoutField;
            }
            set {
                if ((this.connection_timeoutField.Equals(value) != true)) {
                    this.connection_timeoutField = value;
                    this.RaisePropertyChanged("Connection_timeout");
                }
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool Connection_timeoutSpecified {
            get {
                return this.connection_timeoutFieldSpecified;
            }
            set {
                if ((this.connection_timeoutFieldSpecified.Equals(value) != true)) {
                    this.connection_timeoutFieldSpecified = value;
                    this.RaisePropertyChanged("Connection_timeoutSpecified");
                }
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="query_timeout")]
        public int Query_timeout {
            get {
                return this.query_timeoutField;
            }
            set {
                if ((this.query_timeoutField.Equals(value) != true)) {
                    this.query_timeoutField = value;
                    this.RaisePropertyChanged("Query_timeout");
                }
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool Query_timeoutSpecified {
            get {
                return this.query_timeoutFieldSpecified;
            }
            set {
                if ((this.query_timeoutFieldSpecified.Equals(value) != true)) {
                    this.query_timeoutFieldSpecified = value;
                    this.RaisePropertyChanged("Query_timeoutSpecified");
                }
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="type")]
        public LanvoRobaseTypesEnum Type {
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
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                if ((this.typeFieldSpecified.Equals(value) != true)) {
                    this.typeFieldSpecified = value;
                    this.RaisePropertyChanged("TypeSpecified");
                }
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="is_default")]
        public string Is_default {
            get {
                return this.is_defaultField;
            }
            set {
                if ((this.is_defaultField != value)) {
                    this.is_defaultField = value;
                    this.RaisePropertyChanged("Is_default");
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
