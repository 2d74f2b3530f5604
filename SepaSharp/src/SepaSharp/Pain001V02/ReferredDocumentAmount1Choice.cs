/*
 * Gives a referred-document amount element an XML mapping through five CurrencyAndAmount
 * properties: DuePyblAmt, DscntApldAmt, RmtdAmt, CdtNoteAmt and TaxAmt. They are written in that
 * order, as set by Order 0 to 4. None of them has a Specified flag, so the output depends only on
 * what each property holds. Nothing in the class limits how many of the five are used.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "ReferredDocumentAmount1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class ReferredDocumentAmount1Choice
    {

        private CurrencyAndAmount duePyblAmtField;

        private CurrencyAndAmount dscntApldAmtField;

        private CurrencyAndAmount rmtdAmtField;

        private CurrencyAndAmount cdtNoteAmtField;

        private CurrencyAndAmount taxAmtField;

        /// <summary>
        /// Element names come from the attribute string, not the property name. Renaming the
        /// property leaves the XML unchanged, but editing the string changes it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DuePyblAmt", Order = 0)]
        public CurrencyAndAmount DuePyblAmt
        {
            get
            {
                return this.duePyblAmtField;
            }
            set
            {
                this.duePyblAmtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DscntApldAmt", Order = 1)]
        public CurrencyAndAmount DscntApldAmt
        {
            get
            {
                return this.dscntApldAmtField;
            }
            set
            {
                this.dscntApldAmtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RmtdAmt", Order = 2)]
        public CurrencyAndAmount RmtdAmt
        {
            get
            {
                return this.rmtdAmtField;
            }
            set
            {
                this.rmtdAmtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CdtNoteAmt", Order = 3)]
        public CurrencyAndAmount CdtNoteAmt
        {
            get
            {
                return this.cdtNoteAmtField;
            }
            set
            {
                this.cdtNoteAmtField = value;
            }
        }

        /// <summary>
        /// TaxAmt is last at Order 4. A new amount element placed after it would take Order 5 to
        /// keep the sequence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TaxAmt", Order = 4)]
        public CurrencyAndAmount TaxAmt
        {
            get
            {
                return this.taxAmtField;
            }
            set
            {
                this.taxAmtField = value;
            }
        }
    }
}
