/*
 * Holds one credit transfer and the small types nested in it (amount choice, equivalent amount,
 * exchange rate, cheque instruction, cheque delivery method), shaped for XmlSerializer so that
 * each public property maps to one child element in the pain.001.001.03 namespace. Every class is
 * a plain set of get/set pairs over private fields, with no validation, conversion or shared
 * state, so whatever the caller assigns is written as it is. The XmlElement Order values fix the
 * sequence of child elements on output. The bool properties marked XmlIgnore are the serializer's
 * Specified switches for value-typed members, which have no null to mark them absent. To build a
 * transfer, fill the reference members, set each Specified flag together with its value, then
 * serialize the object graph; reading XML fills the same members and raises the matching flags.
 */
namespace SepaSharp.Pain001V03
{

    /// <summary>
    /// One credit transfer of a payment block. Reference members left null are not written; ChrgBr
    /// needs ChrgBrSpecified. Arrays repeat their element with no wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CreditTransferTransactionInformation10", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class CreditTransferTransactionInformation10 {
        
        /// <summary>
        /// The backing fields keep values exactly as assigned, because the properties below add no
        /// checks. A reference field left null means its element is left out when the object is
        /// serialized.
        /// </summary>
        private PaymentIdentification1 pmtIdField;

        private PaymentTypeInformation19 pmtTpInfField;

        private AmountType3Choice amtField;

        private ExchangeRateInformation1 xchgRateInfField;

        /// <summary>
        /// ChargeBearerType1Code is an enum and so a value type: it is never null and keeps the
        /// enum's zero value until assigned. Only chrgBrFieldSpecified decides whether it is
        /// written.
        /// </summary>
        private ChargeBearerType1Code chrgBrField;

        /// <summary>
        /// This stays false until ChrgBrSpecified is set or the serializer reads a ChrgBr element.
        /// A new instance therefore writes no ChrgBr, even after ChrgBr is assigned.
        /// </summary>
        private bool chrgBrFieldSpecified;

        private Cheque6 chqInstrField;

        private PartyIdentification32 ultmtDbtrField;

        private BranchAndFinancialInstitutionIdentification4 intrmyAgt1Field;

        private CashAccount16 intrmyAgt1AcctField;

        private BranchAndFinancialInstitutionIdentification4 intrmyAgt2Field;

        private CashAccount16 intrmyAgt2AcctField;

        private BranchAndFinancialInstitutionIdentification4 intrmyAgt3Field;

        private CashAccount16 intrmyAgt3AcctField;

        private BranchAndFinancialInstitutionIdentification4 cdtrAgtField;

        private CashAccount16 cdtrAgtAcctField;

        private PartyIdentification32 cdtrField;

        private CashAccount16 cdtrAcctField;

        private PartyIdentification32 ultmtCdtrField;

        /// <summary>
        /// Each array item becomes one sibling element, in array order. A null array produces no
        /// element at all.
        /// </summary>
        private InstructionForCreditorAgent1[] instrForCdtrAgtField;

        private string instrForDbtrAgtField;

        private Purpose2Choice purpField;

        private RegulatoryReporting3[] rgltryRptgField;

        private TaxInformation3 taxField;

        private RemittanceLocation2[] rltdRmtInfField;

        private RemittanceInformation5 rmtInfField;

        /// <summary>
        /// The Order numbers run from 0 to 24 across this class and set the output sequence. Once
        /// one member carries an Order, XmlSerializer requires it on every serialized member, so
        /// any element added here needs its own number, and inserting one in the middle means
        /// renumbering the later ones.
        /// </summary>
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
        public PaymentTypeInformation19 PmtTpInf {
            get {
                return this.pmtTpInfField;
            }
            set {
                this.pmtTpInfField = value;
            }
        }
        
        /// <summary>
        /// The choice between an instructed amount and an equivalent amount is made inside
        /// AmountType3Choice. This property only carries the wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Amt", Order=2)]
        public AmountType3Choice Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("XchgRateInf", Order=3)]
        public ExchangeRateInformation1 XchgRateInf {
            get {
                return this.xchgRateInfField;
            }
            set {
                this.xchgRateInfField = value;
            }
        }
        
        /// <summary>
        /// Assigning this alone writes nothing. The serializer emits ChrgBr only while
        /// ChrgBrSpecified is true, so a code set with the flag left false gives no ChrgBr element
        /// in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ChrgBr", Order=4)]
        public ChargeBearerType1Code ChrgBr {
            get {
                return this.chrgBrField;
            }
            set {
                this.chrgBrField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer pairs it with ChrgBr
        /// through the name pattern "member name plus Specified", so renaming either property
        /// breaks the pairing.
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
        
        [System.Xml.Serialization.XmlElement("ChqInstr", Order=5)]
        public Cheque6 ChqInstr {
            get {
                return this.chqInstrField;
            }
            set {
                this.chqInstrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("UltmtDbtr", Order=6)]
        public PartyIdentification32 UltmtDbtr {
            get {
                return this.ultmtDbtrField;
            }
            set {
                this.ultmtDbtrField = value;
            }
        }
        
        /// <summary>
        /// The three intermediary agents are numbered slots, written at orders 7, 9 and 11, each
        /// followed directly by its account at 8, 10 and 12. Nothing here links an agent to its
        /// account, so an account set without its agent is still written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("IntrmyAgt1", Order=7)]
        public BranchAndFinancialInstitutionIdentification4 IntrmyAgt1 {
            get {
                return this.intrmyAgt1Field;
            }
            set {
                this.intrmyAgt1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("IntrmyAgt1Acct", Order=8)]
        public CashAccount16 IntrmyAgt1Acct {
            get {
                return this.intrmyAgt1AcctField;
            }
            set {
                this.intrmyAgt1AcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("IntrmyAgt2", Order=9)]
        public BranchAndFinancialInstitutionIdentification4 IntrmyAgt2 {
            get {
                return this.intrmyAgt2Field;
            }
            set {
                this.intrmyAgt2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("IntrmyAgt2Acct", Order=10)]
        public CashAccount16 IntrmyAgt2Acct {
            get {
                return this.intrmyAgt2AcctField;
            }
            set {
                this.intrmyAgt2AcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("IntrmyAgt3", Order=11)]
        public BranchAndFinancialInstitutionIdentification4 IntrmyAgt3 {
            get {
                return this.intrmyAgt3Field;
            }
            set {
                this.intrmyAgt3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("IntrmyAgt3Acct", Order=12)]
        public CashAccount16 IntrmyAgt3Acct {
            get {
                return this.intrmyAgt3AcctField;
            }
            set {
                this.intrmyAgt3AcctField = value;
            }
        }
        
        /// <summary>
        /// The creditor agent and its account take positions 13 and 14, ahead of the creditor party
        /// and the creditor account at 15 and 16.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CdtrAgt", Order=13)]
        public BranchAndFinancialInstitutionIdentification4 CdtrAgt {
            get {
                return this.cdtrAgtField;
            }
            set {
                this.cdtrAgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrAgtAcct", Order=14)]
        public CashAccount16 CdtrAgtAcct {
            get {
                return this.cdtrAgtAcctField;
            }
            set {
                this.cdtrAgtAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Cdtr", Order=15)]
        public PartyIdentification32 Cdtr {
            get {
                return this.cdtrField;
            }
            set {
                this.cdtrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CdtrAcct", Order=16)]
        public CashAccount16 CdtrAcct {
            get {
                return this.cdtrAcctField;
            }
            set {
                this.cdtrAcctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("UltmtCdtr", Order=17)]
        public PartyIdentification32 UltmtCdtr {
            get {
                return this.ultmtCdtrField;
            }
            set {
                this.ultmtCdtrField = value;
            }
        }
        
        /// <summary>
        /// Written without a wrapper: two items give two consecutive InstrForCdtrAgt elements at
        /// position 18, with no enclosing list element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("InstrForCdtrAgt", Order=18)]
        public InstructionForCreditorAgent1[] InstrForCdtrAgt {
            get {
                return this.instrForCdtrAgtField;
            }
            set {
                this.instrForCdtrAgtField = value;
            }
        }
        
        /// <summary>
        /// A single free-text string, unlike the creditor-agent instructions before it, which are
        /// an array. It is left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("InstrForDbtrAgt", Order=19)]
        public string InstrForDbtrAgt {
            get {
                return this.instrForDbtrAgtField;
            }
            set {
                this.instrForDbtrAgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Purp", Order=20)]
        public Purpose2Choice Purp {
            get {
                return this.purpField;
            }
            set {
                this.purpField = value;
            }
        }
        
        /// <summary>
        /// Same unwrapped pattern: each RegulatoryReporting3 item is written as its own RgltryRptg
        /// element at position 21.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RgltryRptg", Order=21)]
        public RegulatoryReporting3[] RgltryRptg {
            get {
                return this.rgltryRptgField;
            }
            set {
                this.rgltryRptgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Tax", Order=22)]
        public TaxInformation3 Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <summary>
        /// Each RemittanceLocation2 item becomes one RltdRmtInf element at position 23, before the
        /// single RmtInf.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RltdRmtInf", Order=23)]
        public RemittanceLocation2[] RltdRmtInf {
            get {
                return this.rltdRmtInfField;
            }
            set {
                this.rltdRmtInfField = value;
            }
        }
        
        /// <summary>
        /// This is the last element of the transfer. Anything that must follow it needs an Order
        /// above 24.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RmtInf", Order=24)]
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
    /// Amount of the transfer: the instructed amount or an equivalent amount in another currency.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "AmountType3Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class AmountType3Choice {
        
        /// <summary>
        /// Both members are reference types, so either one can be left null to omit it.
        /// </summary>
        private ActiveOrHistoricCurrencyAndAmount instdAmtField;

        private EquivalentAmount2 eqvtAmtField;

        /// <summary>
        /// Nothing here keeps the two members exclusive. Each member that is non-null is written,
        /// InstdAmt first. On reading, only the property that matches the element found is filled.
        /// </summary>
        [System.Xml.Serialization.XmlElement("InstdAmt", Order=0)]
        public ActiveOrHistoricCurrencyAndAmount InstdAmt {
            get {
                return this.instdAmtField;
            }
            set {
                this.instdAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("EqvtAmt", Order=1)]
        public EquivalentAmount2 EqvtAmt {
            get {
                return this.eqvtAmtField;
            }
            set {
                this.eqvtAmtField = value;
            }
        }
    }
    
    /// <summary>
    /// Amount in a currency other than the transfer currency, with the currency of transfer.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "EquivalentAmount2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class EquivalentAmount2 {
        
        /// <summary>
        /// The amount is in a currency other than the transfer currency. The transfer currency
        /// itself is carried separately in ccyOfTrfField.
        /// </summary>
        private ActiveOrHistoricCurrencyAndAmount amtField;

        private string ccyOfTrfField;

        [System.Xml.Serialization.XmlElement("Amt", Order=0)]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        /// <summary>
        /// A plain string written as given. This class does no format or length check on the
        /// currency code.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CcyOfTrf", Order=1)]
        public string CcyOfTrf {
            get {
                return this.ccyOfTrfField;
            }
            set {
                this.ccyOfTrfField = value;
            }
        }
    }
    
    /// <summary>
    /// Exchange rate agreed for the transfer. XchgRate and RateTp need their Specified flags.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ExchangeRateInformation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class ExchangeRateInformation1 {
        
        /// <summary>
        /// A decimal defaults to 0 and cannot be null, so absence is signalled only through
        /// xchgRateFieldSpecified.
        /// </summary>
        private decimal xchgRateField;

        private bool xchgRateFieldSpecified;

        private ExchangeRateType1Code rateTpField;

        private bool rateTpFieldSpecified;

        private string ctrctIdField;

        /// <summary>
        /// XmlSerializer writes the decimal in culture-independent form (for example 1.0825, with a
        /// dot whatever the thread culture), and only while XchgRateSpecified is true. A rate left
        /// at 0 with the flag false is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElement("XchgRate", Order=0)]
        public decimal XchgRate {
            get {
                return this.xchgRateField;
            }
            set {
                this.xchgRateField = value;
            }
        }
        
        /// <summary>
        /// This flag pairs with XchgRate by name. Reading an XchgRate element sets it to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool XchgRateSpecified {
            get {
                return this.xchgRateFieldSpecified;
            }
            set {
                this.xchgRateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Works like XchgRate: the enum value is written as its XML name only while
        /// RateTpSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RateTp", Order=1)]
        public ExchangeRateType1Code RateTp {
            get {
                return this.rateTpField;
            }
            set {
                this.rateTpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool RateTpSpecified {
            get {
                return this.rateTpFieldSpecified;
            }
            set {
                this.rateTpFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A string reference that is omitted while null. It needs no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CtrctId", Order=2)]
        public string CtrctId {
            get {
                return this.ctrctIdField;
            }
            set {
                this.ctrctIdField = value;
            }
        }
    }
    
    /// <summary>
    /// Cheque instruction for a credit transfer paid by cheque. The enum and date members need
    /// their Specified flags; MemoFld repeats (up to 2).
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "Cheque6", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class Cheque6 {
        
        /// <summary>
        /// The three value-typed members of the cheque (ChqTp, InstrPrty and ChqMtrtyDt) each carry
        /// their own Specified field, because none of them can be null.
        /// </summary>
        private ChequeType2Code chqTpField;

        private bool chqTpFieldSpecified;

        private string chqNbField;

        private NameAndAddress10 chqFrField;

        /// <summary>
        /// The delivery method is a nested choice object. A null here omits DlvryMtd completely.
        /// </summary>
        private ChequeDeliveryMethod1Choice dlvryMtdField;

        private NameAndAddress10 dlvrToField;

        private Priority2Code instrPrtyField;

        private bool instrPrtyFieldSpecified;

        private System.DateTime chqMtrtyDtField;

        private bool chqMtrtyDtFieldSpecified;

        private string frmsCdField;

        private string[] memoFldField;

        private string rgnlClrZoneField;

        private string prtLctnField;

        /// <summary>
        /// Written only while ChqTpSpecified is true. Otherwise the element is dropped, whatever
        /// value the enum holds.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ChqTp", Order=0)]
        public ChequeType2Code ChqTp {
            get {
                return this.chqTpField;
            }
            set {
                this.chqTpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool ChqTpSpecified {
            get {
                return this.chqTpFieldSpecified;
            }
            set {
                this.chqTpFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ChqNb", Order=1)]
        public string ChqNb {
            get {
                return this.chqNbField;
            }
            set {
                this.chqNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ChqFr", Order=2)]
        public NameAndAddress10 ChqFr {
            get {
                return this.chqFrField;
            }
            set {
                this.chqFrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DlvryMtd", Order=3)]
        public ChequeDeliveryMethod1Choice DlvryMtd {
            get {
                return this.dlvryMtdField;
            }
            set {
                this.dlvryMtdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("DlvrTo", Order=4)]
        public NameAndAddress10 DlvrTo {
            get {
                return this.dlvrToField;
            }
            set {
                this.dlvrToField = value;
            }
        }
        
        /// <summary>
        /// The same pattern as ChqTp: InstrPrty is emitted only while InstrPrtySpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElement("InstrPrty", Order=5)]
        public Priority2Code InstrPrty {
            get {
                return this.instrPrtyField;
            }
            set {
                this.instrPrtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool InstrPrtySpecified {
            get {
                return this.instrPrtyFieldSpecified;
            }
            set {
                this.instrPrtyFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// With DataType "date" the serializer writes only the calendar date in yyyy-MM-dd form,
        /// and the time of day is dropped on output. A value read back has its time at midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ChqMtrtyDt", DataType="date", Order=6)]
        public System.DateTime ChqMtrtyDt {
            get {
                return this.chqMtrtyDtField;
            }
            set {
                this.chqMtrtyDtField = value;
            }
        }
        
        /// <summary>
        /// Without this flag the default DateTime would never be written. With it set to true, even
        /// an unassigned date is written, as DateTime's default value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ChqMtrtyDtSpecified {
            get {
                return this.chqMtrtyDtFieldSpecified;
            }
            set {
                this.chqMtrtyDtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("FrmsCd", Order=7)]
        public string FrmsCd {
            get {
                return this.frmsCdField;
            }
            set {
                this.frmsCdField = value;
            }
        }
        
        /// <summary>
        /// Each string becomes one MemoFld element at position 8. This class does not check the
        /// length of the array, so any number of items assigned is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("MemoFld", Order=8)]
        public string[] MemoFld {
            get {
                return this.memoFldField;
            }
            set {
                this.memoFldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("RgnlClrZone", Order=9)]
        public string RgnlClrZone {
            get {
                return this.rgnlClrZoneField;
            }
            set {
                this.rgnlClrZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PrtLctn", Order=10)]
        public string PrtLctn {
            get {
                return this.prtLctnField;
            }
            set {
                this.prtLctnField = value;
            }
        }
    }
    
    /// <summary>
    /// How and to whom the cheque is delivered, as a code (needs CdSpecified) or free text.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ChequeDeliveryMethod1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class ChequeDeliveryMethod1Choice {
        
        /// <summary>
        /// The code is an enum and needs cdFieldSpecified, while the free-text alternative is a
        /// string that is omitted while null.
        /// </summary>
        private ChequeDelivery1Code cdField;

        private bool cdFieldSpecified;

        private string prtryField;

        /// <summary>
        /// Emitted only while CdSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public ChequeDelivery1Code Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        /// <summary>
        /// Pairs with Cd by name. The serializer sets it to true when it reads a Cd element.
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
        
        /// <summary>
        /// Written whenever it is non-null. Because nothing here keeps the two exclusive, setting
        /// both Prtry and a flagged Cd writes both elements, Cd first.
        /// </summary>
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
}
