/*
 * Gives a referred-document reference an XML mapping: first a ReferredDocumentType1 under
 * RfrdDocTp, then the document number string under RfrdDocNb. Each is omitted while null.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "ReferredDocumentInformation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class ReferredDocumentInformation1
    {

        private ReferredDocumentType1 rfrdDocTpField;

        private string rfrdDocNbField;

        [System.Xml.Serialization.XmlElementAttribute("RfrdDocTp", Order = 0)]
        public ReferredDocumentType1 RfrdDocTp
        {
            get
            {
                return this.rfrdDocTpField;
            }
            set
            {
                this.rfrdDocTpField = value;
            }
        }

        /// <summary>
        /// The number is held as a string, so values such as leading zeros are kept exactly as
        /// given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RfrdDocNb", Order = 1)]
        public string RfrdDocNb
        {
            get
            {
                return this.rfrdDocNbField;
            }
            set
            {
                this.rfrdDocNbField = value;
            }
        }
    }
}
