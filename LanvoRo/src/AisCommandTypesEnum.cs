namespace LanvoRo
{
    using System.Runtime.Serialization;

#pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AisCommandTypesEnum", Namespace="http://LanvoRo")]
    public enum AisCommandTypesEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MENU = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOGIN = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TABLE_SELECT = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TABLE_UPDATE = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CPL_MD_UPDATE = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SP_EXECUTE = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GRID = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTORS = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        POLICIES = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CLAIMS = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RISKS = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BATCH = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVOICES = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BORDEREAUX = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FILE_SYSTEM = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OFFICE_WORD = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ADVANCES = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CTS = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TABLE_UPDATE_IDENTITY = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DYN = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EXPORT_IMPORT_PARAMETERS = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SYSTEM = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BORDEREAUX_TRN = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STAT = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TRANSACTIONS = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INPUT_DATA_DUMP = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOC_COLLECTIONS = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        REPORTS = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MAIL = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BORDEREAUX_CL = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BORDEREAUX_MPAY = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AFFECTATIONS = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ADD_INTRODUCER = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataFusion = 34,
    }

#pragma warning restore 1591

}
