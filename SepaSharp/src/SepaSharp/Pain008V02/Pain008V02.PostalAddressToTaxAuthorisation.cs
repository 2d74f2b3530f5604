/*
 * XmlSerializer data classes for pain.008.001.02 that nest into one another.
 * RemittanceInformation5 leads to StructuredRemittanceInformation7, then to
 * ReferredDocumentInformation3, ReferredDocumentType2 and ReferredDocumentType1Choice.
 * RegulatoryReporting3 leads to RegulatoryAuthority2 and StructuredRegulatoryReporting3. Each
 * class exposes one plain property per element, and XmlElement Order fixes the child sequence. The
 * serializer requires every serialized member of a class to carry an Order once any member has
 * one. Null references are omitted, arrays become repeated elements, and optional value types rely
 * on a sibling Specified flag that the caller must set. Nothing here checks lengths, patterns or
 * counts.
 */
namespace SepaSharp.Pain008V02
{

    /// <summary>
    /// Postal address of a party. AdrTp needs AdrTpSpecified; AdrLine repeats as separate elements
    /// (up to 7).
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "PostalAddress6", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class PostalAddress6 {
        
        /// <summary>
        /// This starts as ADDR, the first enum member. That default stays out of the XML until
        /// AdrTpSpecified is set, which is how an unset type remains absent.
        /// </summary>
        private AddressType2Code adrTpField;

        /// <summary>
        /// This is false on a new instance. When an AdrTp element is read, the deserializer sets it
        /// to true, so after a round trip it shows whether the source contained the element.
        /// </summary>
        private bool adrTpFieldSpecified;

        /// <summary>
        /// A null string is left out, while an empty string is still written as an empty Dept
        /// element. The same rule holds for every string member in these classes.
        /// </summary>
        private string deptField;

        private string subDeptField;

        private string strtNmField;

        private string bldgNbField;

        private string pstCdField;

        private string twnNmField;

        private string ctrySubDvsnField;

        private string ctryField;

        /// <summary>
        /// A null or empty array produces no AdrLine elements at all. Otherwise each entry becomes
        /// one AdrLine element, in array order.
        /// </summary>
        private string[] adrLineField;

        /// <summary>
        /// Order 0 puts the address type ahead of every other address element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AdrTp", Order=0)]
        public AddressType2Code AdrTp {
            get {
                return this.adrTpField;
            }
            set {
                this.adrTpField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with AdrTp purely by the name "AdrTp" + "Specified". If
        /// either property is renamed, the pairing is lost and AdrTp would always be written,
        /// including the ADDR default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool AdrTpSpecified {
            get {
                return this.adrTpFieldSpecified;
            }
            set {
                this.adrTpFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Dept", Order=1)]
        public string Dept {
            get {
                return this.deptField;
            }
            set {
                this.deptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("SubDept", Order=2)]
        public string SubDept {
            get {
                return this.subDeptField;
            }
            set {
                this.subDeptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("StrtNm", Order=3)]
        public string StrtNm {
            get {
                return this.strtNmField;
            }
            set {
                this.strtNmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("BldgNb", Order=4)]
        public string BldgNb {
            get {
                return this.bldgNbField;
            }
            set {
                this.bldgNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PstCd", Order=5)]
        public string PstCd {
            get {
                return this.pstCdField;
            }
            set {
                this.pstCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("TwnNm", Order=6)]
        public string TwnNm {
            get {
                return this.twnNmField;
            }
            set {
                this.twnNmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CtrySubDvsn", Order=7)]
        public string CtrySubDvsn {
            get {
                return this.ctrySubDvsnField;
            }
            set {
                this.ctrySubDvsnField = value;
            }
        }
        
        /// <summary>
        /// The value is written as given, with no upper-casing or format check.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Ctry", Order=8)]
        public string Ctry {
            get {
                return this.ctryField;
            }
            set {
                this.ctryField = value;
            }
        }
        
        /// <summary>
        /// Order 9 makes all address lines come last, after Ctry.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AdrLine", Order=9)]
        public string[] AdrLine {
            get {
                return this.adrLineField;
            }
            set {
                this.adrLineField = value;
            }
        }
    }
    
    /// <summary>
    /// Underlying reason of the payment, as an external code (Cd) or free text (Prtry). The schema
    /// allows one of the two; both are written when both are set.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "Purpose2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class Purpose2Choice {
        
        /// <summary>
        /// Setting Cd does not clear Prtry, and setting Prtry does not clear Cd. A caller who wants
        /// a single choice must leave the other field null.
        /// </summary>
        private string cdField;

        private string prtryField;

        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Prtry", Order=1)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// Type, number and date of a document the remittance refers to. RltdDt needs RltdDtSpecified.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ReferredDocumentInformation3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class ReferredDocumentInformation3 {
        
        /// <summary>
        /// When this is null, Tp is omitted and the document number and date stand alone.
        /// </summary>
        private ReferredDocumentType2 tpField;

        private string nbField;

        /// <summary>
        /// This starts as DateTime.MinValue. That value is never written unless RltdDtSpecified is
        /// true.
        /// </summary>
        private System.DateTime rltdDtField;

        private bool rltdDtFieldSpecified;

        [System.Xml.Serialization.XmlElement("Tp", Order=0)]
        public ReferredDocumentType2 Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Nb", Order=1)]
        public string Nb {
            get {
                return this.nbField;
            }
            set {
                this.nbField = value;
            }
        }
        
        /// <summary>
        /// DataType "date" writes only the calendar date in yyyy-MM-dd form. Any time of day is
        /// dropped, and a value read back comes in at midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RltdDt", DataType="date", Order=2)]
        public System.DateTime RltdDt {
            get {
                return this.rltdDtField;
            }
            set {
                this.rltdDtField = value;
            }
        }
        
        /// <summary>
        /// Without this flag, a date assigned to RltdDt is silently left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool RltdDtSpecified {
            get {
                return this.rltdDtFieldSpecified;
            }
            set {
                this.rltdDtFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    /// Type of the referred document as a code (Cd, written only while CdSpecified is true) or free
    /// text.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ReferredDocumentType1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class ReferredDocumentType1Choice {
        
        /// <summary>
        /// This starts as MSIN, the first member of DocumentType5Code, and is written only while
        /// CdSpecified is true.
        /// </summary>
        private DocumentType5Code cdField;

        private bool cdFieldSpecified;

        private string prtryField;

        /// <summary>
        /// If CdSpecified is false and Prtry is null, the parent still writes an empty CdOrPrtry
        /// element, because the object itself is not null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public DocumentType5Code Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool CdSpecified {
            get {
                return this.cdFieldSpecified;
            }
            set {
                this.cdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Prtry", Order=1)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// Type of the referred document and the issuer of that type.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ReferredDocumentType2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class ReferredDocumentType2 {
        
        /// <summary>
        /// A null value omits CdOrPrtry, so Issr can appear without any type.
        /// </summary>
        private ReferredDocumentType1Choice cdOrPrtryField;

        private string issrField;

        [System.Xml.Serialization.XmlElement("CdOrPrtry", Order=0)]
        public ReferredDocumentType1Choice CdOrPrtry {
            get {
                return this.cdOrPrtryField;
            }
            set {
                this.cdOrPrtryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Issr", Order=1)]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }
    
    /// <summary>
    /// Name and country of the authority that receives the regulatory report.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "RegulatoryAuthority2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class RegulatoryAuthority2 {
        
        private string nmField;

        private string ctryField;

        [System.Xml.Serialization.XmlElement("Nm", Order=0)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Ctry", Order=1)]
        public string Ctry {
            get {
                return this.ctryField;
            }
            set {
                this.ctryField = value;
            }
        }
    }
    
    /// <summary>
    /// Regulatory reporting for the central bank or authority. DbtCdtRptgInd needs its Specified
    /// flag; each Dtls entry is its own element.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "RegulatoryReporting3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class RegulatoryReporting3 {
        
        /// <summary>
        /// This starts as CRED, the first member, and is written only when DbtCdtRptgIndSpecified
        /// is true.
        /// </summary>
        private RegulatoryReportingType1Code dbtCdtRptgIndField;

        private bool dbtCdtRptgIndFieldSpecified;

        private RegulatoryAuthority2 authrtyField;

        /// <summary>
        /// Each entry becomes its own Dtls element after Authrty. A null or empty array writes
        /// none.
        /// </summary>
        private StructuredRegulatoryReporting3[] dtlsField;

        [System.Xml.Serialization.XmlElement("DbtCdtRptgInd", Order=0)]
        public RegulatoryReportingType1Code DbtCdtRptgInd {
            get {
                return this.dbtCdtRptgIndField;
            }
            set {
                this.dbtCdtRptgIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool DbtCdtRptgIndSpecified {
            get {
                return this.dbtCdtRptgIndFieldSpecified;
            }
            set {
                this.dbtCdtRptgIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Authrty", Order=1)]
        public RegulatoryAuthority2 Authrty {
            get {
                return this.authrtyField;
            }
            set {
                this.authrtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Dtls", Order=2)]
        public StructuredRegulatoryReporting3[] Dtls {
            get {
                return this.dtlsField;
            }
            set {
                this.dtlsField = value;
            }
        }
    }
    
    /// <summary>
    /// Amounts of the referred document: due, discount, credit note, tax, adjustments and remitted.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "RemittanceAmount1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class RemittanceAmount1 {
        
        /// <summary>
        /// Each amount is an independent reference that is omitted when null. No total is computed
        /// or checked across DuePyblAmt, discounts, credit notes, tax and RmtdAmt.
        /// </summary>
        private ActiveOrHistoricCurrencyAndAmount duePyblAmtField;

        private ActiveOrHistoricCurrencyAndAmount dscntApldAmtField;

        private ActiveOrHistoricCurrencyAndAmount cdtNoteAmtField;

        private ActiveOrHistoricCurrencyAndAmount taxAmtField;

        /// <summary>
        /// Entries become repeated AdjstmntAmtAndRsn elements, placed between TaxAmt and RmtdAmt by
        /// Order 4.
        /// </summary>
        private DocumentAdjustment1[] adjstmntAmtAndRsnField;

        private ActiveOrHistoricCurrencyAndAmount rmtdAmtField;

        [System.Xml.Serialization.XmlElement("DuePyblAmt", Order=0)]
        public ActiveOrHistoricCurrencyAndAmount DuePyblAmt {
            get {
                return this.duePyblAmtField;
            }
            set {
                this.duePyblAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DscntApldAmt", Order=1)]
        public ActiveOrHistoricCurrencyAndAmount DscntApldAmt {
            get {
                return this.dscntApldAmtField;
            }
            set {
                this.dscntApldAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtNoteAmt", Order=2)]
        public ActiveOrHistoricCurrencyAndAmount CdtNoteAmt {
            get {
                return this.cdtNoteAmtField;
            }
            set {
                this.cdtNoteAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("TaxAmt", Order=3)]
        public ActiveOrHistoricCurrencyAndAmount TaxAmt {
            get {
                return this.taxAmtField;
            }
            set {
                this.taxAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("AdjstmntAmtAndRsn", Order=4)]
        public DocumentAdjustment1[] AdjstmntAmtAndRsn {
            get {
                return this.adjstmntAmtAndRsnField;
            }
            set {
                this.adjstmntAmtAndRsnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("RmtdAmt", Order=5)]
        public ActiveOrHistoricCurrencyAndAmount RmtdAmt {
            get {
                return this.rmtdAmtField;
            }
            set {
                this.rmtdAmtField = value;
            }
        }
    }
    
    /// <summary>
    /// Remittance text (Ustrd, repeated) and structured remittance (Strd, repeated). All Ustrd
    /// elements are written before all Strd elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "RemittanceInformation5", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class RemittanceInformation5 {
        
        /// <summary>
        /// Each string becomes one Ustrd element. A null array writes no Ustrd at all.
        /// </summary>
        private string[] ustrdField;

        /// <summary>
        /// Each entry is one Strd element with its own nested structure. A null entry array writes
        /// nothing.
        /// </summary>
        private StructuredRemittanceInformation7[] strdField;

        [System.Xml.Serialization.XmlElement("Ustrd", Order=0)]
        public string[] Ustrd {
            get {
                return this.ustrdField;
            }
            set {
                this.ustrdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Strd", Order=1)]
        public StructuredRemittanceInformation7[] Strd {
            get {
                return this.strdField;
            }
            set {
                this.strdField = value;
            }
        }
    }
    
    /// <summary>
    /// Where and how the remittance advice is sent. RmtLctnMtd needs RmtLctnMtdSpecified.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "RemittanceLocation2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class RemittanceLocation2 {
        
        private string rmtIdField;

        /// <summary>
        /// This starts as FAXI, the first member of RemittanceLocationMethod2Code, and stays out of
        /// the XML until RmtLctnMtdSpecified is set.
        /// </summary>
        private RemittanceLocationMethod2Code rmtLctnMtdField;

        private bool rmtLctnMtdFieldSpecified;

        private string rmtLctnElctrncAdrField;

        /// <summary>
        /// A null value omits RmtLctnPstlAdr, and the electronic address can then be the only
        /// location given.
        /// </summary>
        private NameAndAddress10 rmtLctnPstlAdrField;

        [System.Xml.Serialization.XmlElement("RmtId", Order=0)]
        public string RmtId {
            get {
                return this.rmtIdField;
            }
            set {
                this.rmtIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("RmtLctnMtd", Order=1)]
        public RemittanceLocationMethod2Code RmtLctnMtd {
            get {
                return this.rmtLctnMtdField;
            }
            set {
                this.rmtLctnMtdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool RmtLctnMtdSpecified {
            get {
                return this.rmtLctnMtdFieldSpecified;
            }
            set {
                this.rmtLctnMtdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("RmtLctnElctrncAdr", Order=2)]
        public string RmtLctnElctrncAdr {
            get {
                return this.rmtLctnElctrncAdrField;
            }
            set {
                this.rmtLctnElctrncAdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("RmtLctnPstlAdr", Order=3)]
        public NameAndAddress10 RmtLctnPstlAdr {
            get {
                return this.rmtLctnPstlAdrField;
            }
            set {
                this.rmtLctnPstlAdrField = value;
            }
        }
    }
    
    /// <summary>
    /// Service level under which the payment is processed, e.g. Cd "SEPA", or free text in Prtry.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ServiceLevel8Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class ServiceLevel8Choice {
        
        /// <summary>
        /// As in Purpose2Choice, the two fields are independent, so the caller must keep only one
        /// of them non-null.
        /// </summary>
        private string cdField;

        private string prtryField;

        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Prtry", Order=1)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// Details of one regulatory report: type, date, country, code, amount and text. Dt needs
    /// DtSpecified.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "StructuredRegulatoryReporting3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class StructuredRegulatoryReporting3 {
        
        private string tpField;

        /// <summary>
        /// This starts as DateTime.MinValue and is written only when DtSpecified is true.
        /// </summary>
        private System.DateTime dtField;

        private bool dtFieldSpecified;

        private string ctryField;

        private string cdField;

        private ActiveOrHistoricCurrencyAndAmount amtField;

        /// <summary>
        /// Each string becomes one Inf element at the end of the details. A null array writes none.
        /// </summary>
        private string[] infField;

        [System.Xml.Serialization.XmlElement("Tp", Order=0)]
        public string Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        /// <summary>
        /// Only the date part is written, in yyyy-MM-dd form, and time of day is lost on a round
        /// trip.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Dt", DataType="date", Order=1)]
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool DtSpecified {
            get {
                return this.dtFieldSpecified;
            }
            set {
                this.dtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Ctry", Order=2)]
        public string Ctry {
            get {
                return this.ctryField;
            }
            set {
                this.ctryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Cd", Order=3)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Amt", Order=4)]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Inf", Order=5)]
        public string[] Inf {
            get {
                return this.infField;
            }
            set {
                this.infField = value;
            }
        }
    }
    
    /// <summary>
    /// Structured remittance: referred documents, amounts, creditor reference, invoicer and
    /// invoicee.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "StructuredRemittanceInformation7", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class StructuredRemittanceInformation7 {
        
        /// <summary>
        /// Each referred document becomes its own RfrdDocInf element, in array order, ahead of the
        /// amounts.
        /// </summary>
        private ReferredDocumentInformation3[] rfrdDocInfField;

        private RemittanceAmount1 rfrdDocAmtField;

        private CreditorReferenceInformation2 cdtrRefInfField;

        /// <summary>
        /// The invoicer and invoicee share the PartyIdentification32 type, but they are written as
        /// separate Invcr and Invcee elements in that order.
        /// </summary>
        private PartyIdentification32 invcrField;

        private PartyIdentification32 invceeField;

        /// <summary>
        /// Each string becomes one AddtlRmtInf element, placed last by Order 5.
        /// </summary>
        private string[] addtlRmtInfField;

        [System.Xml.Serialization.XmlElement("RfrdDocInf", Order=0)]
        public ReferredDocumentInformation3[] RfrdDocInf {
            get {
                return this.rfrdDocInfField;
            }
            set {
                this.rfrdDocInfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("RfrdDocAmt", Order=1)]
        public RemittanceAmount1 RfrdDocAmt {
            get {
                return this.rfrdDocAmtField;
            }
            set {
                this.rfrdDocAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrRefInf", Order=2)]
        public CreditorReferenceInformation2 CdtrRefInf {
            get {
                return this.cdtrRefInfField;
            }
            set {
                this.cdtrRefInfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Invcr", Order=3)]
        public PartyIdentification32 Invcr {
            get {
                return this.invcrField;
            }
            set {
                this.invcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Invcee", Order=4)]
        public PartyIdentification32 Invcee {
            get {
                return this.invceeField;
            }
            set {
                this.invceeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("AddtlRmtInf", Order=5)]
        public string[] AddtlRmtInf {
            get {
                return this.addtlRmtInfField;
            }
            set {
                this.addtlRmtInfField = value;
            }
        }
    }
    
    /// <summary>
    /// Tax rate, taxable base, total amount and details. Rate needs RateSpecified.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "TaxAmount1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class TaxAmount1 {
        
        /// <summary>
        /// This starts at 0. For example, a Rate of 7.5 with RateSpecified true is written as 7.5,
        /// while a Rate of 7.5 with the flag false writes no Rate at all.
        /// </summary>
        private decimal rateField;

        private bool rateFieldSpecified;

        private ActiveOrHistoricCurrencyAndAmount taxblBaseAmtField;

        private ActiveOrHistoricCurrencyAndAmount ttlAmtField;

        /// <summary>
        /// Each entry becomes one Dtls element after TtlAmt. A null or empty array writes none.
        /// </summary>
        private TaxRecordDetails1[] dtlsField;

        [System.Xml.Serialization.XmlElement("Rate", Order=0)]
        public decimal Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        /// <summary>
        /// Setting this to true writes Rate even when it is 0, so the flag alone decides whether
        /// Rate is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool RateSpecified {
            get {
                return this.rateFieldSpecified;
            }
            set {
                this.rateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("TaxblBaseAmt", Order=1)]
        public ActiveOrHistoricCurrencyAndAmount TaxblBaseAmt {
            get {
                return this.taxblBaseAmtField;
            }
            set {
                this.taxblBaseAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("TtlAmt", Order=2)]
        public ActiveOrHistoricCurrencyAndAmount TtlAmt {
            get {
                return this.ttlAmtField;
            }
            set {
                this.ttlAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Dtls", Order=3)]
        public TaxRecordDetails1[] Dtls {
            get {
                return this.dtlsField;
            }
            set {
                this.dtlsField = value;
            }
        }
    }
    
    /// <summary>
    /// Title and name of the person who authorises the tax payment.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "TaxAuthorisation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class TaxAuthorisation1 {
        
        /// <summary>
        /// Null members are omitted, and Titl always comes before Nm because of Order.
        /// </summary>
        private string titlField;

        private string nmField;

        [System.Xml.Serialization.XmlElement("Titl", Order=0)]
        public string Titl {
            get {
                return this.titlField;
            }
            set {
                this.titlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Nm", Order=1)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
    }
}
