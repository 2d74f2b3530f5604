using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TalmeRex {   
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTQueryParameter")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryParameter", Namespace="http://vendor.example", IsNullable=true)]
    public class TTQueryParameter : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private TTQueryParameterDefaultValue defaultValue;
        
        /// <remarks/>
        private TTQueryParameterType type;
        
        /// <remarks/>
        private string dBParamName;
        
        public TTQueryParameter() {
        }
        
        public TTQueryParameter(TTQueryParameterDefaultValue defaultValue, TTQueryParameterType type, string dBParamName) {
            this.defaultValue = defaultValue;
            this.type = type;
            this.dBParamName = dBParamName;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="DefaultValue")]
        public TTQueryParameterDefaultValue DefaultValue {
            get {
                return this.defaultValue;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DefaultValue");
                }
                if ((this.defaultValue != value)) {
                    this.defaultValue = value;
                    this.RaisePropertyChanged("DefaultValue");
                }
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
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DBParamName")]
        public string DBParamName {
            get {
                return this.dBParamName;
            }
            set {
                if ((this.dBParamName != value)) {
                    this.dBParamName = value;
                    this.RaisePropertyChanged("DBParamName");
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
