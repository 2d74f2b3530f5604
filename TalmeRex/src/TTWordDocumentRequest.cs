using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace TalmeRex {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTWordDocumentRequest")]
    [System.Xml.Serialization.XmlRootAttribute("TTWordDocumentRequest", Namespace="http://vendor.example", IsNullable=true)]
    public class TTWordDocumentRequest : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.List<TTWordParameter> parameters;
        
        /// <remarks/>
        private TTCultureSettings cultureSettings;
        
        /// <remarks/>
        private TTUserSettings userSettings;
        
        /// <remarks/>
        private string relativePath;
        
        /// <remarks/>
        private TTWordSaveFormat saveFormat;
        
        /// <remarks/>
        private bool returnContent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0, ElementName="Parameters")]
        public System.Collections.Generic.List<TTWordParameter> Parameters {
            get {
                return this.parameters;
            }
            set {
                if ((this.parameters != value)) {
                    this.parameters = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="CultureSettings")]
        public TTCultureSettings CultureSettings {
            get {
                return this.cultureSettings;
            }
            set {
                if ((this.cultureSettings != value)) {
                    this.cultureSettings = value;
                    this.RaisePropertyChanged("CultureSettings");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="UserSettings")]
        public TTUserSettings UserSettings {
            get {
                return this.userSettings;
            }
            set {
                if ((this.userSettings != value)) {
                    this.userSettings = value;
                    this.RaisePropertyChanged("UserSettings");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RelativePath")]
        public string RelativePath {
            get {
                return this.relativePath;
            }
            set {
                if ((this.relativePath != value)) {
                    this.relativePath = value;
                    this.RaisePropertyChanged("RelativePath");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SaveFormat")]
        public TTWordSaveFormat SaveFormat {
            get {
                return this.saveFormat;
            }
            set {
                if ((this.saveFormat != value)) {
                    this.saveFormat = value;
                    this.RaisePropertyChanged("SaveFormat");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ReturnContent")]
        public bool ReturnContent {
            get {
                return this.returnContent;
            }
            set {
                if ((this.returnContent != value)) {
                    this.returnContent = value;
                    this.RaisePropertyChanged("ReturnContent");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = PropertyChanged;
            if ((changed != null)) {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTWordParameter")]
    [System.Xml.Serialization.XmlRootAttribute("TTWordParameter", Namespace="http://vendor.example", IsNullable=true)]
    public class TTWordParameter : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private string tableValue;
        
        /// <remarks/>
        private TTQueryParameterType type;
        
        /// <remarks/>
        private int intValue;
        
        /// <remarks/>
        private bool intValueSpecified;
        
        /// <remarks/>
        private System.DateTime dateTimeValue;
        
        /// <remarks/>
        private bool dateTimeValueSpecified;
        
        /// <remarks/>
        private string stringValue;
        
        public TTWordParameter() {
        }
        
        public TTWordParameter(TTQueryParameterType type, int intValue) {
            this.type = type;
            this.intValue = intValue;
            this.intValueSpecified = true;
        }
        
        public TTWordParameter(TTQueryParameterType type, string stringValue) {
            this.type = type;
            this.stringValue = stringValue;
        }
        
        public TTWordParameter(TTQueryParameterType type, System.Data.DataTable dataTableValue) {
            this.type = type;
            this.DataTableValue = dataTableValue;
        }
        
        /// <summary>
        /// The table of a table parameter, as the XML of the DataTable with its schema.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="TableValue")]
        public string TableValue {
            get {
                return this.tableValue;
            }
            set {
                if ((this.tableValue != value)) {
                    this.tableValue = value;
                    this.RaisePropertyChanged("TableValue");
                }
            }
        }
        
        /// <summary>
        /// TableValue read into (or written from) a DataTable; null when there is no table.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Data.DataTable DataTableValue {
            get {
                if (this.tableValue == null) return null;
                System.Data.DataTable table = new System.Data.DataTable();
                table.ReadXml(new System.IO.StringReader(this.tableValue));
                return table;
            }
            set {
                if (value == null) {
                    this.TableValue = null;
                    return;
                }
                System.IO.StringWriter writer = new System.IO.StringWriter();
                value.WriteXml(writer, System.Data.XmlWriteMode.WriteSchema);
                this.TableValue = writer.ToString();
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        public TTQueryParameterType Type {
            get {
                return this.type;
            }
            set {
                if ((this.type != value)) {
                    this.type = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IntValue")]
        public int IntValue {
            get {
                return this.intValue;
            }
            set {
                if ((this.intValue != value)) {
                    this.intValue = value;
                    this.RaisePropertyChanged("IntValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntValueSpecified {
            get {
                return this.intValueSpecified;
            }
            set {
                if ((this.intValueSpecified != value)) {
                    this.intValueSpecified = value;
                    this.RaisePropertyChanged("IntValueSpecified");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DateTimeValue")]
        public System.DateTime DateTimeValue {
            get {
                return this.dateTimeValue;
            }
            set {
                if ((this.dateTimeValue != value)) {
                    this.dateTimeValue = value;
                    this.RaisePropertyChanged("DateTimeValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeValueSpecified {
            get {
                return this.dateTimeValueSpecified;
            }
            set {
                if ((this.dateTimeValueSpecified != value)) {
                    this.dateTimeValueSpecified = value;
                    this.RaisePropertyChanged("DateTimeValueSpecified");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StringValue")]
        public string StringValue {
            get {
                return this.stringValue;
            }
            set {
                if ((this.stringValue != value)) {
                    this.stringValue = value;
                    this.RaisePropertyChanged("StringValue");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = PropertyChanged;
            if ((changed != null)) {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTCultureSettings")]
    [System.Xml.Serialization.XmlRootAttribute("TTCultureSettings", Namespace="http://vendor.example", IsNullable=true)]
    public class TTCultureSettings : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private string cultureCode;
        
        /// <remarks/>
        private TTDataLanguageTypesEnum dataLanguageType;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CultureCode")]
        public string CultureCode {
            get {
                return this.cultureCode;
            }
            set {
                if ((this.cultureCode != value)) {
                    this.cultureCode = value;
                    this.RaisePropertyChanged("CultureCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DataLanguageType")]
        public TTDataLanguageTypesEnum DataLanguageType {
            get {
                return this.dataLanguageType;
            }
            set {
                if ((this.dataLanguageType != value)) {
                    this.dataLanguageType = value;
                    this.RaisePropertyChanged("DataLanguageType");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = PropertyChanged;
            if ((changed != null)) {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTUserSettings")]
    [System.Xml.Serialization.XmlRootAttribute("TTUserSettings", Namespace="http://vendor.example", IsNullable=true)]
    public class TTUserSettings : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private string code;
        
        /// <remarks/>
        private string name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Code")]
        public string Code {
            get {
                return this.code;
            }
            set {
                if ((this.code != value)) {
                    this.code = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name")]
        public string Name {
            get {
                return this.name;
            }
            set {
                if ((this.name != value)) {
                    this.name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = PropertyChanged;
            if ((changed != null)) {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
