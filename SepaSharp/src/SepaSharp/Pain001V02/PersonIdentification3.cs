/*
 * Gives a person identification block of pain.001.001.02 an XML mapping through eleven properties,
 * written as child elements in Order 0 to 10. Nine of the properties are plain strings, and the
 * other two are DtAndPlcOfBirth and OthrId. No property has a Specified flag, so each string
 * element appears only when its value is non-null, and reading leaves any absent string null.
 * Nothing in the class checks the values or how many are set. Every non-null value is written
 * exactly as it is held.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "PersonIdentification3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class PersonIdentification3
    {

        /// <summary>
        /// This string field and the others start null, so a fresh instance writes none of its
        /// string elements.
        /// </summary>
        private string drvrsLicNbField;

        private string cstmrNbField;

        private string sclSctyNbField;

        private string alnRegnNbField;

        private string psptNbField;

        private string taxIdNbField;

        private string idntyCardNbField;

        private string mplyrIdNbField;

        private DateAndPlaceOfBirth dtAndPlcOfBirthField;

        private GenericIdentification4 othrIdField;

        private string issrField;

        /// <summary>
        /// An empty string is not null, so it is still written, as an empty DrvrsLicNb element.
        /// Only null leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DrvrsLicNb", Order = 0)]
        public string DrvrsLicNb
        {
            get
            {
                return this.drvrsLicNbField;
            }
            set
            {
                this.drvrsLicNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CstmrNb", Order = 1)]
        public string CstmrNb
        {
            get
            {
                return this.cstmrNbField;
            }
            set
            {
                this.cstmrNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SclSctyNb", Order = 2)]
        public string SclSctyNb
        {
            get
            {
                return this.sclSctyNbField;
            }
            set
            {
                this.sclSctyNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AlnRegnNb", Order = 3)]
        public string AlnRegnNb
        {
            get
            {
                return this.alnRegnNbField;
            }
            set
            {
                this.alnRegnNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PsptNb", Order = 4)]
        public string PsptNb
        {
            get
            {
                return this.psptNbField;
            }
            set
            {
                this.psptNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TaxIdNb", Order = 5)]
        public string TaxIdNb
        {
            get
            {
                return this.taxIdNbField;
            }
            set
            {
                this.taxIdNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IdntyCardNb", Order = 6)]
        public string IdntyCardNb
        {
            get
            {
                return this.idntyCardNbField;
            }
            set
            {
                this.idntyCardNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MplyrIdNb", Order = 7)]
        public string MplyrIdNb
        {
            get
            {
                return this.mplyrIdNbField;
            }
            set
            {
                this.mplyrIdNbField = value;
            }
        }

        /// <summary>
        /// Whatever DtAndPlcOfBirth holds is nested under this element using that type's own
        /// mapping. This class adds nothing to it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DtAndPlcOfBirth", Order = 8)]
        public DateAndPlaceOfBirth DtAndPlcOfBirth
        {
            get
            {
                return this.dtAndPlcOfBirthField;
            }
            set
            {
                this.dtAndPlcOfBirthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OthrId", Order = 9)]
        public GenericIdentification4 OthrId
        {
            get
            {
                return this.othrIdField;
            }
            set
            {
                this.othrIdField = value;
            }
        }

        /// <summary>
        /// Issr is written last, after DtAndPlcOfBirth and OthrId. A new element inserted before it
        /// would need the Order values behind it renumbered to keep the sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Issr", Order = 10)]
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
