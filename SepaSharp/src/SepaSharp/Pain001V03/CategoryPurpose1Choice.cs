namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Specifies the high level purpose of the instruction based on a set of pre-defined categories.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "CategoryPurpose1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class CategoryPurpose1Choice
    {

        /// <summary>
        /// Both members are strings, so each is omitted when null and no Specified flag exists. Cd
        /// is not an enum, so codes pass through unchecked, and any non-null pair is written Cd
        /// then Prtry.
        /// </summary>
        private string cdField;

        private string prtryField;

        /// <summary>
        /// Category purpose, as published in an external category purpose code list.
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
        /// Category purpose, in a free text form.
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
