/*
 * Maps part of an ISO 20022 pain.008.001.02 customer direct debit initiation message onto plain
 * classes for System.Xml.Serialization.XmlSerializer, one class per schema type named in its
 * XmlType attribute. Document is the only class marked as an XML root. It holds a
 * CustomerDirectDebitInitiationV02 with a group header and an array of payment instructions, and
 * the transaction, party, reference and institution types nest beneath it through property
 * references. Each property only reads or writes its backing field, so no content checks happen
 * here. The Order values fix element sequence, and the bool ...Specified properties decide whether
 * their paired optional elements are written.
 */
namespace SepaSharp.Pain008V02
{

    #pragma warning disable 1591

    /// <summary>
    /// Holds a schema choice between a code and a proprietary string, but the class keeps both as
    /// independent strings, and nothing here stops both or neither from being set. XmlSerializer
    /// writes each non-null one as its own element, Cd before Prtry. A null string produces no
    /// element at all.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ClearingSystemIdentification2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class ClearingSystemIdentification2Choice {
        
        private string cdField;

        private string prtryField;

        /// <summary>
        /// Once any serialized member of a type carries an Order, XmlSerializer requires every
        /// serialized member of that type to carry one, or it throws when building the mapping.
        /// Keep new elements numbered in schema sequence.
        /// </summary>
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
    /// Pairs an optional clearing system id with a member id string. A null ClrSysId omits the
    /// whole ClrSysId element, so MmbId can appear on its own.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ClearingSystemMemberIdentification2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class ClearingSystemMemberIdentification2 {
        
        private ClearingSystemIdentification2Choice clrSysIdField;

        private string mmbIdField;

        [System.Xml.Serialization.XmlElement("ClrSysId", Order=0)]
        public ClearingSystemIdentification2Choice ClrSysId {
            get {
                return this.clrSysIdField;
            }
            set {
                this.clrSysIdField = value;
            }
        }
        
        /// <summary>
        /// MmbId is written after ClrSysId because of the Order values, whatever order the
        /// properties are assigned in.
        /// </summary>
        [System.Xml.Serialization.XmlElement("MmbId", Order=1)]
        public string MmbId {
            get {
                return this.mmbIdField;
            }
            set {
                this.mmbIdField = value;
            }
        }
    }
    
    /// <summary>
    /// Contact data of seven optional elements. NmPrfx is the only one gated by a Specified flag;
    /// the six strings are left out simply by being null.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ContactDetails2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class ContactDetails2 {
        
        private NamePrefix1Code nmPrfxField;

        /// <summary>
        /// Backing flag for NmPrfxSpecified. It starts false, so a new instance writes no NmPrfx
        /// element until the flag is set.
        /// </summary>
        private bool nmPrfxFieldSpecified;

        private string nmField;

        private string phneNbField;

        private string mobNbField;

        private string faxNbField;

        private string emailAdrField;

        private string othrField;

        [System.Xml.Serialization.XmlElement("NmPrfx", Order=0)]
        public NamePrefix1Code NmPrfx {
            get {
                return this.nmPrfxField;
            }
            set {
                this.nmPrfxField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with NmPrfx through the Specified suffix. While it is
        /// false, NmPrfx is skipped on write even if a value was assigned, and on read the
        /// serializer sets it true when NmPrfx is present. XmlIgnore keeps the flag itself out of
        /// the XML. Assigning NmPrfx does not change this flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool NmPrfxSpecified {
            get {
                return this.nmPrfxFieldSpecified;
            }
            set {
                this.nmPrfxFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Each string element from here on is written only when non-null. An empty string still
        /// produces an empty element, for example an empty PhneNb.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Nm", Order=1)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PhneNb", Order=2)]
        public string PhneNb {
            get {
                return this.phneNbField;
            }
            set {
                this.phneNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("MobNb", Order=3)]
        public string MobNb {
            get {
                return this.mobNbField;
            }
            set {
                this.mobNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("FaxNb", Order=4)]
        public string FaxNb {
            get {
                return this.faxNbField;
            }
            set {
                this.faxNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("EmailAdr", Order=5)]
        public string EmailAdr {
            get {
                return this.emailAdrField;
            }
            set {
                this.emailAdrField = value;
            }
        }
        
        /// <summary>
        /// Othr is a plain string here, unlike the Othr element of
        /// FinancialInstitutionIdentification7, which is a nested type.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Othr", Order=6)]
        public string Othr {
            get {
                return this.othrField;
            }
            set {
                this.othrField = value;
            }
        }
    }
    
    /// <summary>
    /// Tp nests CreditorReferenceType2, which nests CreditorReferenceType1Choice, so a reference
    /// type code sits three levels down at Tp/CdOrPrtry/Cd. Each level is omitted when its
    /// reference is null.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CreditorReferenceInformation2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class CreditorReferenceInformation2 {
        
        private CreditorReferenceType2 tpField;

        private string refField;

        [System.Xml.Serialization.XmlElement("Tp", Order=0)]
        public CreditorReferenceType2 Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Ref", Order=1)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
    }
    
    /// <summary>
    /// Here Cd is controlled by CdSpecified rather than by being null, while Prtry is still
    /// controlled by null. Setting Cd without setting CdSpecified to true leaves only Prtry, if
    /// any, in the output.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CreditorReferenceType1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class CreditorReferenceType1Choice {
        
        private DocumentType3Code cdField;

        private bool cdFieldSpecified;

        private string prtryField;

        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public DocumentType3Code Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        /// <summary>
        /// False by default. Set it to true together with Cd, or Cd will be left out on write. On
        /// read it becomes true when a Cd element is present.
        /// </summary>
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
    /// Wraps the code-or-proprietary choice together with an optional issuer string, in that
    /// element order.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CreditorReferenceType2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class CreditorReferenceType2 {
        
        private CreditorReferenceType1Choice cdOrPrtryField;

        private string issrField;

        [System.Xml.Serialization.XmlElement("CdOrPrtry", Order=0)]
        public CreditorReferenceType1Choice CdOrPrtry {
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
    /// Message body: one group header followed by the payment instructions.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CustomerDirectDebitInitiationV02", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class CustomerDirectDebitInitiationV02 {
        
        private GroupHeader39 grpHdrField;

        private PaymentInstructionInformation4[] pmtInfField;

        [System.Xml.Serialization.XmlElement("GrpHdr", Order=0)]
        public GroupHeader39 GrpHdr {
            get {
                return this.grpHdrField;
            }
            set {
                this.grpHdrField = value;
            }
        }
        
        /// <summary>
        /// Because XmlElement is applied to an array, each item is written as a sibling PmtInf
        /// element with no wrapper element, in array order. A null array writes no PmtInf at all.
        /// On read, the repeated elements are gathered into this array.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PmtInf", Order=1)]
        public PaymentInstructionInformation4[] PmtInf {
            get {
                return this.pmtInfField;
            }
            set {
                this.pmtInfField = value;
            }
        }
    }
    
    /// <summary>
    /// Only BirthDt lacks a Specified flag and is a non-nullable DateTime, so it is always written.
    /// The three location strings are omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "DateAndPlaceOfBirth", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class DateAndPlaceOfBirth {
        
        private System.DateTime birthDtField;

        private string prvcOfBirthField;

        private string cityOfBirthField;

        private string ctryOfBirthField;

        /// <summary>
        /// DataType date writes only the calendar date part, as yyyy-MM-dd, and drops any time of
        /// day. A value that was never assigned is still written, as 0001-01-01.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BirthDt", DataType="date", Order=0)]
        public System.DateTime BirthDt {
            get {
                return this.birthDtField;
            }
            set {
                this.birthDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PrvcOfBirth", Order=1)]
        public string PrvcOfBirth {
            get {
                return this.prvcOfBirthField;
            }
            set {
                this.prvcOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CityOfBirth", Order=2)]
        public string CityOfBirth {
            get {
                return this.cityOfBirthField;
            }
            set {
                this.cityOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CtryOfBirth", Order=3)]
        public string CtryOfBirth {
            get {
                return this.ctryOfBirthField;
            }
            set {
                this.ctryOfBirthField = value;
            }
        }
    }
    
    /// <summary>
    /// Both dates are always written, FrDt then ToDt, using the same date-only format as BirthDt.
    /// This class does not enforce any ordering between them.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "DatePeriodDetails", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class DatePeriodDetails {
        
        private System.DateTime frDtField;

        private System.DateTime toDtField;

        [System.Xml.Serialization.XmlElement("FrDt", DataType="date", Order=0)]
        public System.DateTime FrDt {
            get {
                return this.frDtField;
            }
            set {
                this.frDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ToDt", DataType="date", Order=1)]
        public System.DateTime ToDt {
            get {
                return this.toDtField;
            }
            set {
                this.toDtField = value;
            }
        }
    }
    
    /// <summary>
    /// Direct-debit details of a single transaction. PreNtfctnDt is the only date in this class
    /// with a Specified flag, so, unlike BirthDt or FrDt, it is left out unless
    /// PreNtfctnDtSpecified is true. For example, assigning a date while the flag stays false
    /// writes only MndtRltdInf, CdtrSchmeId and PreNtfctnId, each of which is written only if
    /// non-null.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "DirectDebitTransaction6", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class DirectDebitTransaction6 {
        
        private MandateRelatedInformation6 mndtRltdInfField;

        /// <summary>
        /// The creditor scheme id is carried in PartyIdentification32, the same type used for
        /// debtor and creditor parties in DirectDebitTransactionInformation9.
        /// </summary>
        private PartyIdentification32 cdtrSchmeIdField;

        private string preNtfctnIdField;

        private System.DateTime preNtfctnDtField;

        private bool preNtfctnDtFieldSpecified;

        [System.Xml.Serialization.XmlElement("MndtRltdInf", Order=0)]
        public MandateRelatedInformation6 MndtRltdInf {
            get {
                return this.mndtRltdInfField;
            }
            set {
                this.mndtRltdInfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrSchmeId", Order=1)]
        public PartyIdentification32 CdtrSchmeId {
            get {
                return this.cdtrSchmeIdField;
            }
            set {
                this.cdtrSchmeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PreNtfctnId", Order=2)]
        public string PreNtfctnId {
            get {
                return this.preNtfctnIdField;
            }
            set {
                this.preNtfctnIdField = value;
            }
        }
        
        /// <summary>
        /// Written in date-only form, and only when PreNtfctnDtSpecified is true. On read, that
        /// flag is set when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PreNtfctnDt", DataType="date", Order=3)]
        public System.DateTime PreNtfctnDt {
            get {
                return this.preNtfctnDtField;
            }
            set {
                this.preNtfctnDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PreNtfctnDtSpecified {
            get {
                return this.preNtfctnDtFieldSpecified;
            }
            set {
                this.preNtfctnDtFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    /// One debit within a payment instruction, made of seventeen elements numbered Order 0 to 16
    /// and written in that sequence. Every reference or string part is omitted when null, and
    /// ChrgBr is the only element gated by a Specified flag. PartyIdentification32 serves
    /// UltmtCdtr, Dbtr and UltmtDbtr, and CashAccount16 serves both DbtrAgtAcct and DbtrAcct, so
    /// the element name, not the type, tells the roles apart.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "DirectDebitTransactionInformation9", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class DirectDebitTransactionInformation9 {
        
        private PaymentIdentification1 pmtIdField;

        private PaymentTypeInformation20 pmtTpInfField;

        private ActiveOrHistoricCurrencyAndAmount instdAmtField;

        private ChargeBearerType1Code chrgBrField;

        private bool chrgBrFieldSpecified;

        private DirectDebitTransaction6 drctDbtTxField;

        private PartyIdentification32 ultmtCdtrField;

        private BranchAndFinancialInstitutionIdentification4 dbtrAgtField;

        private CashAccount16 dbtrAgtAcctField;

        private PartyIdentification32 dbtrField;

        private CashAccount16 dbtrAcctField;

        private PartyIdentification32 ultmtDbtrField;

        private string instrForCdtrAgtField;

        private Purpose2Choice purpField;

        private RegulatoryReporting3[] rgltryRptgField;

        private TaxInformation3 taxField;

        private RemittanceLocation2[] rltdRmtInfField;

        private RemittanceInformation5 rmtInfField;

        [System.Xml.Serialization.XmlElement("PmtId", Order=0)]
        public PaymentIdentification1 PmtId {
            get {
                return this.pmtIdField;
            }
            set {
                this.pmtIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PmtTpInf", Order=1)]
        public PaymentTypeInformation20 PmtTpInf {
            get {
                return this.pmtTpInfField;
            }
            set {
                this.pmtTpInfField = value;
            }
        }
        
        /// <summary>
        /// The instructed amount is a nested type; when null, no InstdAmt element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("InstdAmt", Order=2)]
        public ActiveOrHistoricCurrencyAndAmount InstdAmt {
            get {
                return this.instdAmtField;
            }
            set {
                this.instdAmtField = value;
            }
        }
        
        /// <summary>
        /// Written only when ChrgBrSpecified is true. Reading a message that contains ChrgBr sets
        /// that flag.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ChrgBr", Order=3)]
        public ChargeBearerType1Code ChrgBr {
            get {
                return this.chrgBrField;
            }
            set {
                this.chrgBrField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. It is tied to ChrgBr only by the Specified
        /// naming convention, so renaming either property breaks the pairing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ChrgBrSpecified {
            get {
                return this.chrgBrFieldSpecified;
            }
            set {
                this.chrgBrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DrctDbtTx", Order=4)]
        public DirectDebitTransaction6 DrctDbtTx {
            get {
                return this.drctDbtTxField;
            }
            set {
                this.drctDbtTxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("UltmtCdtr", Order=5)]
        public PartyIdentification32 UltmtCdtr {
            get {
                return this.ultmtCdtrField;
            }
            set {
                this.ultmtCdtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DbtrAgt", Order=6)]
        public BranchAndFinancialInstitutionIdentification4 DbtrAgt {
            get {
                return this.dbtrAgtField;
            }
            set {
                this.dbtrAgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DbtrAgtAcct", Order=7)]
        public CashAccount16 DbtrAgtAcct {
            get {
                return this.dbtrAgtAcctField;
            }
            set {
                this.dbtrAgtAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Dbtr", Order=8)]
        public PartyIdentification32 Dbtr {
            get {
                return this.dbtrField;
            }
            set {
                this.dbtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DbtrAcct", Order=9)]
        public CashAccount16 DbtrAcct {
            get {
                return this.dbtrAcctField;
            }
            set {
                this.dbtrAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("UltmtDbtr", Order=10)]
        public PartyIdentification32 UltmtDbtr {
            get {
                return this.ultmtDbtrField;
            }
            set {
                this.ultmtDbtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("InstrForCdtrAgt", Order=11)]
        public string InstrForCdtrAgt {
            get {
                return this.instrForCdtrAgtField;
            }
            set {
                this.instrForCdtrAgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Purp", Order=12)]
        public Purpose2Choice Purp {
            get {
                return this.purpField;
            }
            set {
                this.purpField = value;
            }
        }
        
        /// <summary>
        /// Each array item becomes its own RgltryRptg element directly inside the transaction, with
        /// no wrapper. RltdRmtInf at Order 15 repeats in the same way. A null array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RgltryRptg", Order=13)]
        public RegulatoryReporting3[] RgltryRptg {
            get {
                return this.rgltryRptgField;
            }
            set {
                this.rgltryRptgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Tax", Order=14)]
        public TaxInformation3 Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("RltdRmtInf", Order=15)]
        public RemittanceLocation2[] RltdRmtInf {
            get {
                return this.rltdRmtInfField;
            }
            set {
                this.rltdRmtInfField = value;
            }
        }
        
        /// <summary>
        /// RmtInf is the last element, so it follows any RltdRmtInf items in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RmtInf", Order=16)]
        public RemittanceInformation5 RmtInf {
            get {
                return this.rmtInfField;
            }
            set {
                this.rmtInfField = value;
            }
        }
    }
    
    /// <summary>
    /// This is the only class here with XmlRoot, so it is the type to pass to an XmlSerializer
    /// built for the whole message. The root element is Document in the pain.008.001.02 namespace,
    /// and deserializing input whose root has another name or namespace throws. IsNullable false
    /// means no xsi:nil form is used for the root.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "Document", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Xml.Serialization.XmlRoot("Document", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02", IsNullable = false)]
    [System.Serializable]
    public class Document {
        
        /// <summary>
        /// Everything in the message hangs off this one property. A null value serializes as an
        /// empty Document root.
        /// </summary>
        private CustomerDirectDebitInitiationV02 cstmrDrctDbtInitnField;

        [System.Xml.Serialization.XmlElement("CstmrDrctDbtInitn", Order=0)]
        public CustomerDirectDebitInitiationV02 CstmrDrctDbtInitn {
            get {
                return this.cstmrDrctDbtInitnField;
            }
            set {
                this.cstmrDrctDbtInitnField = value;
            }
        }
    }
    
    /// <summary>
    /// Amt is a nested reference and is omitted when null. CdtDbtInd is gated by
    /// CdtDbtIndSpecified, so an adjustment written without that flag carries no credit or debit
    /// indicator, even if CdtDbtInd was assigned.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "DocumentAdjustment1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class DocumentAdjustment1 {
        
        private ActiveOrHistoricCurrencyAndAmount amtField;

        private CreditDebitCode cdtDbtIndField;

        private bool cdtDbtIndFieldSpecified;

        private string rsnField;

        private string addtlInfField;

        [System.Xml.Serialization.XmlElement("Amt", Order=0)]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtDbtInd", Order=1)]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
        
        /// <summary>
        /// Set this to true alongside CdtDbtInd for the indicator to reach the XML. On read, the
        /// serializer sets it when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool CdtDbtIndSpecified {
            get {
                return this.cdtDbtIndFieldSpecified;
            }
            set {
                this.cdtDbtIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Rsn", Order=2)]
        public string Rsn {
            get {
                return this.rsnField;
            }
            set {
                this.rsnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("AddtlInf", Order=3)]
        public string AddtlInf {
            get {
                return this.addtlInfField;
            }
            set {
                this.addtlInfField = value;
            }
        }
    }
    
    /// <summary>
    /// Has the same shape as ClearingSystemIdentification2Choice: two strings, each written when
    /// non-null, with no check that only one of them is set.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "FinancialIdentificationSchemeName1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class FinancialIdentificationSchemeName1Choice {
        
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
    /// Identifies an institution by any mix of BIC, clearing member id, name, postal address and
    /// another id. All five are optional references or strings, so an instance with nothing set
    /// serializes as an empty element.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "FinancialInstitutionIdentification7", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class FinancialInstitutionIdentification7 {
        
        private string bicField;

        private ClearingSystemMemberIdentification2 clrSysMmbIdField;

        private string nmField;

        private PostalAddress6 pstlAdrField;

        private GenericFinancialIdentification1 othrField;

        /// <summary>
        /// Stored and written exactly as given. Neither the property nor XmlSerializer checks its
        /// format or length when writing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BIC", Order=0)]
        public string BIC {
            get {
                return this.bicField;
            }
            set {
                this.bicField = value;
            }
        }
        
        /// <summary>
        /// Nests ClearingSystemMemberIdentification2, which in turn nests
        /// ClearingSystemIdentification2Choice, so a clearing system code sits at
        /// ClrSysMmbId/ClrSysId/Cd.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ClrSysMmbId", Order=1)]
        public ClearingSystemMemberIdentification2 ClrSysMmbId {
            get {
                return this.clrSysMmbIdField;
            }
            set {
                this.clrSysMmbIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Nm", Order=2)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PstlAdr", Order=3)]
        public PostalAddress6 PstlAdr {
            get {
                return this.pstlAdrField;
            }
            set {
                this.pstlAdrField = value;
            }
        }
        
        /// <summary>
        /// A nested GenericFinancialIdentification1, written last and only when non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Othr", Order=4)]
        public GenericFinancialIdentification1 Othr {
            get {
                return this.othrField;
            }
            set {
                this.othrField = value;
            }
        }
    }

    #pragma warning restore 1591
}
