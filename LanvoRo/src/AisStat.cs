namespace LanvoRo {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AisStat", Namespace="http://tempuri.org/AisMenuItem.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/AisMenuItem.xsd", IsNullable=true)]
    public class AisStat {
        
        /// <remarks/>
        public int FileMajorVersion;
        
        /// <remarks/>
        public int FileMinorVersion;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable=false)]
        public PridalinStatParameter[] Parameters;
        
        /// <remarks/>
        public string SQL;
    }
}
