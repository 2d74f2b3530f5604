namespace SepaSharp.Pain008V02
{
    /// <summary>
    /// Name of the identification scheme.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "AccountSchemeName1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class AccountSchemeName1Choice
    {

        /// <summary>
        /// Cd and Prtry are independent strings that the class does not make exclusive. Whichever
        /// are non-null are written, Cd first.
        /// </summary>
        private string cdField;

        /// <summary>
        /// Cd is a string, not an enum, so any code value passes through unchecked.
        /// </summary>
        private string prtryField;

        /// <summary>
        /// Name of the identification scheme, in a coded form as published in an external list.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Cd", Order = 0)]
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
        /// Name of the identification scheme, in a free text form.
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
