/*
 * Gives a regulatory authority an XML mapping as two strings, AuthrtyNm then AuthrtyCtry. Each
 * string is left out while it is null.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "RegulatoryAuthority", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class RegulatoryAuthority
    {

        private string authrtyNmField;

        private string authrtyCtryField;

        [System.Xml.Serialization.XmlElementAttribute("AuthrtyNm", Order = 0)]
        public string AuthrtyNm
        {
            get
            {
                return this.authrtyNmField;
            }
            set
            {
                this.authrtyNmField = value;
            }
        }

        /// <summary>
        /// The country string is written exactly as assigned. No check here ties it to any code
        /// list or length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AuthrtyCtry", Order = 1)]
        public string AuthrtyCtry
        {
            get
            {
                return this.authrtyCtryField;
            }
            set
            {
                this.authrtyCtryField = value;
            }
        }
    }
}
