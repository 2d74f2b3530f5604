namespace SepaSharp.Pain008V02
{
    /// <summary>
    /// Information related to the tax remittance.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "TaxInformation3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class TaxInformation3
    {

        /// <summary>
        /// Reference-typed members left null are not written; the value-typed Dt and SeqNb depend
        /// on their Specified flags instead. Elements are written in the Order given on each
        /// property, which follows the schema sequence. A new property needs its own Order too,
        /// because XmlSerializer rejects a mix of ordered and unordered members.
        /// </summary>
        private TaxParty1 cdtrField;

        private TaxParty2 dbtrField;

        private string admstnZnField;

        private string refNbField;

        private string mtdField;

        private ActiveOrHistoricCurrencyAndAmount ttlTaxblBaseAmtField;

        private ActiveOrHistoricCurrencyAndAmount ttlTaxAmtField;

        /// <summary>
        /// Serialised as xs:date, so the time of day is dropped on writing, and a value read back
        /// has midnight as its time.
        /// </summary>
        private System.DateTime dtField;

        /// <summary>
        /// XmlSerializer writes Dt only while this is true, and sets it to true when a Dt element
        /// is read. After reading, false means the element was absent and Dt holds the default
        /// DateTime.
        /// </summary>
        private bool dtSpecifiedField;

        /// <summary>
        /// Zero is still written if SeqNbSpecified is true, and an unset flag omits the element
        /// whatever the value. For example, SeqNb = 3 with the flag false writes no SeqNb.
        /// </summary>
        private decimal seqNbField;

        private bool seqNbSpecifiedField;

        /// <summary>
        /// Each entry becomes its own Rcrd element directly under this one, with no wrapper
        /// element. A null or empty array writes none.
        /// </summary>
        private TaxRecord1[] rcrdField;

        /// <summary>
        /// Party to which the tax amount is due.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Cdtr", Order = 0)]
        public TaxParty1 Cdtr
        {
            get
            {
                return this.cdtrField;
            }
            set
            {
                this.cdtrField = value;
            }
        }

        /// <summary>
        /// Party that owes the tax amount.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Dbtr", Order = 1)]
        public TaxParty2 Dbtr
        {
            get
            {
                return this.dbtrField;
            }
            set
            {
                this.dbtrField = value;
            }
        }

        /// <summary>
        /// Tax Administration Zone falling under the responsibility of the tax authorities.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AdmstnZn", Order = 2)]
        public string AdmstnZn
        {
            get
            {
                return this.admstnZnField;
            }
            set
            {
                this.admstnZnField = value;
            }
        }

        /// <summary>
        /// Reference number.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RefNb", Order = 3)]
        public string RefNb
        {
            get
            {
                return this.refNbField;
            }
            set
            {
                this.refNbField = value;
            }
        }

        /// <summary>
        /// Payment methods.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Mtd", Order = 4)]
        public string Mtd
        {
            get
            {
                return this.mtdField;
            }
            set
            {
                this.mtdField = value;
            }
        }

        /// <summary>
        /// Total amount that the tax is calculated upon.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TtlTaxblBaseAmt", Order = 5)]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxblBaseAmt
        {
            get
            {
                return this.ttlTaxblBaseAmtField;
            }
            set
            {
                this.ttlTaxblBaseAmtField = value;
            }
        }

        /// <summary>
        /// Total amount that is to be remitted.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TtlTaxAmt", Order = 6)]
        public ActiveOrHistoricCurrencyAndAmount TtlTaxAmt
        {
            get
            {
                return this.ttlTaxAmtField;
            }
            set
            {
                this.ttlTaxAmtField = value;
            }
        }

        /// <summary>
        /// Date at which the tax amount is available.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Dt", DataType = "date", Order = 7)]
        public System.DateTime Dt
        {
            get
            {
                return this.dtField;
            }
            set
            {
                this.dtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool DtSpecified
        {
            get
            {
                return this.dtSpecifiedField;
            }
            set
            {
                this.dtSpecifiedField = value;
            }
        }

        /// <summary>
        /// Total number of sequences of Tax details supplied.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SeqNb", Order = 8)]
        public decimal SeqNb
        {
            get
            {
                return this.seqNbField;
            }
            set
            {
                this.seqNbField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool SeqNbSpecified
        {
            get
            {
                return this.seqNbSpecifiedField;
            }
            set
            {
                this.seqNbSpecifiedField = value;
            }
        }

        /// <summary>
        /// Set of elements used to provide details related to the tax record.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Rcrd", Order = 9)]
        public TaxRecord1[] Rcrd
        {
            get
            {
                return this.rcrdField;
            }
            set
            {
                this.rcrdField = value;
            }
        }
    }
}
