/*
 * Declares the enumerations the program shares and one interface. The interface, IRowForDict,
 * pairs a DataRow with a string key. The DataContract enums give every number explicitly and mark
 * each member with EnumMember. DataContractSerializer writes such a member by its name, and it
 * can't write an integer that matches no marked member. The XmlSerializer enums are written as
 * their XmlEnum names or, without that attribute, as their identifiers. The plain enums carry no
 * serialization attributes and number their members from 0 in declared order. No type holds state
 * or logic, so a value's meaning depends only on its name and number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.Serialization;

namespace LanvoRo
{
    using System.Runtime.Serialization;




    /// <summary>
    /// The Name in DataContract fixes the contract name apart from the C# type name. Because
    /// members travel by name, renaming a member such as Zip breaks any stored or sent data that
    /// uses the old name.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRo_CallTraceFileFormat", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRo_CallTraceFileFormat : int
    {

        /// <summary>
        /// None is 0, so an unset trace format reads as None.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        /// <summary>
        /// Zip and Text are separate values, 1 and 2, not bits to combine. A cast of 3 has no
        /// member, and data-contract serialization of it fails.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Zip = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 2,
    }

    /// <summary>
    /// An integer outside 0 to 3 cast to this type has no marked member, so DataContractSerializer
    /// can't write it.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRo_CallTraceOutputLocation", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRo_CallTraceOutputLocation : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Client = 2,

        /// <summary>
        /// ServerAndClient is 3, the same number as Server | Client (1 | 2), but the type carries
        /// no [Flags]. A bitwise test for Server or for Client also matches 3.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ServerAndClient = 3,
    }

    /// <summary>
    /// UNKNOWN is the only member. Any value other than 0 has no marked member and can't be written
    /// in data-contract form.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRo_Dummy_Enum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRo_Dummy_Enum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,
    }

    /// <summary>
    /// Numbers are explicit, so a new operation needs a new number after 20. Reusing or reordering
    /// a number changes the meaning of any integer already stored or cast.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRoCmdOperationTypesEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRoCmdOperationTypesEnum : int
    {

        /// <summary>
        /// UNKNOWN is 0, so it is the value of an unset field, which keeps a missing operation
        /// apart from a chosen one.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        /// <summary>
        /// S and E travel as the strings "S" and "E". Renaming them changes the wire form even
        /// though the numbers 1 and 2 stay.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        S = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        E = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SEARCH = 3,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        INSERT = 4,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UPDATE = 5,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DELETE = 6,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CRUD_ROW = 7,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CRUD_TABLE = 8,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        NEW_NUMBER = 9,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CALCUL = 10,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        GET_PARAMS = 11,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SAVE = 12,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        VALIDATE = 13,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RENEW = 14,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CRUD_TABLES = 15,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DUPLICATE = 16,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        MERGE = 17,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        MAIL = 18,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SEND = 19,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PATCH_INVOICE_MISSING_INTRODUCER = 20,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PolLoadInputDataDump = 21,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SpPolTrans_BeforeCommit = 22,

        /// <summary>
        /// INSERT_NEW_RETURN_ID is 23, not next to INSERT at 4. Numbers follow the order of
        /// addition, not any grouping, so code can't treat the range 4 to 6 as all insert-like
        /// operations.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        INSERT_NEW_RETURN_ID = 23,

        /// <summary>
        /// Post, Action and Generate mix case with the upper-case members. The exact name is what
        /// gets written, so its casing is part of the contract.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Post = 24,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Action = 25,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Generate = 26,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PolicyDeleteLastSituation = 27,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PolicyTransferWithStatus = 28,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PolicyExtObjectGet = 29,
    }

    /// <summary>
    /// UNKNOWN at 0 means an environment never set reads as UNKNOWN, not as DEV.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRoEnvironmentTypesEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRoEnvironmentTypesEnum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DEV = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TEST = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PROD = 3,
    }

    /// <summary>
    /// Numbers run without gaps from 0 to 18, so a new error type takes 19. Upper-case and
    /// mixed-case names sit side by side, and each name is written exactly as declared.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRoErrorTypesEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRoErrorTypesEnum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTION = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CONFIGURATION = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        BUSINESS = 3,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SECURITY = 4,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        BAD_COMMAND = 5,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TECHNICAL = 6,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        NOT_IMPLEMENTED = 7,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        INTERNAL_ERROR = 8,

        /// <summary>
        /// BadInput, InvalidInputParameters and Input are three distinct values, 9, 10 and 11. A
        /// check for one doesn't match the others.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        BadInput = 9,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidInputParameters = 10,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Input = 11,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        WrongCode = 12,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = 13,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DataModification = 14,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Execution = 15,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToCompleteOperation = 16,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PRIDALIN_XML_DOCUMENT_FIELDS_ERROR = 17,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PRIDALIN_XML_DOCUMENT_DATA_RELATION_ERROR = 18,
    }

    /// <summary>
    /// The zero value is UNKNOWN, so an unset exchange format is none of the three real formats.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRoExchangeFormatTypesEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRoExchangeFormatTypesEnum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DATASETBINARY = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DATASETXML = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        XML = 3,
    }

    /// <summary>
    /// FIELDS_IN (2) and FIELDS_NOTIN (3) are separate values, not one value with a negation flag.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRoItemOperationTypesEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRoItemOperationTypesEnum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        S = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FIELDS_IN = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FIELDS_NOTIN = 3,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FILTERS = 4,
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRoLanguageTypesEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRoLanguageTypesEnum : int
    {

        /// <summary>
        /// This enum has no UNKNOWN. l1 is 0, so an unset language field cannot be told apart from
        /// an explicit l1.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        l1 = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        l2 = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        l3 = 2,

        /// <summary>
        /// The language of the data, not a fixed one (columns *_lx).
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        lx = 3,
    }

    /// <summary>
    /// A sort direction never set is UNKNOWN, which is neither ASC nor DESC.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "LanvoRoOrderByDirectionEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LanvoRoOrderByDirectionEnum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ASC = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DESC = 2,
    }

    /// <summary>
    /// Values 1 to 9 each name one operation. UNKNOWN at 0 is what an unset operation field holds.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "PridalinFieldOperationEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PridalinFieldOperationEnum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EQ = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DIF = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LT = 3,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        GT = 4,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LTE = 5,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        GTE = 6,

        /// <summary>
        /// IN (7) and NOTIN (8) are separate members, so NOTIN isn't derived from IN by any bit.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        IN = 7,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        NOTIN = 8,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LIKE = 9,
    }

    /// <summary>
    /// XmlSerializer writes the XmlEnum names, so the C# member can be renamed as long as Name
    /// stays. Numbers are implicit (UNKNOWN 0, SqlServer 1), so inserting a member before SqlServer
    /// renumbers it.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://LanvoRo", TypeName = "LanvoRobaseTypesEnum")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace = "http://LanvoRo", ElementName = "LanvoRobaseTypesEnum", IsNullable = false)]
    public enum LanvoRobaseTypesEnum : int
    {

        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "UNKNOWN")]
        UNKNOWN,

        /// <summary>
        /// XmlSerializer reads only the strings "UNKNOWN" and "SqlServer" for this type. Any other
        /// text in the XML makes deserialization fail.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "SqlServer")]
        SqlServer,
    }

    /// <summary>
    /// Numbers are explicit from 0 to 7, so a new field type takes 8. UNKNOWN is the value of an
    /// unset field.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "PridalinFieldTypeEnum", Namespace = "http://LanvoRo")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PridalinFieldTypeEnum : int
    {

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        BOOL = 1,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        STR = 2,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DATE = 3,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        INT = 4,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SHORT = 5,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DEC = 6,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DATATABLE = 7,
    }

    /// <summary>
    /// No member has an XmlEnum attribute, so XmlSerializer writes each identifier as its text.
    /// Numbers are implicit from 0 to 6 in declared order, with string at 0, so an unset parameter
    /// type reads as string.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/PridalinMenuItem.xsd")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/PridalinMenuItem.xsd", IsNullable = false)]
    public enum PridalinStatParameterType : int
    {

        /// <summary>
        /// The @ only lets a C# keyword serve as a name. The member's name is "string", so ToString
        /// and the XML text give "string", with no @.
        /// </summary>
        @string,

        @int,

        decimal2,

        decimal4,

        currency,

        date,

        @bool,
    }

    /// <summary>
    /// This enum and the plain ones after it take implicit values from 0 in declared order (DONE 0,
    /// ERROR 1, EXECUTING 2, STOPPED 3). Inserting or reordering a member shifts every integer
    /// after it.
    /// </summary>
    public enum BatchStatus
    {
        DONE,
        ERROR,
        EXECUTING,
        STOPPED
    }

    /// <summary>
    /// C is 0, P is 1 and PC is 2. PC is its own value, not P combined with C, since 0 | 1 is 1.
    /// </summary>
    public enum BdrCieTypes
    {
        C,
        P,
        PC
    }

    /// <summary>
    /// ACT is 0, so a default ClaimsMvtsTypes reads as ACT, not ALL.
    /// </summary>
    public enum ClaimsMvtsTypes
    {
        ACT,
        ALL,
        CL
    }

    /// <summary>
    /// Seven members take 0 to 6 in declared order. FN (3) and FNR (4) are unrelated numbers that
    /// happen to be adjacent.
    /// </summary>
    public enum CtsTypes
    {
        PN,
        PR,
        UR,
        FN,
        FNR,
        CS,
        CT
    }

    /// <summary>
    /// CTS is the single member, at 0. Any other integer cast to this type has no name, and
    /// ToString gives its digits.
    /// </summary>
    public enum DocCollectionTypes
    {
        CTS,
    }

    /// <summary>
    /// L is 0, so an unset status reads as L. ME and SE follow M and S, numbered 2 and 4.
    /// </summary>
    public enum DocCollectionsStatuses
    {
        L,
        M,
        ME,
        S,
        SE
    }

    /// <summary>
    /// PDF is 0, so an output type left unset reads as PDF.
    /// </summary>
    public enum DocumentsOutputTypes
    {
        PDF,
        WORD,
    }

    /// <summary>
    /// A is 0. S (3) and SA (4) are separate values, and the upper-case names after SA continue
    /// from 5 to 9.
    /// </summary>
    public enum DynTypes
    {
        A,
        P,
        R,
        S,
        SA,
        POLICY,
        RISK,
        CLAIM,
        WIDGET,
        TASK
    }

    /// <summary>
    /// NONE comes last (3), so default(FormatTransformationType) is CUR, not NONE.
    /// </summary>
    public enum FormatTransformationType
    {
        CUR,
        NUMOTS,
        NUMWTS,
        NONE
    }

    /// <summary>
    /// Members are in alphabetical order, so NONE sits at 6 and the zero value is AVG. An unset
    /// field reads as AVG, not NONE.
    /// </summary>
    public enum GridSummaryFunctions
    {
        AVG,
        COUNT,
        FIRST,
        LAST,
        MAX,
        MIN,
        NONE,
        STDEV,
        SUM,
        VAR,
    }

    /// <summary>
    /// Members are in alphabetical order, so BTM is 0 and an unset position reads as BTM.
    /// </summary>
    public enum GridSummaryPositions
    {
        BTM,
        HEAD,
        TOP
    }

    /// <summary>
    /// Row can be replaced, but Key has no setter, so each implementer decides how Key is produced.
    /// A key used in a dictionary must not change while its entry is stored.
    /// </summary>
    public interface IRowForDict
    {
        System.Data.DataRow Row { get; set; }
        string Key { get; }
    }

    /// <summary>
    /// POLICY is the only member, at 0, so every unset value of this type reads as POLICY.
    /// </summary>
    public enum InputDataDumpTypes
    {
        POLICY
    }

    /// <summary>
    /// CONFIRM is 0. S and M are appended after TRANS, at 5 and 6.
    /// </summary>
    public enum InvoiceMonthlyPaymentsStatuses
    {
        CONFIRM,
        REJECT,
        REPROG,
        TOCOLL,
        TRANS,
        S,
        M,
    }

    /// <summary>
    /// Thirteen members run from 0 to 12. C (11) and NC (12) come after T, so the order isn't
    /// alphabetical, and only declared position sets each number.
    /// </summary>
    public enum InvoicesOperations
    {
        AN,
        AWR,
        CR,
        DB,
        EC,
        INF,
        RF,
        RMB,
        S,
        SF,
        T,
        C,
        NC
    }

    /// <summary>
    /// en is 0, fr 1 and th 2, and ToString gives these lower-case names.
    /// </summary>
    public enum LanguagesConst
    {
        en,
        fr,
        th,
    }

    /// <summary>
    /// A is 0 and AN 1. P comes after S, so P is 5 and not 4.
    /// </summary>
    public enum MPayBordereauxStatuses
    {
        A,
        AN,
        C,
        CR,
        S,
        P,
    }

    /// <summary>
    /// C is 0, so an unset page break type reads as C.
    /// </summary>
    public enum PageBreakTypes
    {
        C,
        I,
        P,
    }

    /// <summary>
    /// readwrite is its own value (2), not read | write: 0 | 1 gives 1, which is write. Test for it
    /// by equality. read is 0, so an unset field reads as read.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://LanvoRo", TypeName = "PathAccessRightsEnum")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace = "http://LanvoRo", ElementName = "PathAccessRightsEnum", IsNullable = false)]
    public enum PathAccessRightsEnum : int
    {

        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "read")]
        read,

        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "write")]
        write,

        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "readwrite")]
        readwrite,
    }

    /// <summary>
    /// Text encoding of the files of a configured path (ConfigPath encoding attribute).
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://LanvoRo", TypeName = "PathEncodingsEnum")]
    [global::System.SerializableAttribute()]
    public enum PathEncodingsEnum : int
    {
        /// <summary>
        /// utf8 is 0, so an encoding never set reads as utf8. The XML text is the lower-case
        /// XmlEnum name.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "utf8")]
        utf8,

        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "ascii")]
        ascii,

        [global::System.Xml.Serialization.XmlEnumAttribute(Name = "unicode")]
        unicode,
    }

    /// <summary>
    /// Acts of the policy life (nm_pol_operations.nmpop_act_code).
    /// </summary>
    public enum PolicyAct
    {
        /// <summary>
        /// PolicyAct and PolicyOperation list the same names in the same order. Each name has the
        /// same number in both, from AMADM 0 to SUSP 8, so casting one to the other keeps the name.
        /// </summary>
        AMADM,
        AMEND,
        POL,
        QUOT,
        REGUL,
        REINST,
        RENEW,
        RESIL,
        SUSP
    }

    /// <summary>
    /// Policy operations (nm_pol_operations.nmpop_operation_code); DBC.PolicyOperationsDict gives
    /// the act of each.
    /// </summary>
    public enum PolicyOperation
    {
        /// <summary>
        /// A new member added here but not in PolicyAct, or at another position, ends the match of
        /// numbers between the two enums.
        /// </summary>
        AMADM,
        AMEND,
        POL,
        QUOT,
        REGUL,
        REINST,
        RENEW,
        RESIL,
        SUSP
    }

    /// <summary>
    /// Renew type and split of a policy, named "renew type code_renew split code"
    /// (nm_pol_renew_types_split).
    /// </summary>
    public enum PolicyRenewTypeSplit
    {
    }

    /// <summary>
    /// BC is 0, BI 1 and BTX 2, in declared order.
    /// </summary>
    public enum SequenceTypes
    {
        BC,
        BI,
        BTX
    }

    /// <summary>
    /// SQL Server table types; the member name is the type name given to DBC.GetTableTypeInstance.
    /// </summary>
    public enum UserDefinedTableTypes
    {
        /// <summary>
        /// Each member's name is the table type name handed over. Renaming a member changes that
        /// string, while its number is only its position.
        /// </summary>
        AisInt32Array,
        AisStringNvarcharArray,
        IntTable,
        type_table_id_txt
    }
}
