/*
 * XmlSerializer classes for the building blocks of a pain.001.001.02 credit transfer: payment ids,
 * amounts with their currency, exchange rate, instructions to the creditor agent, local instrument
 * and tax data. Each class keeps plain private fields behind properties, and the Order on each
 * XmlElement fixes the element sequence the schema expects. Where a value-type member may be
 * absent, it is paired with an XmlIgnore XSpecified flag; XmlSerializer reads that flag to decide
 * whether to write the member and sets it when it reads the member back. Reference members left
 * null are not written. CurrencyAndAmount is reused wherever an amount appears.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V02 {
    /// <summary>
    /// Instruction id and end-to-end id of a payment.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PaymentIdentification1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class PaymentIdentification1  {
        /// <summary>
        /// A null id is not written.
        /// </summary>
        private string instrId;
        private string endToEndId;

        /// <summary>
        /// Order must be given on every element member of a type; XmlSerializer rejects a type that
        /// orders some of its members and not others.
        /// </summary>
        [XmlElement("InstrId", Order = 0)]
        public string InstrId {
            get { return this.instrId; }
            set { this.instrId = value; }
        }

        [XmlElement("EndToEndId", Order = 1)]
        public string EndToEndId {
            get { return this.endToEndId; }
            set { this.endToEndId = value; }
        }
    }
    /// <summary>
    /// Amount of the transfer: the instructed amount or an equivalent amount in another currency.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "AmountType2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class AmountType2Choice  {
        /// <summary>
        /// This is a choice: set one of the two; a null member is not written, so leaving the other
        /// null keeps the output to one element.
        /// </summary>
        private CurrencyAndAmount instdAmt;
        private EquivalentAmount eqvtAmt;

        [XmlElement("InstdAmt", Order = 0)]
        public CurrencyAndAmount InstdAmt {
            get { return this.instdAmt; }
            set { this.instdAmt = value; }
        }

        [XmlElement("EqvtAmt", Order = 1)]
        public EquivalentAmount EqvtAmt {
            get { return this.eqvtAmt; }
            set { this.eqvtAmt = value; }
        }
    }
    /// <summary>
    /// An amount with its currency: Ccy as attribute, the amount as element text, written without
    /// regard to culture and with its own scale.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CurrencyAndAmount", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class CurrencyAndAmount  {
        /// <summary>
        /// An attribute needs no Order; Ccy is written on the same element as the amount.
        /// </summary>
        private string ccy;
        private decimal value;

        [XmlAttribute("Ccy")]
        public string Ccy {
            get { return this.ccy; }
            set { this.ccy = value; }
        }

        /// <summary>
        /// The decimal is written as element content, e.g. 12.50m as "12.50" and 12.5m as "12.5";
        /// with no Specified flag, an unset amount is written as 0.
        /// </summary>
        [XmlText]
        public decimal Value {
            get { return this.value; }
            set { this.value = value; }
        }
    }
    /// <summary>
    /// Exchange rate agreed for the transfer. XchgRate and RateTp need their Specified flags.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ExchangeRateInformation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class ExchangeRateInformation1  {
        private decimal xchgRate;
        /// <summary>
        /// False by default, so XchgRate is left out until this is set to true, whatever value it
        /// holds.
        /// </summary>
        private bool xchgRateSpecified;
        private ExchangeRateType1Code rateTp;
        /// <summary>
        /// The same rule as xchgRateSpecified, applied to RateTp.
        /// </summary>
        private bool rateTpSpecified;
        /// <summary>
        /// A string, so it has no flag and is omitted when null.
        /// </summary>
        private string ctrctId;

        [XmlElement("XchgRate", Order = 0)]
        public decimal XchgRate {
            get { return this.xchgRate; }
            set { this.xchgRate = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML; XmlSerializer matches the Specified suffix to
        /// XchgRate.
        /// </summary>
        [XmlIgnore]
        public bool XchgRateSpecified {
            get { return this.xchgRateSpecified; }
            set { this.xchgRateSpecified = value; }
        }

        [XmlElement("RateTp", Order = 1)]
        public ExchangeRateType1Code RateTp {
            get { return this.rateTp; }
            set { this.rateTp = value; }
        }

        [XmlIgnore]
        public bool RateTpSpecified {
            get { return this.rateTpSpecified; }
            set { this.rateTpSpecified = value; }
        }

        [XmlElement("CtrctId", Order = 2)]
        public string CtrctId {
            get { return this.ctrctId; }
            set { this.ctrctId = value; }
        }
    }
    /// <summary>
    /// Instruction to the creditor agent, as a code Cd and free text InstrInf; Cd is written only
    /// when CdSpecified is true.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "InstructionForCreditorAgent1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class InstructionForCreditorAgent1  {
        private Instruction3Code cd;
        private bool cdSpecified;
        private string instrInf;

        [XmlElement("Cd", Order = 0)]
        public Instruction3Code Cd {
            get { return this.cd; }
            set { this.cd = value; }
        }

        [XmlIgnore]
        public bool CdSpecified {
            get { return this.cdSpecified; }
            set { this.cdSpecified = value; }
        }

        [XmlElement("InstrInf", Order = 1)]
        public string InstrInf {
            get { return this.instrInf; }
            set { this.instrInf = value; }
        }
    }
    /// <summary>
    /// Local instrument, as an external code (Cd) or free text (Prtry).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LocalInstrument1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class LocalInstrument1Choice  {
        /// <summary>
        /// Both members are strings; as with the amount choice, the one left null is not written.
        /// </summary>
        private string cd;
        private string prtry;

        [XmlElement("Cd", Order = 0)]
        public string Cd {
            get { return this.cd; }
            set { this.cd = value; }
        }

        [XmlElement("Prtry", Order = 1)]
        public string Prtry {
            get { return this.prtry; }
            set { this.prtry = value; }
        }
    }
    /// <summary>
    /// Tax details of a credit transfer: creditor and debtor tax ids, totals, date and tax types.
    /// TaxDt needs TaxDtSpecified.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TaxInformation2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class TaxInformation2  {
        private string cdtrTaxId;
        private string cdtrTaxTp;
        private string dbtrTaxId;
        private string taxRefNb;
        /// <summary>
        /// Both totals use CurrencyAndAmount, so each one carries its own Ccy attribute.
        /// </summary>
        private CurrencyAndAmount ttlTaxblBaseAmt;
        private CurrencyAndAmount ttlTaxAmt;
        /// <summary>
        /// With DataType date, only the year, month and day are written and the time of the
        /// DateTime is dropped.
        /// </summary>
        private System.DateTime taxDt;
        /// <summary>
        /// XmlSerializer sets this to true when it reads a TaxDt element.
        /// </summary>
        private bool taxDtSpecified;
        /// <summary>
        /// Each item is written as its own TaxTpInf element with no wrapper; a null array writes
        /// none.
        /// </summary>
        private TaxDetails[] taxTpInf;

        [XmlElement("CdtrTaxId", Order = 0)]
        public string CdtrTaxId {
            get { return this.cdtrTaxId; }
            set { this.cdtrTaxId = value; }
        }

        [XmlElement("CdtrTaxTp", Order = 1)]
        public string CdtrTaxTp {
            get { return this.cdtrTaxTp; }
            set { this.cdtrTaxTp = value; }
        }

        [XmlElement("DbtrTaxId", Order = 2)]
        public string DbtrTaxId {
            get { return this.dbtrTaxId; }
            set { this.dbtrTaxId = value; }
        }

        [XmlElement("TaxRefNb", Order = 3)]
        public string TaxRefNb {
            get { return this.taxRefNb; }
            set { this.taxRefNb = value; }
        }

        [XmlElement("TtlTaxblBaseAmt", Order = 4)]
        public CurrencyAndAmount TtlTaxblBaseAmt {
            get { return this.ttlTaxblBaseAmt; }
            set { this.ttlTaxblBaseAmt = value; }
        }

        [XmlElement("TtlTaxAmt", Order = 5)]
        public CurrencyAndAmount TtlTaxAmt {
            get { return this.ttlTaxAmt; }
            set { this.ttlTaxAmt = value; }
        }

        [XmlElement("TaxDt", DataType = "date", Order = 6)]
        public System.DateTime TaxDt {
            get { return this.taxDt; }
            set { this.taxDt = value; }
        }

        [XmlIgnore]
        public bool TaxDtSpecified {
            get { return this.taxDtSpecified; }
            set { this.taxDtSpecified = value; }
        }

        [XmlElement("TaxTpInf", Order = 7)]
        public TaxDetails[] TaxTpInf {
            get { return this.taxTpInf; }
            set { this.taxTpInf = value; }
        }
    }
    /// <summary>
    /// One tax type: category, rate, taxable base and amount. Rate needs RateSpecified.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TaxType", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class TaxType  {
        private string ctgyDesc;
        private decimal rate;
        /// <summary>
        /// An unset Rate is not written as 0, because Rate is left out unless this flag is true.
        /// </summary>
        private bool rateSpecified;
        private CurrencyAndAmount taxblBaseAmt;
        private CurrencyAndAmount amt;

        [XmlElement("CtgyDesc", Order = 0)]
        public string CtgyDesc {
            get { return this.ctgyDesc; }
            set { this.ctgyDesc = value; }
        }

        [XmlElement("Rate", Order = 1)]
        public decimal Rate {
            get { return this.rate; }
            set { this.rate = value; }
        }

        [XmlIgnore]
        public bool RateSpecified {
            get { return this.rateSpecified; }
            set { this.rateSpecified = value; }
        }

        [XmlElement("TaxblBaseAmt", Order = 2)]
        public CurrencyAndAmount TaxblBaseAmt {
            get { return this.taxblBaseAmt; }
            set { this.taxblBaseAmt = value; }
        }

        [XmlElement("Amt", Order = 3)]
        public CurrencyAndAmount Amt {
            get { return this.amt; }
            set { this.amt = value; }
        }
    }
}
