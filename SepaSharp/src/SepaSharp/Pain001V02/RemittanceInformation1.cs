/*
 * Gives remittance information an XML mapping as two repeated lists. All Ustrd strings are written
 * first, then all Strd structured entries, each item as its own element with no wrapper.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "RemittanceInformation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class RemittanceInformation1
    {

        /// <summary>
        /// A null array and an empty array both write no Ustrd elements.
        /// </summary>
        private string[] ustrdField;

        private StructuredRemittanceInformation6[] strdField;

        [System.Xml.Serialization.XmlElementAttribute("Ustrd", Order = 0)]
        public string[] Ustrd
        {
            get
            {
                return this.ustrdField;
            }
            set
            {
                this.ustrdField = value;
            }
        }

        /// <summary>
        /// Each StructuredRemittanceInformation6 in the array is written as one Strd element, after
        /// every Ustrd element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Strd", Order = 1)]
        public StructuredRemittanceInformation6[] Strd
        {
            get
            {
                return this.strdField;
            }
            set
            {
                this.strdField = value;
            }
        }
    }
}
