namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Unique and unambiguous identification for the account between the account owner and the account servicing institution.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "AccountIdentification4Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class AccountIdentification4Choice
    {

        /// <summary>
        /// Nothing here keeps IBAN and Othr from both being set. Every non-null member is written,
        /// IBAN first.
        /// </summary>
        private string ibanField;

        /// <summary>
        /// The IBAN string is written exactly as given; this class does no format check.
        /// </summary>
        private GenericAccountIdentification1 othrField;

        /// <summary>
        /// Identification assigned by an institution to identify an account. Usage: This identification is a registered IBAN as defined by ISO 13616.
        /// </summary>
        [System.Xml.Serialization.XmlElement("IBAN", Order = 0)]
        public string IBAN
        {
            get
            {
                return this.ibanField;
            }
            set
            {
                this.ibanField = value;
            }
        }

        /// <summary>
        /// Unambiguous identification of an account using an identification scheme.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Othr", Order = 1)]
        public GenericAccountIdentification1 Othr
        {
            get
            {
                return this.othrField;
            }
            set
            {
                this.othrField = value;
            }
        }
    }
}
