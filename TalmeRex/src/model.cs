#pragma warning disable 1591

namespace TalmeRex {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportParamNames", Namespace="http://TalmeRex")]
    public enum ReportParamNames : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserCode = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BranchId = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecutionUTCDateTime = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecutionClientDateTime = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecutionServerDateTime = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Id = 5,
    }
}

namespace TalmeRex {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reporting-vendor.example", TypeName="TTDataLanguageTypesEnum")]
    [System.Xml.Serialization.XmlRootAttribute("TTDataLanguageTypesEnum", Namespace="http://reporting-vendor.example", IsNullable=false)]
    [System.SerializableAttribute()]
    public enum TTDataLanguageTypesEnum {
        
        [System.Xml.Serialization.XmlEnumAttribute("l1")]
        l1,
        
        [System.Xml.Serialization.XmlEnumAttribute("l2")]
        l2,
        
        [System.Xml.Serialization.XmlEnumAttribute("l3")]
        l3,
        
        [System.Xml.Serialization.XmlEnumAttribute("NA")]
        NA,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reporting-vendor.example", TypeName="TTQueryParameterType")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryParameterType", Namespace="http://reporting-vendor.example", IsNullable=false)]
    [System.SerializableAttribute()]
    public enum TTQueryParameterType {
        
        [System.Xml.Serialization.XmlEnumAttribute("client_id")]
        client_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("clients_table")]
        clients_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("branch_id")]
        branch_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("branches_table")]
        branches_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("company_id")]
        company_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("companies_table")]
        companies_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("introducer_id")]
        introducer_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("introducers_table")]
        introducers_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("treaty_id")]
        treaty_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("treaties_table")]
        treaties_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("organisme_id")]
        organisme_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("organismes_table")]
        organismes_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("actor_id")]
        actor_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("actors_table")]
        actors_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("policy_id")]
        policy_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("policies_table")]
        policies_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("policy_situation_id")]
        policy_situation_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("policies_situations_table")]
        policies_situations_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("risk_id")]
        risk_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("risks_table")]
        risks_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("risk_situation_id")]
        risk_situation_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("risk_situations_table")]
        risk_situations_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("claim_id")]
        claim_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("claims_table")]
        claims_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("invoice_id")]
        invoice_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("invoices_table")]
        invoices_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("advance_id")]
        advance_id,
        
        [System.Xml.Serialization.XmlEnumAttribute("advances_table")]
        advances_table,
        
        [System.Xml.Serialization.XmlEnumAttribute("start_date")]
        start_date,
        
        [System.Xml.Serialization.XmlEnumAttribute("end_date")]
        end_date,
        
        [System.Xml.Serialization.XmlEnumAttribute("effect_date")]
        effect_date,
        
        [System.Xml.Serialization.XmlEnumAttribute("culture_code")]
        culture_code,
        
        [System.Xml.Serialization.XmlEnumAttribute("variable_code")]
        variable_code,
        
        [System.Xml.Serialization.XmlEnumAttribute("barcode")]
        barcode,
        
        [System.Xml.Serialization.XmlEnumAttribute("document_number")]
        document_number,
        
        [System.Xml.Serialization.XmlEnumAttribute("policy_number")]
        policy_number,
        
        [System.Xml.Serialization.XmlEnumAttribute("claim_internal_reference")]
        claim_internal_reference,
        
        [System.Xml.Serialization.XmlEnumAttribute("QueryWordZipNameFile")]
        QueryWordZipNameFile,
        
        [System.Xml.Serialization.XmlEnumAttribute("LinkObjectId")]
        LinkObjectId,
        
        [System.Xml.Serialization.XmlEnumAttribute("LinkObjectIdTable")]
        LinkObjectIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("UserId")]
        UserId,
        
        [System.Xml.Serialization.XmlEnumAttribute("UserIdTable")]
        UserIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("PersonId")]
        PersonId,
        
        [System.Xml.Serialization.XmlEnumAttribute("PersonIdTable")]
        PersonIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("OperationId")]
        OperationId,
        
        [System.Xml.Serialization.XmlEnumAttribute("OperationIdTable")]
        OperationIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProjectId")]
        ProjectId,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProjectIdTable")]
        ProjectIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("TaskId")]
        TaskId,
        
        [System.Xml.Serialization.XmlEnumAttribute("TaskIdTable")]
        TaskIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("IndividualDocumentId")]
        IndividualDocumentId,
        
        [System.Xml.Serialization.XmlEnumAttribute("IndividualDocumentIdTable")]
        IndividualDocumentIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("GlobalClaimRequestId")]
        GlobalClaimRequestId,
        
        [System.Xml.Serialization.XmlEnumAttribute("GlobalClaimRequestIdTable")]
        GlobalClaimRequestIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("CarOrCompanyId")]
        CarOrCompanyId,
        
        [System.Xml.Serialization.XmlEnumAttribute("CarOrCompanyIdTable")]
        CarOrCompanyIdTable,
        
        [System.Xml.Serialization.XmlEnumAttribute("IndividualDoucmentDetailId")]
        IndividualDoucmentDetailId,
        
        [System.Xml.Serialization.XmlEnumAttribute("IndividualDoucmentDetailIdTable")]
        IndividualDoucmentDetailIdTable,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reporting-vendor.example", TypeName="TTQuerySqlType")]
    [System.Xml.Serialization.XmlRootAttribute("TTQuerySqlType", Namespace="http://reporting-vendor.example", IsNullable=false)]
    [System.SerializableAttribute()]
    public enum TTQuerySqlType {
        
        [System.Xml.Serialization.XmlEnumAttribute("Text")]
        Text,
        
        [System.Xml.Serialization.XmlEnumAttribute("StoredProcedure")]
        StoredProcedure,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reporting-vendor.example", TypeName="TTQueryType")]
    [System.Xml.Serialization.XmlRootAttribute("TTQueryType", Namespace="http://reporting-vendor.example", IsNullable=false)]
    [System.SerializableAttribute()]
    public enum TTQueryType {
        
        [System.Xml.Serialization.XmlEnumAttribute("GENERIC")]
        GENERIC,
        
        [System.Xml.Serialization.XmlEnumAttribute("ASK")]
        ASK,
        
        [System.Xml.Serialization.XmlEnumAttribute("ANNEXE")]
        ANNEXE,
        
        [System.Xml.Serialization.XmlEnumAttribute("MANUAL")]
        MANUAL,
        
        [System.Xml.Serialization.XmlEnumAttribute("ONLY_PARENT")]
        ONLY_PARENT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reporting-vendor.example", TypeName="TTServerRequestType")]
    [System.Xml.Serialization.XmlRootAttribute("TTServerRequestType", Namespace="http://reporting-vendor.example", IsNullable=false)]
    [System.SerializableAttribute()]
    public enum TTServerRequestType {
        
        [System.Xml.Serialization.XmlEnumAttribute("GetQueries")]
        GetQueries,
        
        [System.Xml.Serialization.XmlEnumAttribute("UpdateFromDatabaseAndGetQueries")]
        UpdateFromDatabaseAndGetQueries,
        
        [System.Xml.Serialization.XmlEnumAttribute("FusionDocuments")]
        FusionDocuments,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reporting-vendor.example", TypeName="TTWordSaveFormat")]
    [System.Xml.Serialization.XmlRootAttribute("TTWordSaveFormat", Namespace="http://reporting-vendor.example", IsNullable=false)]
    [System.SerializableAttribute()]
    public enum TTWordSaveFormat {
        
        [System.Xml.Serialization.XmlEnumAttribute("WORD")]
        WORD,
        
        [System.Xml.Serialization.XmlEnumAttribute("PDF")]
        PDF,
    }
}
#pragma warning restore 1591
