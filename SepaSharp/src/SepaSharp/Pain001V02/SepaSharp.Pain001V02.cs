/*
 * Maps part of the ISO 20022 pain.001.001.02 credit transfer message onto classes that
 * XmlSerializer can read and write. Document is the XML root and wraps a single Pain00100102
 * element. Every class keeps private fields behind plain get/set properties. XmlElement attributes
 * give each property its element name and an Order that fixes the element sequence. The serializer
 * walks the object graph recursively, from a transaction down to accounts, agents, cheque details
 * and reference types. Optional enum and date elements are paired with an XmlIgnore'd ...Specified
 * flag that decides whether the element is emitted at all.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V02 {
    /// <summary>
    /// Identifies an agent by institution and an optional branch. Reference-typed members left
    /// null, such as BrnchId, produce no element on write, so a branch-less agent is just
    /// FinInstnId.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "BranchAndFinancialInstitutionIdentification3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class BranchAndFinancialInstitutionIdentification3  {
        private FinancialInstitutionIdentification5Choice finInstnId;
        private BranchData brnchId;

        /// <summary>
        /// Once any element member of a type carries an Order, XmlSerializer requires it on all of
        /// them or rejects the type. Here 0 and 1 put FinInstnId before BrnchId, on write and on
        /// read.
        /// </summary>
        [XmlElement("FinInstnId", Order = 0)]
        public FinancialInstitutionIdentification5Choice FinInstnId {
            get { return this.finInstnId; }
            set { this.finInstnId = value; }
        }

        [XmlElement("BrnchId", Order = 1)]
        public BranchData BrnchId {
            get { return this.brnchId; }
            set { this.brnchId = value; }
        }
    }
    /// <summary>
    /// Describes an account as its identification, an optional type, a currency and a name, written
    /// in that order.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CashAccount7", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class CashAccount7  {
        private AccountIdentification3Choice id;
        private CashAccountType2 tp;
        private string ccy;
        private string nm;

        [XmlElement("Id", Order = 0)]
        public AccountIdentification3Choice Id {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlElement("Tp", Order = 1)]
        public CashAccountType2 Tp {
            get { return this.tp; }
            set { this.tp = value; }
        }

        /// <summary>
        /// Ccy is a free string with no length or format check here; whatever is assigned is
        /// written verbatim into the Ccy element.
        /// </summary>
        [XmlElement("Ccy", Order = 2)]
        public string Ccy {
            get { return this.ccy; }
            set { this.ccy = value; }
        }

        [XmlElement("Nm", Order = 3)]
        public string Nm {
            get { return this.nm; }
            set { this.nm = value; }
        }
    }
    /// <summary>
    /// Holds either a coded account type or a proprietary string. Nothing here enforces the choice,
    /// so if both are filled, both are written, Cd first.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CashAccountType2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class CashAccountType2  {
        /// <summary>
        /// Being an enum, cd always holds some value, even its default; cdSpecified alone records
        /// whether a Cd element exists.
        /// </summary>
        private CashAccountType4Code cd;
        private bool cdSpecified;
        private string prtry;

        [XmlElement("Cd", Order = 0)]
        public CashAccountType4Code Cd {
            get { return this.cd; }
            set { this.cd = value; }
        }

        /// <summary>
        /// XmlSerializer finds this flag by the name pattern &lt;member&gt;Specified. While false,
        /// Cd is skipped on write, so assigning Cd without also setting this true emits nothing. On
        /// read, the flag is set true when a Cd element is present.
        /// </summary>
        [XmlIgnore]
        public bool CdSpecified {
            get { return this.cdSpecified; }
            set { this.cdSpecified = value; }
        }

        [XmlElement("Prtry", Order = 1)]
        public string Prtry {
            get { return this.prtry; }
            set { this.prtry = value; }
        }
    }
    /// <summary>
    /// Describes a cheque payment: type, number, issuer and recipient addresses, delivery method,
    /// priority, maturity date and several free-text fields.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Cheque5", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class Cheque5  {
        private ChequeType2Code chqTp;
        private bool chqTpSpecified;
        private string chqNb;
        private NameAndAddress3 chqFr;
        private ChequeDeliveryMethod1Choice dlvryMtd;
        private NameAndAddress3 dlvrTo;
        private Priority2Code instrPrty;
        private bool instrPrtySpecified;
        /// <summary>
        /// A DateTime can never be null, so chqMtrtyDtSpecified below is the only way to leave
        /// ChqMtrtyDt out of the output.
        /// </summary>
        private System.DateTime chqMtrtyDt;
        private bool chqMtrtyDtSpecified;
        private string frmsCd;
        private string memoFld;
        private string rgnlClrZone;
        private string prtLctn;

        [XmlElement("ChqTp", Order = 0)]
        public ChequeType2Code ChqTp {
            get { return this.chqTp; }
            set { this.chqTp = value; }
        }

        [XmlIgnore]
        public bool ChqTpSpecified {
            get { return this.chqTpSpecified; }
            set { this.chqTpSpecified = value; }
        }

        [XmlElement("ChqNb", Order = 1)]
        public string ChqNb {
            get { return this.chqNb; }
            set { this.chqNb = value; }
        }

        /// <summary>
        /// ChqFr and DlvrTo share the NameAndAddress3 type and are told apart only by their element
        /// names and their positions 2 and 4.
        /// </summary>
        [XmlElement("ChqFr", Order = 2)]
        public NameAndAddress3 ChqFr {
            get { return this.chqFr; }
            set { this.chqFr = value; }
        }

        [XmlElement("DlvryMtd", Order = 3)]
        public ChequeDeliveryMethod1Choice DlvryMtd {
            get { return this.dlvryMtd; }
            set { this.dlvryMtd = value; }
        }

        [XmlElement("DlvrTo", Order = 4)]
        public NameAndAddress3 DlvrTo {
            get { return this.dlvrTo; }
            set { this.dlvrTo = value; }
        }

        /// <summary>
        /// InstrPrty follows the same enum-plus-flag rule as ChqTp; without InstrPrtySpecified set
        /// true, no priority is written.
        /// </summary>
        [XmlElement("InstrPrty", Order = 5)]
        public Priority2Code InstrPrty {
            get { return this.instrPrty; }
            set { this.instrPrty = value; }
        }

        [XmlIgnore]
        public bool InstrPrtySpecified {
            get { return this.instrPrtySpecified; }
            set { this.instrPrtySpecified = value; }
        }

        /// <summary>
        /// DataType "date" maps the value to xs:date, so only the calendar date is written and any
        /// time of day is dropped. Reading back yields midnight of that date.
        /// </summary>
        [XmlElement("ChqMtrtyDt", DataType = "date", Order = 6)]
        public System.DateTime ChqMtrtyDt {
            get { return this.chqMtrtyDt; }
            set { this.chqMtrtyDt = value; }
        }

        /// <summary>
        /// Must be set true alongside ChqMtrtyDt. Otherwise the maturity date is omitted, even when
        /// a real date was assigned.
        /// </summary>
        [XmlIgnore]
        public bool ChqMtrtyDtSpecified {
            get { return this.chqMtrtyDtSpecified; }
            set { this.chqMtrtyDtSpecified = value; }
        }

        [XmlElement("FrmsCd", Order = 7)]
        public string FrmsCd {
            get { return this.frmsCd; }
            set { this.frmsCd = value; }
        }

        [XmlElement("MemoFld", Order = 8)]
        public string MemoFld {
            get { return this.memoFld; }
            set { this.memoFld = value; }
        }

        [XmlElement("RgnlClrZone", Order = 9)]
        public string RgnlClrZone {
            get { return this.rgnlClrZone; }
            set { this.rgnlClrZone = value; }
        }

        [XmlElement("PrtLctn", Order = 10)]
        public string PrtLctn {
            get { return this.prtLctn; }
            set { this.prtLctn = value; }
        }
    }
    /// <summary>
    /// Delivery method as either a coded value or a proprietary string, with the same
    /// Cd/CdSpecified/Prtry pattern as CashAccountType2.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ChequeDeliveryMethod1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class ChequeDeliveryMethod1Choice  {
        private ChequeDelivery1Code cd;
        private bool cdSpecified;
        private string prtry;

        [XmlElement("Cd", Order = 0)]
        public ChequeDelivery1Code Cd {
            get { return this.cd; }
            set { this.cd = value; }
        }

        [XmlIgnore]
        public bool CdSpecified {
            get { return this.cdSpecified; }
            set { this.cdSpecified = value; }
        }

        [XmlElement("Prtry", Order = 1)]
        public string Prtry {
            get { return this.prtry; }
            set { this.prtry = value; }
        }
    }
    /// <summary>
    /// One credit transfer inside the message. It carries identification, amount, parties, the
    /// chain of agents, instructions, purpose, regulatory and tax data, and remittance details,
    /// emitted in Order 0 to 24.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CreditTransferTransactionInformation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class CreditTransferTransactionInformation1  {
        private PaymentIdentification1 pmtId;
        private PaymentTypeInformation1 pmtTpInf;
        private AmountType2Choice amt;
        private ExchangeRateInformation1 xchgRateInf;
        private ChargeBearerType1Code chrgBr;
        /// <summary>
        /// Pairs with chrgBr. A charge bearer is only written when this flag is true, because the
        /// enum default would otherwise be indistinguishable from a chosen value.
        /// </summary>
        private bool chrgBrSpecified;
        private Cheque5 chqInstr;
        private PartyIdentification8 ultmtDbtr;
        /// <summary>
        /// Three intermediary agent slots each sit directly before their matching account field.
        /// With Orders 7 to 12, the output alternates agent, account, agent, account, and the
        /// creditor agent and its account follow at 13 and 14.
        /// </summary>
        private BranchAndFinancialInstitutionIdentification3 intrmyAgt1;
        private CashAccount7 intrmyAgt1Acct;
        private BranchAndFinancialInstitutionIdentification3 intrmyAgt2;
        private CashAccount7 intrmyAgt2Acct;
        private BranchAndFinancialInstitutionIdentification3 intrmyAgt3;
        private CashAccount7 intrmyAgt3Acct;
        private BranchAndFinancialInstitutionIdentification3 cdtrAgt;
        private CashAccount7 cdtrAgtAcct;
        private PartyIdentification8 cdtr;
        private CashAccount7 cdtrAcct;
        private PartyIdentification8 ultmtCdtr;
        /// <summary>
        /// The three array fields (instructions, regulatory reports, related remittance locations)
        /// hold repeatable elements. The single-valued fields around them hold at most one.
        /// </summary>
        private InstructionForCreditorAgent1[] instrForCdtrAgt;
        private string instrForDbtrAgt;
        private Purpose1Choice purp;
        private RegulatoryReporting2[] rgltryRptg;
        private TaxInformation2 tax;
        private RemittanceLocation1[] rltdRmtInf;
        private RemittanceInformation1 rmtInf;

        [XmlElement("PmtId", Order = 0)]
        public PaymentIdentification1 PmtId {
            get { return this.pmtId; }
            set { this.pmtId = value; }
        }

        [XmlElement("PmtTpInf", Order = 1)]
        public PaymentTypeInformation1 PmtTpInf {
            get { return this.pmtTpInf; }
            set { this.pmtTpInf = value; }
        }

        [XmlElement("Amt", Order = 2)]
        public AmountType2Choice Amt {
            get { return this.amt; }
            set { this.amt = value; }
        }

        [XmlElement("XchgRateInf", Order = 3)]
        public ExchangeRateInformation1 XchgRateInf {
            get { return this.xchgRateInf; }
            set { this.xchgRateInf = value; }
        }

        [XmlElement("ChrgBr", Order = 4)]
        public ChargeBearerType1Code ChrgBr {
            get { return this.chrgBr; }
            set { this.chrgBr = value; }
        }

        [XmlIgnore]
        public bool ChrgBrSpecified {
            get { return this.chrgBrSpecified; }
            set { this.chrgBrSpecified = value; }
        }

        [XmlElement("ChqInstr", Order = 5)]
        public Cheque5 ChqInstr {
            get { return this.chqInstr; }
            set { this.chqInstr = value; }
        }

        [XmlElement("UltmtDbtr", Order = 6)]
        public PartyIdentification8 UltmtDbtr {
            get { return this.ultmtDbtr; }
            set { this.ultmtDbtr = value; }
        }

        [XmlElement("IntrmyAgt1", Order = 7)]
        public BranchAndFinancialInstitutionIdentification3 IntrmyAgt1 {
            get { return this.intrmyAgt1; }
            set { this.intrmyAgt1 = value; }
        }

        [XmlElement("IntrmyAgt1Acct", Order = 8)]
        public CashAccount7 IntrmyAgt1Acct {
            get { return this.intrmyAgt1Acct; }
            set { this.intrmyAgt1Acct = value; }
        }

        [XmlElement("IntrmyAgt2", Order = 9)]
        public BranchAndFinancialInstitutionIdentification3 IntrmyAgt2 {
            get { return this.intrmyAgt2; }
            set { this.intrmyAgt2 = value; }
        }

        [XmlElement("IntrmyAgt2Acct", Order = 10)]
        public CashAccount7 IntrmyAgt2Acct {
            get { return this.intrmyAgt2Acct; }
            set { this.intrmyAgt2Acct = value; }
        }

        [XmlElement("IntrmyAgt3", Order = 11)]
        public BranchAndFinancialInstitutionIdentification3 IntrmyAgt3 {
            get { return this.intrmyAgt3; }
            set { this.intrmyAgt3 = value; }
        }

        [XmlElement("IntrmyAgt3Acct", Order = 12)]
        public CashAccount7 IntrmyAgt3Acct {
            get { return this.intrmyAgt3Acct; }
            set { this.intrmyAgt3Acct = value; }
        }

        [XmlElement("CdtrAgt", Order = 13)]
        public BranchAndFinancialInstitutionIdentification3 CdtrAgt {
            get { return this.cdtrAgt; }
            set { this.cdtrAgt = value; }
        }

        [XmlElement("CdtrAgtAcct", Order = 14)]
        public CashAccount7 CdtrAgtAcct {
            get { return this.cdtrAgtAcct; }
            set { this.cdtrAgtAcct = value; }
        }

        [XmlElement("Cdtr", Order = 15)]
        public PartyIdentification8 Cdtr {
            get { return this.cdtr; }
            set { this.cdtr = value; }
        }

        [XmlElement("CdtrAcct", Order = 16)]
        public CashAccount7 CdtrAcct {
            get { return this.cdtrAcct; }
            set { this.cdtrAcct = value; }
        }

        [XmlElement("UltmtCdtr", Order = 17)]
        public PartyIdentification8 UltmtCdtr {
            get { return this.ultmtCdtr; }
            set { this.ultmtCdtr = value; }
        }

        /// <summary>
        /// An array marked with XmlElement is written as one InstrForCdtrAgt element per item with
        /// no wrapper element around them. A null array writes nothing, and on read the repeated
        /// sibling elements are gathered into the array.
        /// </summary>
        [XmlElement("InstrForCdtrAgt", Order = 18)]
        public InstructionForCreditorAgent1[] InstrForCdtrAgt {
            get { return this.instrForCdtrAgt; }
            set { this.instrForCdtrAgt = value; }
        }

        /// <summary>
        /// Unlike InstrForCdtrAgt, the debtor-agent instruction is a single plain string, written
        /// as one InstrForDbtrAgt element when non-null.
        /// </summary>
        [XmlElement("InstrForDbtrAgt", Order = 19)]
        public string InstrForDbtrAgt {
            get { return this.instrForDbtrAgt; }
            set { this.instrForDbtrAgt = value; }
        }

        [XmlElement("Purp", Order = 20)]
        public Purpose1Choice Purp {
            get { return this.purp; }
            set { this.purp = value; }
        }

        /// <summary>
        /// RgltryRptg and RltdRmtInf follow the same unwrapped repeated-element rule as
        /// InstrForCdtrAgt.
        /// </summary>
        [XmlElement("RgltryRptg", Order = 21)]
        public RegulatoryReporting2[] RgltryRptg {
            get { return this.rgltryRptg; }
            set { this.rgltryRptg = value; }
        }

        [XmlElement("Tax", Order = 22)]
        public TaxInformation2 Tax {
            get { return this.tax; }
            set { this.tax = value; }
        }

        [XmlElement("RltdRmtInf", Order = 23)]
        public RemittanceLocation1[] RltdRmtInf {
            get { return this.rltdRmtInf; }
            set { this.rltdRmtInf = value; }
        }

        /// <summary>
        /// RmtInf has the highest Order, 24, so it is always the last child of the transaction
        /// element.
        /// </summary>
        [XmlElement("RmtInf", Order = 24)]
        public RemittanceInformation1 RmtInf {
            get { return this.rmtInf; }
            set { this.rmtInf = value; }
        }
    }
    /// <summary>
    /// Pairs a creditor reference type with the reference string itself; the type element comes
    /// first.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CreditorReferenceInformation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class CreditorReferenceInformation1  {
        private CreditorReferenceType1 cdtrRefTp;
        private string cdtrRef;

        [XmlElement("CdtrRefTp", Order = 0)]
        public CreditorReferenceType1 CdtrRefTp {
            get { return this.cdtrRefTp; }
            set { this.cdtrRefTp = value; }
        }

        [XmlElement("CdtrRef", Order = 1)]
        public string CdtrRef {
            get { return this.cdtrRef; }
            set { this.cdtrRef = value; }
        }
    }
    /// <summary>
    /// Reference type given as a DocumentType3Code or a proprietary string, plus an Issr string.
    /// Issr is written after whichever of Cd and Prtry is present.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CreditorReferenceType1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class CreditorReferenceType1  {
        private DocumentType3Code cd;
        private bool cdSpecified;
        private string prtry;
        private string issr;

        [XmlElement("Cd", Order = 0)]
        public DocumentType3Code Cd {
            get { return this.cd; }
            set { this.cd = value; }
        }

        /// <summary>
        /// The same Specified rule as elsewhere: a Cd assigned while this is false is silently
        /// omitted on write.
        /// </summary>
        [XmlIgnore]
        public bool CdSpecified {
            get { return this.cdSpecified; }
            set { this.cdSpecified = value; }
        }

        [XmlElement("Prtry", Order = 1)]
        public string Prtry {
            get { return this.prtry; }
            set { this.prtry = value; }
        }

        [XmlElement("Issr", Order = 2)]
        public string Issr {
            get { return this.issr; }
            set { this.issr = value; }
        }
    }
    /// <summary>
    /// Birth details: a date plus province, city and country strings, in that order.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "DateAndPlaceOfBirth", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class DateAndPlaceOfBirth  {
        private System.DateTime birthDt;
        private string prvcOfBirth;
        private string cityOfBirth;
        private string ctryOfBirth;

        /// <summary>
        /// BirthDt has no Specified partner, so it is always written. An unset value serializes as
        /// the date part of DateTime.MinValue, 0001-01-01.
        /// </summary>
        [XmlElement("BirthDt", DataType = "date", Order = 0)]
        public System.DateTime BirthDt {
            get { return this.birthDt; }
            set { this.birthDt = value; }
        }

        [XmlElement("PrvcOfBirth", Order = 1)]
        public string PrvcOfBirth {
            get { return this.prvcOfBirth; }
            set { this.prvcOfBirth = value; }
        }

        [XmlElement("CityOfBirth", Order = 2)]
        public string CityOfBirth {
            get { return this.cityOfBirth; }
            set { this.cityOfBirth = value; }
        }

        [XmlElement("CtryOfBirth", Order = 3)]
        public string CtryOfBirth {
            get { return this.ctryOfBirth; }
            set { this.ctryOfBirth = value; }
        }
    }
    /// <summary>
    /// The XML root. XmlRoot names the top element Document in the pain.001.001.02 namespace, which
    /// becomes the default namespace of the output, and IsNullable false means no xsi:nil root is
    /// produced.
    /// </summary>
    [Serializable]
    [XmlRoot("Document", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02", IsNullable = false)]
    [XmlType(TypeName = "Document", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class Document  {
        private Pain00100102 pain00100102;

        /// <summary>
        /// The element name contains dots, so the XML child is &lt;pain.001.001.02&gt; even though
        /// the property is named Pain00100102. Serializing a Document gives Document, then
        /// pain.001.001.02, then the message content.
        /// </summary>
        [XmlElement("pain.001.001.02", Order = 0)]
        public Pain00100102 Pain00100102 {
            get { return this.pain00100102; }
            set { this.pain00100102 = value; }
        }
    }
    /// <summary>
    /// Pairs a CurrencyAndAmount with a separate currency string, CcyOfTrf, written after the
    /// amount.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EquivalentAmount", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class EquivalentAmount  {
        private CurrencyAndAmount amt;
        private string ccyOfTrf;

        [XmlElement("Amt", Order = 0)]
        public CurrencyAndAmount Amt {
            get { return this.amt; }
            set { this.amt = value; }
        }

        [XmlElement("CcyOfTrf", Order = 1)]
        public string CcyOfTrf {
            get { return this.ccyOfTrf; }
            set { this.ccyOfTrf = value; }
        }
    }
}
