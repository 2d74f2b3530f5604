/*
 * Gives tax details an XML mapping as a CertId string followed by a TaxTp element of type TaxType,
 * in Order 0 and 1.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "TaxDetails", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class TaxDetails
    {

        private string certIdField;

        private TaxType taxTpField;

        /// <summary>
        /// An empty CertId string is still written as an empty element. Only null leaves the
        /// element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CertId", Order = 0)]
        public string CertId
        {
            get
            {
                return this.certIdField;
            }
            set
            {
                this.certIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TaxTp", Order = 1)]
        public TaxType TaxTp
        {
            get
            {
                return this.taxTpField;
            }
            set
            {
                this.taxTpField = value;
            }
        }
    }
}
