namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Specifies the nature, or use of the account.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "CashAccountType2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class CashAccountType2
    {

        /// <summary>
        /// CashAccountType4Code is a value type, so Cd is not written unless CdSpecified is true,
        /// whatever its value. Reading sets the flag when Cd is present.
        /// </summary>
        private CashAccountType4Code cdField;

        private bool cdSpecifiedField;

        /// <summary>
        /// Free-text alternative to Cd. It is omitted when null and is not cleared when Cd is set.
        /// </summary>
        private string prtryField;

        /// <summary>
        /// Nature or use of the account in a coded form.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Cd", Order = 0)]
        public CashAccountType4Code Cd
        {
            get
            {
                return this.cdField;
            }
            set
            {
                this.cdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool CdSpecified
        {
            get
            {
                return this.cdSpecifiedField;
            }
            set
            {
                this.cdSpecifiedField = value;
            }
        }

        /// <summary>
        /// Nature or use of the account in a free text form.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Prtry", Order = 1)]
        public string Prtry
        {
            get
            {
                return this.prtryField;
            }
            set
            {
                this.prtryField = value;
            }
        }
    }
}
