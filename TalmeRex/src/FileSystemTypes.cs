namespace TalmeRex {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="FileSystemItemType")]
    [System.Xml.Serialization.XmlRootAttribute("FileSystemItemType", Namespace="http://TalmeRex", IsNullable=false)]
    public enum FileSystemItemType {
        
        [System.Xml.Serialization.XmlEnumAttribute("File")]
        File,
        
        [System.Xml.Serialization.XmlEnumAttribute("Folder")]
        Folder,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="FileSystemOperationType")]
    [System.Xml.Serialization.XmlRootAttribute("FileSystemOperationType", Namespace="http://TalmeRex", IsNullable=false)]
    public enum FileSystemOperationType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Browse")]
        Browse,
        
        [System.Xml.Serialization.XmlEnumAttribute("Get")]
        Get,
        
        [System.Xml.Serialization.XmlEnumAttribute("Save")]
        Save,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="FileSystemBasePathType")]
    [System.Xml.Serialization.XmlRootAttribute("FileSystemBasePathType", Namespace="http://TalmeRex", IsNullable=false)]
    public enum FileSystemBasePathType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Documents")]
        Documents,
        
        [System.Xml.Serialization.XmlEnumAttribute("Temp")]
        Temp,
        
        [System.Xml.Serialization.XmlEnumAttribute("RootTemplatesFolderPath")]
        RootTemplatesFolderPath,
        
        [System.Xml.Serialization.XmlEnumAttribute("StaticContent_Root")]
        StaticContent_Root,
        
        [System.Xml.Serialization.XmlEnumAttribute("StaticContent_Html")]
        StaticContent_Html,
    }
}
