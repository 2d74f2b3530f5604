namespace LanvoRo
{
    using System.Xml.Serialization;

#pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://LanvoRo")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://LanvoRo", IsNullable=false)]
    public enum AisConfigurationCommandTypesEnum
    {
        [System.Xml.Serialization.XmlEnumAttribute("UNKNOWN")]
        UNKNOWN,

        [System.Xml.Serialization.XmlEnumAttribute("MENU")]
        MENU,

        [System.Xml.Serialization.XmlEnumAttribute("LOGIN")]
        LOGIN,

        [System.Xml.Serialization.XmlEnumAttribute("GENERIC")]
        GENERIC,
    }

#pragma warning restore 1591




}
