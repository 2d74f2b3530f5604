/*
 * Gives a purpose element an XML mapping as two string children, Cd then Prtry. Each is written
 * only when it is non-null, so the caller's assignments decide which of them appear.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "Purpose1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class Purpose1Choice
    {

        private string cdField;

        private string prtryField;

        /// <summary>
        /// Cd is a plain string here, so any text is accepted and null alone marks it absent.
        /// </summary>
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
