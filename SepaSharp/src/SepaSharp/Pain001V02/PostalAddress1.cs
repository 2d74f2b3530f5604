/*
 * Gives a pain.001.001.02 postal address an XML mapping as an address type, any number of address
 * lines and six single-string parts, written in Order 0 to 7. AdrTp is paired with AdrTpSpecified,
 * which decides whether that element is written and is set when the element is read. The string
 * and array properties are left out while null.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "PostalAddress1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class PostalAddress1
    {

        private AddressType2Code adrTpField;

        /// <summary>
        /// This flag starts false, so AdrTp is omitted until a caller sets the flag to true
        /// alongside the value.
        /// </summary>
        private bool adrTpFieldSpecified;

        private string[] adrLineField;

        private string strtNmField;

        private string bldgNbField;

        private string pstCdField;

        private string twnNmField;

        private string ctrySubDvsnField;

        private string ctryField;

        [System.Xml.Serialization.XmlElementAttribute("AdrTp", Order = 0)]
        public AddressType2Code AdrTp
        {
            get
            {
                return this.adrTpField;
            }
            set
            {
                this.adrTpField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdrTpSpecified
        {
            get
            {
                return this.adrTpFieldSpecified;
            }
            set
            {
                this.adrTpFieldSpecified = value;
            }
        }

        /// <summary>
        /// Because XmlElement is applied to an array, each item is written as its own AdrLine
        /// element, with no wrapping element. A null or empty array writes none. On reading, every
        /// AdrLine element found becomes one entry. For example, a two-item array yields two
        /// sibling AdrLine elements between AdrTp and StrtNm.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AdrLine", Order = 1)]
        public string[] AdrLine
        {
            get
            {
                return this.adrLineField;
            }
            set
            {
                this.adrLineField = value;
            }
        }

        /// <summary>
        /// StrtNm, BldgNb, PstCd, TwnNm and CtrySubDvsn can be set alongside AdrLine. The class
        /// writes whichever of them are non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StrtNm", Order = 2)]
        public string StrtNm
        {
            get
            {
                return this.strtNmField;
            }
            set
            {
                this.strtNmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BldgNb", Order = 3)]
        public string BldgNb
        {
            get
            {
                return this.bldgNbField;
            }
            set
            {
                this.bldgNbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PstCd", Order = 4)]
        public string PstCd
        {
            get
            {
                return this.pstCdField;
            }
            set
            {
                this.pstCdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TwnNm", Order = 5)]
        public string TwnNm
        {
            get
            {
                return this.twnNmField;
            }
            set
            {
                this.twnNmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CtrySubDvsn", Order = 6)]
        public string CtrySubDvsn
        {
            get
            {
                return this.ctrySubDvsnField;
            }
            set
            {
                this.ctrySubDvsnField = value;
            }
        }

        /// <summary>
        /// Ctry is a free string. It is written exactly as assigned, with no length or format check
        /// made here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Ctry", Order = 7)]
        public string Ctry
        {
            get
            {
                return this.ctryField;
            }
            set
            {
                this.ctryField = value;
            }
        }
    }
}
