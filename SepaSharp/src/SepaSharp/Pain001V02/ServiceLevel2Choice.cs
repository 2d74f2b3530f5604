/*
 * Gives a service level an XML mapping as a Cd code followed by a Prtry string. Cd is written only
 * while CdSpecified is true, and Prtry only while it is non-null. The class itself lets both
 * appear if a caller sets both.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "ServiceLevel2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class ServiceLevel2Choice
    {

        /// <summary>
        /// Cd is typed ServiceLevel1Code rather than string and is paired with CdSpecified, whereas
        /// Purpose1Choice.Cd relies on null alone.
        /// </summary>
        private ServiceLevel1Code cdField;

        /// <summary>
        /// This flag starts false, so a Cd assigned on its own is never written.
        /// </summary>
        private bool cdFieldSpecified;

        private string prtryField;

        [System.Xml.Serialization.XmlElementAttribute("Cd", Order = 0)]
        public ServiceLevel1Code Cd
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
    }
}
