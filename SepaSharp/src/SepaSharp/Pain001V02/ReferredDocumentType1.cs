/*
 * Gives a referred document type an XML mapping as a Cd code, a Prtry string and an Issr string,
 * in that order. Cd is written only while CdSpecified is true, and reading a Cd element sets that
 * flag. The two strings are written whenever they are non-null, so all three can appear together
 * if a caller sets them.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "ReferredDocumentType1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class ReferredDocumentType1
    {

        private DocumentType2Code cdField;

        /// <summary>
        /// This flag starts false, so a Cd that is assigned without it is dropped on output.
        /// </summary>
        private bool cdFieldSpecified;

        private string prtryField;

        private string issrField;

        [System.Xml.Serialization.XmlElementAttribute("Cd", Order = 0)]
        public DocumentType2Code Cd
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified
        {
            get
            {
                return this.cdFieldSpecified;
            }
            set
            {
                this.cdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Prtry", Order = 1)]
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

        /// <summary>
        /// Issr follows Prtry and is written whenever it is non-null, whether or not Cd is used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Issr", Order = 2)]
        public string Issr
        {
            get
            {
                return this.issrField;
            }
            set
            {
                this.issrField = value;
            }
        }
    }
}
