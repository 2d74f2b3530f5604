namespace SepaSharp.Pain008V02
{
    /// <summary>
    /// Unambiguous identification of the account of the debtor to which a debit entry will be made as a result of the transaction.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "CashAccount16", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class CashAccount16
    {

        /// <summary>
        /// Id holds the IBAN or other identification; Tp, Ccy and Nm add detail. Each null member
        /// is left out, and those present are written in the order Id, Tp, Ccy, Nm.
        /// </summary>
        private AccountIdentification4Choice idField;

        private CashAccountType2 tpField;

        /// <summary>
        /// The currency is a plain string written as given; no code check happens here.
        /// </summary>
        private string ccyField;

        /// <summary>
        /// Free text. An empty string writes an empty Nm element rather than omitting it.
        /// </summary>
        private string nmField;

        /// <summary>
        /// Unique identification of an account, as assigned by the account servicer.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Id", Order = 0)]
        public AccountIdentification4Choice Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Specifies the nature, or use of the account.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Tp", Order = 1)]
        public CashAccountType2 Tp
        {
            get
            {
                return this.tpField;
            }
            set
            {
                this.tpField = value;
            }
        }

        /// <summary>
        /// Identification of the currency in which the account is held.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Ccy", Order = 2)]
        public string Ccy
        {
            get
            {
                return this.ccyField;
            }
            set
            {
                this.ccyField = value;
            }
        }

        /// <summary>
        /// Name of the account, as assigned by the account servicing institution, in agreement with the account owner in order to provide an additional means of identification of the account.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Nm", Order = 3)]
        public string Nm
        {
            get
            {
                return this.nmField;
            }
            set
            {
                this.nmField = value;
            }
        }
    }
}
