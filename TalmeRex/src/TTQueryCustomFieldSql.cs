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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTQueryCustomFieldSql")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryCustomFieldSql", Namespace="http://vendor.example", IsNullable=true)]
    public class TTQueryCustomFieldSql : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.List<TTQueryParameter> parameters;
        
        /// <remarks/>
        private string text;
        
        /// <remarks/>
        private TTQuerySqlType type;
        
        public TTQueryCustomFieldSql() {
        }
        
        public TTQueryCustomFieldSql(string text, System.Collections.Generic.List<TTQueryParameter> parameters, TTQuerySqlType type) {
            this.text = text;
            this.parameters = parameters;
            this.type = type;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Text")]
        public string Text {
            get {
                return this.text;
            }
            set {
                if ((this.text != value)) {
                    this.text = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=1, ElementName="Parameters")]
        public System.Collections.Generic.List<TTQueryParameter> Parameters {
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
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        public TTQuerySqlType Type {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = PropertyChanged;
            if ((changed != null)) {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
