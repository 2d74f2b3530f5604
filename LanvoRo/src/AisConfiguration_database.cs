namespace LanvoRo {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://LanvoRo", TypeName="AisConfiguration_Commands")]
    [XmlRootAttribute(Namespace="http://LanvoRo", IsNullable=false, ElementName="AisConfiguration_Commands")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AisConfiguration_Commands : INotifyPropertyChanged {
        private System.Collections.Generic.List<ConfigCommand> configCommandsField;
        private bool allowallField;
        private bool allowallFieldSpecified;

        public AisConfiguration_Commands() {
        }

        public AisConfiguration_Commands(System.Collections.Generic.List<ConfigCommand> configCommands, bool allowall, bool allowallSpecified) {
            this.configCommandsField = configCommands;
            this.allowallField = allowall;
            this.allowallFieldSpecified = allowallSpecified;
        }

        /// <remarks/>
        [XmlArrayAttribute("ConfigCommands", Order=0)]
        [XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<ConfigCommand> ConfigCommands {
            get {
                return this.configCommandsField;
            }
            set {
                if ((object.ReferenceEquals(this.configCommandsField, value) != true)) {
                    this.configCommandsField = value;
                    this.RaisePropertyChanged("ConfigCommands");
                }
            }
        }
        /// <remarks/>
        [XmlAttributeAttribute(AttributeName="allowall")]
        public bool Allowall {
            get {
                return this.allowallField;
            }
            set {
                if ((this.allowallField.Equals(value) != true)) {
                    this.allowallField = value;
                    this.RaisePropertyChanged("Allowall");
                }
            }
        }
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AllowallSpecified {
            get {
                return this.allowallFieldSpecified;
            }
            set {
                if ((this.allowallFieldSpecified.Equals(value) != true)) {
                    this.allowallFieldSpecified = value;
                    this.RaisePropertyChanged("AllowallSpecified");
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
    [XmlTypeAttribute(Namespace="http://LanvoRo", TypeName="ConfigCommand")]
    [XmlRootAttribute(Namespace="http://LanvoRo", IsNullable=true, ElementName="ConfigCommand")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ConfigCommand : INotifyPropertyChanged {
        private string nameField;
        private AisConfigurationCommandTypesEnum typeField;
        private string descriptionField;

        public ConfigCommand() {
        }

        public ConfigCommand(string name, AisConfigurationCommandTypesEnum type, string description) {
            this.nameField = name;
            this.typeField = type;
            this.descriptionField = description;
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
        [XmlAttributeAttribute(AttributeName="type")]
        public AisConfigurationCommandTypesEnum Type {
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
