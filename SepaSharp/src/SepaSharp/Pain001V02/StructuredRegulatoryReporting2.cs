/*
 * Gives structured regulatory details an XML mapping as a Cd string, an Amt amount and an Inf
 * string, written in Order 0 to 2. The two strings are omitted while null.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "StructuredRegulatoryReporting2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class StructuredRegulatoryReporting2
    {

        /// <summary>
        /// Cd is a plain string, so no Specified flag is needed. Null alone means the element is
        /// absent.
        /// </summary>
        private string cdField;

        private CurrencyAndAmount amtField;

        private string infField;

        [System.Xml.Serialization.XmlElementAttribute("Cd", Order = 0)]
        public string Cd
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

        /// <summary>
        /// The amount's XML form comes from CurrencyAndAmount. This class only places it under Amt,
        /// between Cd and Inf.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Amt", Order = 1)]
        public CurrencyAndAmount Amt
        {
            get
            {
                return this.amtField;
            }
            set
            {
                this.amtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Inf", Order = 2)]
        public string Inf
        {
            get
            {
                return this.infField;
            }
            set
            {
                this.infField = value;
            }
        }
    }
}
