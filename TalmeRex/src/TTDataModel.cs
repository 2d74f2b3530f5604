using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

/// TTServerDataModel
namespace TalmeRex {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTServerDataModel")]
    [System.Xml.Serialization.XmlRootAttribute("TTServerDataModel", Namespace="http://vendor.example", IsNullable=true)]
    public partial class TTServerDataModel : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.List<TTQuery> queries;
        
        /// <remarks/>
        private string queryTypes;
        
        /// <remarks/>
        private string sqlTypes;
        
        /// <remarks/>
        private string queryParameterTypes;
        
        public TTServerDataModel() {
        }
        
        public TTServerDataModel(System.Collections.Generic.List<TTQuery> queries, string queryTypes, string sqlTypes, string queryParameterTypes) {
            this.queries = queries;
            this.queryTypes = queryTypes;
            this.sqlTypes = sqlTypes;
            this.queryParameterTypes = queryParameterTypes;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Query", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0, ElementName="Queries")]
        public System.Collections.Generic.List<TTQuery> Queries {
            get {
                return this.queries;
            }
            set {
                if ((this.queries != value)) {
                    this.queries = value;
                    this.RaisePropertyChanged("Queries");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QueryTypes")]
        public string QueryTypes {
            get {
                return this.queryTypes;
            }
            set {
                if ((this.queryTypes != value)) {
                    this.queryTypes = value;
                    this.RaisePropertyChanged("QueryTypes");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SqlTypes")]
        public string SqlTypes {
            get {
                return this.sqlTypes;
            }
            set {
                if ((this.sqlTypes != value)) {
                    this.sqlTypes = value;
                    this.RaisePropertyChanged("SqlTypes");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QueryParameterTypes")]
        public string QueryParameterTypes {
            get {
                return this.queryParameterTypes;
            }
            set {
                if ((this.queryParameterTypes != value)) {
                    this.queryParameterTypes = value;
                    this.RaisePropertyChanged("QueryParameterTypes");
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

namespace TalmeRex {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTQuery")]
    [System.Xml.Serialization.XmlRootAttribute("TTQuery", Namespace="http://vendor.example", IsNullable=true)]
    public class TTQuery : System.ComponentModel.INotifyPropertyChanged {
        private System.Collections.Generic.List<TTQueryRelation> dataRelations;
        
        private System.Collections.Generic.List<TTQueryParameter> parameters;
        
        private System.Collections.Generic.List<TTQueryField> fields;
        
        private System.Collections.Generic.List<TTQueryCustomField> customFields;
        
        private System.Collections.Generic.List<TTQuery> queries;
        
        /// <remarks/>
        private string key;
        
        /// <remarks/>
        private string l1;
        
        /// <remarks/>
        private string l2;
        
        /// <remarks/>
        private string l3;
        
        /// <remarks/>
        private string sql;
        
        /// <remarks/>
        private TTQuerySqlType sqlType;
        
        /// <remarks/>
        private bool sqlTypeSpecified;
        
        /// <remarks/>
        private TTQueryType queryType;

        /// <summary>
        /// Used to detect double custom fields. 
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HashSet<string> CustomFieldsNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
        
        public TTQuery() {
        }
        
        public TTQuery(System.Collections.Generic.List<TTQueryRelation> dataRelations, System.Collections.Generic.List<TTQueryParameter> parameters, System.Collections.Generic.List<TTQueryField> fields, System.Collections.Generic.List<TTQueryCustomField> customFields, System.Collections.Generic.List<TTQuery> queries, string key, string l1, string l2, string l3, string sql, TTQuerySqlType sqlType, bool sqlTypeSpecified, TTQueryType queryType) {
            this.dataRelations = dataRelations;
            this.parameters = parameters;
            this.fields = fields;
            this.customFields = customFields;
            this.queries = queries;
            this.key = key;
            this.l1 = l1;
            this.l2 = l2;
            this.l3 = l3;
            this.sql = sql;
            this.sqlType = sqlType;
            this.sqlTypeSpecified = sqlTypeSpecified;
            this.queryType = queryType;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Relation", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0, ElementName="DataRelations")]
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=2, ElementName="Fields")]
        public System.Collections.Generic.List<TTQueryField> Fields {
            get {
                return this.fields;
            }
            set {
                if ((this.fields != value)) {
                    this.fields = value;
                    this.RaisePropertyChanged("Fields");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=3, ElementName="CustomFields")]
        public System.Collections.Generic.List<TTQueryCustomField> CustomFields {
            get {
                return this.customFields;
            }
            set {
                if ((this.customFields != value)) {
                    this.customFields = value;
                    this.RaisePropertyChanged("CustomFields");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Query", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=4, ElementName="Queries")]
        public System.Collections.Generic.List<TTQuery> Queries {
            get {
                return this.queries;
            }
            set {
                if ((this.queries != value)) {
                    this.queries = value;
                    this.RaisePropertyChanged("Queries");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Key")]
        public string Key {
            get {
                return this.key;
            }
            set {
                if ((this.key != value)) {
                    this.key = value;
                    this.RaisePropertyChanged("Key");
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Sql")]
        public string Sql {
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
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SqlType")]
        public TTQuerySqlType SqlType {
            get {
                return this.sqlType;
            }
            set {
                if ((this.sqlType != value)) {
                    this.sqlType = value;
                    this.RaisePropertyChanged("SqlType");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SqlTypeSpecified {
            get {
                return this.sqlTypeSpecified;
            }
            set {
                if ((this.sqlTypeSpecified != value)) {
                    this.sqlTypeSpecified = value;
                    this.RaisePropertyChanged("SqlTypeSpecified");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QueryType")]
        public TTQueryType QueryType {
            get {
                return this.queryType;
            }
            set {
                if ((this.queryType != value)) {
                    this.queryType = value;
                    this.RaisePropertyChanged("QueryType");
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

    /// Creates a clone/copy of TTQuery
        public TTQuery(TTQuery source) {
            if (source.DataRelations != null) {
                DataRelations = new List<TTQueryRelation>();
                foreach (TTQueryRelation relation in source.DataRelations) {
                    DataRelations.Add(new TTQueryRelation(relation.ParentFieldName, relation.ChildFieldName));
                }
            }

            if (source.Fields != null)
            {
                Fields = new List<TTQueryField>();
                foreach (TTQueryField field in source.Fields) {
                    Fields.Add(new TTQueryField(field.Name, field.L1, field.L2, field.L3));
                }
            }

            Key = source.key;
            L1 = source.L1;
            L2 = source.L2;
            L3 = source.L3;

            if (source.Parameters != null) 
              {
                Parameters = new List<TTQueryParameter>();
                foreach (TTQueryParameter param in source.Parameters)
                {
                  TTQueryParameter newParam = new TTQueryParameter { DBParamName = param.DBParamName, Type = param.Type };
                  if (param.DefaultValue != null)
                  {
                    newParam.DefaultValue = new TTQueryParameterDefaultValue
                    {
                      Item = param.DefaultValue.Item,
                      ItemElementName = param.DefaultValue.ItemElementName
                    };
                  }
                  Parameters.Add(newParam);
                }
              }

            if (source.Queries != null)  {
                Queries = new List<TTQuery>();
                foreach (TTQuery query in source.Queries) {
                    Queries.Add(new TTQuery(query));
                }
            }

            QueryType = source.QueryType;
            Sql = source.Sql;
            SqlType = source.SqlType;
            SqlTypeSpecified = source.SqlTypeSpecified;
            CustomFieldsNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            if (source.CustomFields != null) {
                CustomFields = new List<TTQueryCustomField>();
                foreach (TTQueryCustomField customField in source.CustomFields) {
                    TTQueryCustomField newCustomField = new 
                        TTQueryCustomField {
                            WordName = customField.WordName,
                            DBName = customField.DBName,
                            L1 = string.IsNullOrEmpty(customField.L1) ? customField.WordName : customField.L1,
                            L2 = customField.L2,
                            L3 = customField.L3
                        };
                    if (customField.Sql != null) {
                        newCustomField.Sql = new TTQueryCustomFieldSql {
                            Text = customField.Sql.Text,
                            Type = customField.Sql.Type
                        };
                        if (customField.Sql.Parameters != null) {
                            newCustomField.Sql.Parameters = new List<TTQueryParameter>();
                            foreach (TTQueryParameter param in customField.Sql.Parameters)  {
                                TTQueryParameter newParam = new TTQueryParameter { DBParamName = param.DBParamName, Type = param.Type };
                                if (param.DefaultValue != null)
                                {
                                    newParam.DefaultValue = new TTQueryParameterDefaultValue
                                    {
                                        Item = param.DefaultValue.Item,
                                        ItemElementName = param.DefaultValue.ItemElementName
                                    };   
                                }
                                newCustomField.Sql.Parameters.Add(newParam);
                            }
                        }
                    }
                    if (customField.DataRelations != null) {
                      newCustomField.DataRelations = new List<TTQueryRelation>();
                      foreach (TTQueryRelation rel in customField.DataRelations)
                      {
                        TTQueryRelation newRel = new TTQueryRelation(rel.ParentFieldName, rel.ChildFieldName);
                        newCustomField.DataRelations.Add(newRel);
                      }
                    }
                    CustomFields.Add(newCustomField);
                    if (!CustomFieldsNames.Contains(newCustomField.WordName)) CustomFieldsNames.Add(newCustomField.WordName);
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTQueryRelation")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryRelation", Namespace="http://vendor.example", IsNullable=true)]
    public class TTQueryRelation : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private string parentFieldName;
        
        /// <remarks/>
        private string childFieldName;
        
        public TTQueryRelation() {
        }
        
        public TTQueryRelation(string parentFieldName, string childFieldName) {
            this.parentFieldName = parentFieldName;
            this.childFieldName = childFieldName;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ParentFieldName")]
        public string ParentFieldName {
            get {
                return this.parentFieldName;
            }
            set {
                if ((this.parentFieldName != value)) {
                    this.parentFieldName = value;
                    this.RaisePropertyChanged("ParentFieldName");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ChildFieldName")]
        public string ChildFieldName {
            get {
                return this.childFieldName;
            }
            set {
                if ((this.childFieldName != value)) {
                    this.childFieldName = value;
                    this.RaisePropertyChanged("ChildFieldName");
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
