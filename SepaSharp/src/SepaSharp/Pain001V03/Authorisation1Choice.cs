namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Provides information on the type of authorisation obtained.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "Authorisation1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class Authorisation1Choice
    {

        /// <summary>
        /// Cd is an enum, so CdSpecified decides whether it is written. After reading, a false flag
        /// means no Cd element was present and Cd holds the zero value.
        /// </summary>
        private Authorisation1Code cdField;

        private bool cdSpecifiedField;

        /// <summary>
        /// Omitted when null. If both Cd and Prtry are set, both are written, Cd first.
        /// </summary>
        private string prtryField;

        /// <summary>
        /// Code to indicate the type of authorisation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Cd", Order = 0)]
        public Authorisation1Code Cd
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
        /// Additional information on the type of authorisation, in free format.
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
