/*
 * Gives a remittance location an XML mapping, writing an identifier, a location method, an
 * electronic address and a postal address in Order 0 to 3. RmtLctnMtd is written only while
 * RmtLctnMtdSpecified is true, and reading that element sets the flag. The two strings are left
 * out while null. Nothing here links the chosen method to which address is filled in, so each one
 * is written or left out on its own.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "RemittanceLocation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class RemittanceLocation1
    {

        private string rmtIdField;

        private RemittanceLocationMethod1Code rmtLctnMtdField;

        /// <summary>
        /// This flag must be set true alongside RmtLctnMtd. Otherwise the method element is omitted
        /// even though a value is held.
        /// </summary>
        private bool rmtLctnMtdFieldSpecified;

        private string rmtLctnElctrncAdrField;

        private NameAndAddress3 rmtLctnPstlAdrField;

        [System.Xml.Serialization.XmlElementAttribute("RmtId", Order = 0)]
        public string RmtId
        {
            get
            {
                return this.rmtIdField;
            }
            set
            {
                this.rmtIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RmtLctnMtd", Order = 1)]
        public RemittanceLocationMethod1Code RmtLctnMtd
        {
            get
            {
                return this.rmtLctnMtdField;
            }
            set
            {
                this.rmtLctnMtdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RmtLctnMtdSpecified
        {
            get
            {
                return this.rmtLctnMtdFieldSpecified;
            }
            set
            {
                this.rmtLctnMtdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RmtLctnElctrncAdr", Order = 2)]
        public string RmtLctnElctrncAdr
        {
            get
            {
                return this.rmtLctnElctrncAdrField;
            }
            set
            {
                this.rmtLctnElctrncAdrField = value;
            }
        }

        /// <summary>
        /// Whatever RmtLctnPstlAdr holds is nested under this element by NameAndAddress3's own
        /// mapping. This class does not inspect it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RmtLctnPstlAdr", Order = 3)]
        public NameAndAddress3 RmtLctnPstlAdr
        {
            get
            {
                return this.rmtLctnPstlAdrField;
            }
            set
            {
                this.rmtLctnPstlAdrField = value;
            }
        }
    }
}
