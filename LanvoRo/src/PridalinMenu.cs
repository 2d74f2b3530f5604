namespace LanvoRo {
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    /// <summary>
    /// PridalinMenu Item
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/PridalinMenuItem.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/PridalinMenuItem.xsd", IsNullable=true)]
    public class PridalinMenuItem {
        
        public string Action;

        public string SecondAction;
        
        public string Ico;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ShowOnlyInDebug;

        public PridalinMultilanguageString Label;
        
        public PridalinMultilanguageString Description;
        
        public AisStat Stat;
        
        public string GetKeyFromFileName(string fileName)
        {
             return ("xml_" + fileName.ToLower()).Replace(".", "_").Replace(" ", "_").Replace("-", "_").Replace("'", "").Replace("#", "");
        }

        public string Lx { get; set; }
        public string Tt { get; set; }

        
        public PridalinMenuItem() {
            this.ShowOnlyInDebug = false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/PridalinMenuItem.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/PridalinMenuItem.xsd", IsNullable=true)]
    public class PridalinMultilanguageString {
        
        public string L1;
        
        public string L2;
        
        public string L3;

        public string GetStringByLanguage(LanvoRoLanguageTypesEnum currentLanguage) {
            switch (currentLanguage) {
                case LanvoRoLanguageTypesEnum.l2:
                    return string.IsNullOrEmpty(L2) ? L1 : L2;
                case LanvoRoLanguageTypesEnum.l3:
                    return string.IsNullOrEmpty(L3) ? L1 : L3;
                default:
                    return L1;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/PridalinMenuItem.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/PridalinMenuItem.xsd", IsNullable=true)]
    public class PridalinStatParameter {
        
        public string Name;
        
        public LanvoRo.PridalinStatParameterType Type;

        public PridalinMultilanguageString Label;

        public string DefaultValue;

        public string NullValue;

        public string Combo;

        public int LabelWidth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LabelWidthSpecified;
        
        public int TotalWidth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalWidthSpecified;

        public object GetDefaultValue() {
            object r;
            if (string.IsNullOrEmpty(this.DefaultValue)) {
                r = null;
            }
            else {
                switch (this.Type) {
                    case PridalinStatParameterType.@bool:
                        r = this.DefaultValue.EqualsICIC("true") || this.DefaultValue.EqualsICIC("1");
                        break;
                    case PridalinStatParameterType.date:
                        if (this.DefaultValue.EqualsICIC("TODAY")) {
                            r = DateTime.Today;
                        }
                        else {
                            try { r = this.DefaultValue.ToDateTime(); }
                            catch { r = null; }
                        }
                        break;
                    case PridalinStatParameterType.decimal2:
                    case PridalinStatParameterType.decimal4:
                    case PridalinStatParameterType.currency:
                        try { r = this.DefaultValue.ToDecimal(); }
                        catch { r = 0; }
                        break;
                    case PridalinStatParameterType.@int:
                        if (this.DefaultValue.EqualsICIC("DAY")) r = DateTime.Today.Day;
                        else if (this.DefaultValue.EqualsICIC("MONTH")) r = DateTime.Today.Month;
                        else if (this.DefaultValue.EqualsICIC("YEAR")) r = DateTime.Today.Year;
                        else {
                            try { r = this.DefaultValue.ToInteger(); }
                            catch { r = 0; }
                        }
                        break;
                    case PridalinStatParameterType.@string:
                        r = this.DefaultValue;
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
            return r;
        }
    }

    [XmlSchemaProvider(nameof(GenerateSchema))]
    public sealed class CDataWrapper : IXmlSerializable
    {
        public static implicit operator string(CDataWrapper value)
        {
            return value == null ? null : value.Value;
        }

        public static implicit operator CDataWrapper(string value)
        {
            return value == null ? null : new CDataWrapper { Value = value };
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public static XmlQualifiedName GenerateSchema(XmlSchemaSet xs)
        {
            return XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).QualifiedName;
        }

        public void WriteXml(XmlWriter writer)
        {
            if (!String.IsNullOrEmpty(Value))
            {
                writer.WriteCData(Value);
            }
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                Value = "";
                reader.Read();
            }
            else
            {
                reader.Read();
                switch(reader.NodeType)
                {
                    case XmlNodeType.EndElement:
                        Value = "";
                        break;
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                        Value = reader.ReadContentAsString();
                        break;
                    default:
                        throw new InvalidOperationException("Expected text/cdata");
                }
                reader.ReadEndElement();
            }
        }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
