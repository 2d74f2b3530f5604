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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTQueryField")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryField", Namespace="http://vendor.example", IsNullable=true)]
    public class TTQueryField : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private string name;
        
        /// <remarks/>
        private string l1;
        
        /// <remarks/>
        private string l2;
        
        /// <remarks/>
        private string l3;
        
        public TTQueryField() {
        }
        
        public TTQueryField(string name, string l1, string l2, string l3) {
            this.name = name;
            this.l1 = l1;
            this.l2 = l2;
            this.l3 = l3;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="L1")]
        public string L1 {
            get {
                return this.l1;
            }
            set {
                if ((this.l1 != value)) {
                    this.l1 = value;
                    this.RaisePropertyChanged("L1");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="L2")]
        public string L2 {
            get {
                return this.l2;
            }
            set {
                if ((this.l2 != value)) {
                    this.l2 = value;
                    this.RaisePropertyChanged("L2");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="L3")]
        public string L3 {
            get {
                return this.l3;
            }
            set {
                if ((this.l3 != value)) {
                    this.l3 = value;
                    this.RaisePropertyChanged("L3");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTQueryCustomField")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryCustomField", Namespace="http://vendor.example", IsNullable=true)]
    public class TTQueryCustomField : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private TTQueryCustomFieldSql sql;
        
        private System.Collections.Generic.List<TTQueryRelation> dataRelations;
        
        /// <remarks/>
        private string wordName;
        
        /// <remarks/>
        private string dBName;
        
        /// <remarks/>
        private string l1;
        
        /// <remarks/>
        private string l2;
        
        /// <remarks/>
        private string l3;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Sql")]
        public TTQueryCustomFieldSql Sql {
            get {
                return this.sql;
            }
            set {
                if ((this.sql != value)) {
                    this.sql = value;
                    this.RaisePropertyChanged("Sql");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Relation", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=1, ElementName="DataRelations")]
        public System.Collections.Generic.List<TTQueryRelation> DataRelations {
            get {
                return this.dataRelations;
            }
            set {
                if ((this.dataRelations != value)) {
                    this.dataRelations = value;
                    this.RaisePropertyChanged("DataRelations");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WordName")]
        public string WordName {
            get {
                return this.wordName;
            }
            set {
                if ((this.wordName != value)) {
                    this.wordName = value;
                    this.RaisePropertyChanged("WordName");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DBName")]
        public string DBName {
            get {
                return this.dBName;
            }
            set {
                if ((this.dBName != value)) {
                    this.dBName = value;
                    this.RaisePropertyChanged("DBName");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="L1")]
        public string L1 {
            get {
                return this.l1;
            }
            set {
                if ((this.l1 != value)) {
                    this.l1 = value;
                    this.RaisePropertyChanged("L1");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="L2")]
        public string L2 {
            get {
                return this.l2;
            }
            set {
                if ((this.l2 != value)) {
                    this.l2 = value;
                    this.RaisePropertyChanged("L2");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="L3")]
        public string L3 {
            get {
                return this.l3;
            }
            set {
                if ((this.l3 != value)) {
                    this.l3 = value;
                    this.RaisePropertyChanged("L3");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTQueryParameterDefaultValue")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryParameterDefaultValue", Namespace="http://vendor.example", IsNullable=true)]
    public class TTQueryParameterDefaultValue : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private object item;
        
        /// <remarks/>
        private ItemChoiceType itemElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bool", typeof(bool), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("byte", typeof(byte), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("date", typeof(System.DateTime), DataType="date", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("dateTime", typeof(System.DateTime), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("decimal", typeof(decimal), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("int", typeof(int), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("long", typeof(long), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("short", typeof(short), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("string", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.item;
            }
            set {
                if ((this.item != value)) {
                    this.item = value;
                    this.RaisePropertyChanged("Item");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementName;
            }
            set {
                if ((this.itemElementName != value)) {
                    this.itemElementName = value;
                    this.RaisePropertyChanged("ItemElementName");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        @bool,
        
        /// <remarks/>
        @byte,
        
        /// <remarks/>
        date,
        
        /// <remarks/>
        dateTime,
        
        /// <remarks/>
        @decimal,
        
        /// <remarks/>
        @int,
        
        /// <remarks/>
        @long,
        
        /// <remarks/>
        @short,
        
        /// <remarks/>
        @string,
    }
}
