/*
 * Declares the XML-serializable group header, payment block, payment type and mandate classes of a
 * pain.008.001.02 direct debit message. GroupHeader39 describes the whole message.
 * PaymentInstructionInformation4 describes one block of DrctDbtTxInf entries, and its creditor
 * data and PaymentTypeInformation20 apply to every debit in that block. MandateRelatedInformation6
 * describes the mandate behind a debit. Value-typed members (bool, decimal, DateTime, enums)
 * cannot be null, so each optional one is paired with an XmlIgnore'd XxxSpecified flag.
 * XmlSerializer reads that flag to decide whether to write the element and sets it to true when
 * reading one; a value set without its flag is left out of the output.
 */
namespace SepaSharp.Pain008V02
{

    /// <summary>
    /// Group header of the direct debit message: message id, creation time, number of transactions,
    /// control sum and initiating party. CtrlSum is written only while CtrlSumSpecified is true.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "GroupHeader39", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class GroupHeader39 {
        
        private string msgIdField;

        /// <summary>
        /// Without a DataType, CreDtTm is written as a full xs:dateTime including time of day, and
        /// the zone suffix follows the value's DateTimeKind: Z for Utc, an offset for Local, none
        /// for Unspecified.
        /// </summary>
        private System.DateTime creDtTmField;

        /// <summary>
        /// Each array item becomes its own Authstn element with no wrapper; null or empty writes
        /// none.
        /// </summary>
        private Authorisation1Choice[] authstnField;

        /// <summary>
        /// NbOfTxs is a string, so the caller formats the count, for example 3 transactions become
        /// "3"; nothing here compares it with the number of transactions actually present.
        /// </summary>
        private string nbOfTxsField;

        /// <summary>
        /// Decimal is written in invariant culture and keeps its scale: 12.50m is written as
        /// "12.50", while 12.5m is written as "12.5".
        /// </summary>
        private decimal ctrlSumField;

        /// <summary>
        /// Starts false, so a new header leaves CtrlSum out even after CtrlSum is assigned, until
        /// this flag is set to true.
        /// </summary>
        private bool ctrlSumFieldSpecified;

        private PartyIdentification32 initgPtyField;

        private BranchAndFinancialInstitutionIdentification4 fwdgAgtField;

        /// <summary>
        /// Order 0 to 6 fix the child sequence; CtrlSumSpecified has no Order because XmlIgnore
        /// takes it out of the element list.
        /// </summary>
        [System.Xml.Serialization.XmlElement("MsgId", Order=0)]
        public string MsgId {
            get {
                return this.msgIdField;
            }
            set {
                this.msgIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CreDtTm", Order=1)]
        public System.DateTime CreDtTm {
            get {
                return this.creDtTmField;
            }
            set {
                this.creDtTmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Authstn", Order=2)]
        public Authorisation1Choice[] Authstn {
            get {
                return this.authstnField;
            }
            set {
                this.authstnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("NbOfTxs", Order=3)]
        public string NbOfTxs {
            get {
                return this.nbOfTxsField;
            }
            set {
                this.nbOfTxsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CtrlSum", Order=4)]
        public decimal CtrlSum {
            get {
                return this.ctrlSumField;
            }
            set {
                this.ctrlSumField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer links this flag to CtrlSum by the name CtrlSum plus "Specified"; renaming
        /// either member breaks that link.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool CtrlSumSpecified {
            get {
                return this.ctrlSumFieldSpecified;
            }
            set {
                this.ctrlSumFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The initiating party reuses PartyIdentification32, so its Nm, Id and other parts follow
        /// that class's rules.
        /// </summary>
        [System.Xml.Serialization.XmlElement("InitgPty", Order=5)]
        public PartyIdentification32 InitgPty {
            get {
                return this.initgPtyField;
            }
            set {
                this.initgPtyField = value;
            }
        }
        
        /// <summary>
        /// Optional agent; null means no FwdgAgt element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FwdgAgt", Order=6)]
        public BranchAndFinancialInstitutionIdentification4 FwdgAgt {
            get {
                return this.fwdgAgtField;
            }
            set {
                this.fwdgAgtField = value;
            }
        }
    }
    
    /// <summary>
    /// One payment block of direct debits: the creditor side, the requested collection date and the
    /// debits it carries. BtchBookg, CtrlSum and ChrgBr need their Specified flags to be written.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "PaymentInstructionInformation4", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class PaymentInstructionInformation4 {
        
        private string pmtInfIdField;

        /// <summary>
        /// PmtMtd has no Specified flag, so it is always written; if never set, the enum member
        /// with value zero is used.
        /// </summary>
        private PaymentMethod2Code pmtMtdField;

        /// <summary>
        /// BtchBookg and its flag give three outcomes: flag false writes nothing, flag true with
        /// false writes "false", and flag true with true writes "true".
        /// </summary>
        private bool btchBookgField;

        private bool btchBookgFieldSpecified;

        /// <summary>
        /// String count for this block only, formatted by the caller like GroupHeader39.NbOfTxs.
        /// </summary>
        private string nbOfTxsField;

        /// <summary>
        /// Block-level sum with its own flag; it is independent of GroupHeader39.CtrlSum, and
        /// nothing here adds up the debits.
        /// </summary>
        private decimal ctrlSumField;

        private bool ctrlSumFieldSpecified;

        private PaymentTypeInformation20 pmtTpInfField;

        /// <summary>
        /// ReqdColltnDt has no Specified flag, so it is always written; an unset value gives
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime reqdColltnDtField;

        /// <summary>
        /// Cdtr, CdtrAcct and CdtrAgt are reference-typed and are written only when non-null; every
        /// debit in DrctDbtTxInf shares them.
        /// </summary>
        private PartyIdentification32 cdtrField;

        private CashAccount16 cdtrAcctField;

        private BranchAndFinancialInstitutionIdentification4 cdtrAgtField;

        private CashAccount16 cdtrAgtAcctField;

        private PartyIdentification32 ultmtCdtrField;

        /// <summary>
        /// ChrgBr is an enum, so it needs ChrgBrSpecified set to appear at all.
        /// </summary>
        private ChargeBearerType1Code chrgBrField;

        private bool chrgBrFieldSpecified;

        private CashAccount16 chrgsAcctField;

        private BranchAndFinancialInstitutionIdentification4 chrgsAcctAgtField;

        /// <summary>
        /// The creditor scheme identifier is carried as a full PartyIdentification32, so its
        /// identifier goes through the Id / Party6Choice path like any other party.
        /// </summary>
        private PartyIdentification32 cdtrSchmeIdField;

        /// <summary>
        /// Each item is one direct debit and is written as a repeated DrctDbtTxInf element after
        /// every other child; a null or empty array writes no debits.
        /// </summary>
        private DirectDebitTransactionInformation9[] drctDbtTxInfField;

        /// <summary>
        /// Order 0 to 16 fix the child sequence; moving a member means renumbering, because
        /// XmlSerializer rejects duplicate or missing Order values among serialized members.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PmtInfId", Order=0)]
        public string PmtInfId {
            get {
                return this.pmtInfIdField;
            }
            set {
                this.pmtInfIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PmtMtd", Order=1)]
        public PaymentMethod2Code PmtMtd {
            get {
                return this.pmtMtdField;
            }
            set {
                this.pmtMtdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("BtchBookg", Order=2)]
        public bool BtchBookg {
            get {
                return this.btchBookgField;
            }
            set {
                this.btchBookgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool BtchBookgSpecified {
            get {
                return this.btchBookgFieldSpecified;
            }
            set {
                this.btchBookgFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("NbOfTxs", Order=3)]
        public string NbOfTxs {
            get {
                return this.nbOfTxsField;
            }
            set {
                this.nbOfTxsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CtrlSum", Order=4)]
        public decimal CtrlSum {
            get {
                return this.ctrlSumField;
            }
            set {
                this.ctrlSumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool CtrlSumSpecified {
            get {
                return this.ctrlSumFieldSpecified;
            }
            set {
                this.ctrlSumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PmtTpInf", Order=5)]
        public PaymentTypeInformation20 PmtTpInf {
            get {
                return this.pmtTpInfField;
            }
            set {
                this.pmtTpInfField = value;
            }
        }
        
        /// <summary>
        /// DataType "date" writes only the date part in yyyy-MM-dd form, so any time of day is
        /// dropped; for example, 2 pm on a given day is written as just that day.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ReqdColltnDt", DataType="date", Order=6)]
        public System.DateTime ReqdColltnDt {
            get {
                return this.reqdColltnDtField;
            }
            set {
                this.reqdColltnDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Cdtr", Order=7)]
        public PartyIdentification32 Cdtr {
            get {
                return this.cdtrField;
            }
            set {
                this.cdtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrAcct", Order=8)]
        public CashAccount16 CdtrAcct {
            get {
                return this.cdtrAcctField;
            }
            set {
                this.cdtrAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrAgt", Order=9)]
        public BranchAndFinancialInstitutionIdentification4 CdtrAgt {
            get {
                return this.cdtrAgtField;
            }
            set {
                this.cdtrAgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrAgtAcct", Order=10)]
        public CashAccount16 CdtrAgtAcct {
            get {
                return this.cdtrAgtAcctField;
            }
            set {
                this.cdtrAgtAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("UltmtCdtr", Order=11)]
        public PartyIdentification32 UltmtCdtr {
            get {
                return this.ultmtCdtrField;
            }
            set {
                this.ultmtCdtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ChrgBr", Order=12)]
        public ChargeBearerType1Code ChrgBr {
            get {
                return this.chrgBrField;
            }
            set {
                this.chrgBrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ChrgBrSpecified {
            get {
                return this.chrgBrFieldSpecified;
            }
            set {
                this.chrgBrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ChrgsAcct", Order=13)]
        public CashAccount16 ChrgsAcct {
            get {
                return this.chrgsAcctField;
            }
            set {
                this.chrgsAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ChrgsAcctAgt", Order=14)]
        public BranchAndFinancialInstitutionIdentification4 ChrgsAcctAgt {
            get {
                return this.chrgsAcctAgtField;
            }
            set {
                this.chrgsAcctAgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrSchmeId", Order=15)]
        public PartyIdentification32 CdtrSchmeId {
            get {
                return this.cdtrSchmeIdField;
            }
            set {
                this.cdtrSchmeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DrctDbtTxInf", Order=16)]
        public DirectDebitTransactionInformation9[] DrctDbtTxInf {
            get {
                return this.drctDbtTxInfField;
            }
            set {
                this.drctDbtTxInfField = value;
            }
        }
    }
    
    /// <summary>
    /// Service level, local instrument, sequence type and category purpose of a direct debit.
    /// InstrPrty and SeqTp are enums and are written only while their Specified flags are true.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "PaymentTypeInformation20", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class PaymentTypeInformation20 {
        
        /// <summary>
        /// Priority is optional; without InstrPrtySpecified it is not written, whatever value the
        /// field holds.
        /// </summary>
        private Priority2Code instrPrtyField;

        private bool instrPrtyFieldSpecified;

        /// <summary>
        /// SvcLvl, LclInstrm and CtgyPurp are reference-typed choices and need no flag; null omits
        /// them.
        /// </summary>
        private ServiceLevel8Choice svcLvlField;

        private LocalInstrument2Choice lclInstrmField;

        /// <summary>
        /// SeqTp must be set together with SeqTpSpecified; setting only the value leaves SeqTp out
        /// of the output.
        /// </summary>
        private SequenceType1Code seqTpField;

        private bool seqTpFieldSpecified;

        private CategoryPurpose1Choice ctgyPurpField;

        /// <summary>
        /// Order 0 to 4 fix the sequence InstrPrty, SvcLvl, LclInstrm, SeqTp, CtgyPurp.
        /// </summary>
        [System.Xml.Serialization.XmlElement("InstrPrty", Order=0)]
        public Priority2Code InstrPrty {
            get {
                return this.instrPrtyField;
            }
            set {
                this.instrPrtyField = value;
            }
        }
        
        /// <summary>
        /// Matched to InstrPrty by the name suffix; when reading, it becomes true only if an
        /// InstrPrty element was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool InstrPrtySpecified {
            get {
                return this.instrPrtyFieldSpecified;
            }
            set {
                this.instrPrtyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("SvcLvl", Order=1)]
        public ServiceLevel8Choice SvcLvl {
            get {
                return this.svcLvlField;
            }
            set {
                this.svcLvlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("LclInstrm", Order=2)]
        public LocalInstrument2Choice LclInstrm {
            get {
                return this.lclInstrmField;
            }
            set {
                this.lclInstrmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("SeqTp", Order=3)]
        public SequenceType1Code SeqTp {
            get {
                return this.seqTpField;
            }
            set {
                this.seqTpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool SeqTpSpecified {
            get {
                return this.seqTpFieldSpecified;
            }
            set {
                this.seqTpFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CtgyPurp", Order=4)]
        public CategoryPurpose1Choice CtgyPurp {
            get {
                return this.ctgyPurpField;
            }
            set {
                this.ctgyPurpField = value;
            }
        }
    }
    
    /// <summary>
    /// The mandate behind a direct debit: its id, date of signature and amendment details. The
    /// value-typed dates, the amendment indicator and the frequency need their Specified flags.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "MandateRelatedInformation6", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public class MandateRelatedInformation6 {
        
        /// <summary>
        /// MndtId is a reference type, so null omits it; no flag is needed.
        /// </summary>
        private string mndtIdField;

        /// <summary>
        /// The signature date is optional here, so DtOfSgntr is written only while
        /// DtOfSgntrSpecified is true.
        /// </summary>
        private System.DateTime dtOfSgntrField;

        private bool dtOfSgntrFieldSpecified;

        /// <summary>
        /// The flag separates an absent indicator from an explicit false: with the flag set to true
        /// and the value false, the element reads "false".
        /// </summary>
        private bool amdmntIndField;

        private bool amdmntIndFieldSpecified;

        /// <summary>
        /// AmdmntInfDtls is written whenever it is non-null, independent of AmdmntInd and its flag;
        /// the class does not tie the two together.
        /// </summary>
        private AmendmentInformationDetails6 amdmntInfDtlsField;

        private string elctrncSgntrField;

        /// <summary>
        /// FrstColltnDt and FnlColltnDt are each a date/flag pair handled like DtOfSgntr; when
        /// absent on read, the date stays DateTime.MinValue and the flag stays false.
        /// </summary>
        private System.DateTime frstColltnDtField;

        private bool frstColltnDtFieldSpecified;

        private System.DateTime fnlColltnDtField;

        private bool fnlColltnDtFieldSpecified;

        /// <summary>
        /// Frqcy is an enum whose default is its zero member, so FrqcySpecified is the only way to
        /// tell "not given" from that member.
        /// </summary>
        private Frequency1Code frqcyField;

        private bool frqcyFieldSpecified;

        [System.Xml.Serialization.XmlElement("MndtId", Order=0)]
        public string MndtId {
            get {
                return this.mndtIdField;
            }
            set {
                this.mndtIdField = value;
            }
        }
        
        /// <summary>
        /// When reading, a DtOfSgntr element sets DtOfSgntrSpecified to true and yields a DateTime
        /// at midnight of that date.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DtOfSgntr", DataType="date", Order=1)]
        public System.DateTime DtOfSgntr {
            get {
                return this.dtOfSgntrField;
            }
            set {
                this.dtOfSgntrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool DtOfSgntrSpecified {
            get {
                return this.dtOfSgntrFieldSpecified;
            }
            set {
                this.dtOfSgntrFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 2 places AmdmntInd after DtOfSgntr and before AmdmntInfDtls.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AmdmntInd", Order=2)]
        public bool AmdmntInd {
            get {
                return this.amdmntIndField;
            }
            set {
                this.amdmntIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool AmdmntIndSpecified {
            get {
                return this.amdmntIndFieldSpecified;
            }
            set {
                this.amdmntIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("AmdmntInfDtls", Order=3)]
        public AmendmentInformationDetails6 AmdmntInfDtls {
            get {
                return this.amdmntInfDtlsField;
            }
            set {
                this.amdmntInfDtlsField = value;
            }
        }
        
        /// <summary>
        /// The electronic signature is a string passed through unchanged; null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ElctrncSgntr", Order=4)]
        public string ElctrncSgntr {
            get {
                return this.elctrncSgntrField;
            }
            set {
                this.elctrncSgntrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("FrstColltnDt", DataType="date", Order=5)]
        public System.DateTime FrstColltnDt {
            get {
                return this.frstColltnDtField;
            }
            set {
                this.frstColltnDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FrstColltnDtSpecified {
            get {
                return this.frstColltnDtFieldSpecified;
            }
            set {
                this.frstColltnDtFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Same date-only output as the other date fields: yyyy-MM-dd, with no time.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FnlColltnDt", DataType="date", Order=6)]
        public System.DateTime FnlColltnDt {
            get {
                return this.fnlColltnDtField;
            }
            set {
                this.fnlColltnDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FnlColltnDtSpecified {
            get {
                return this.fnlColltnDtFieldSpecified;
            }
            set {
                this.fnlColltnDtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Frqcy", Order=7)]
        public Frequency1Code Frqcy {
            get {
                return this.frqcyField;
            }
            set {
                this.frqcyField = value;
            }
        }
        
        /// <summary>
        /// Like the other flags, it must be set alongside Frqcy; a new instance starts with it
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool FrqcySpecified {
            get {
                return this.frqcyFieldSpecified;
            }
            set {
                this.frqcyFieldSpecified = value;
            }
        }
    }
}
