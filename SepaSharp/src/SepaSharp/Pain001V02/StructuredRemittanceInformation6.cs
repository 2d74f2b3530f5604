/*
 * Gives one structured remittance entry an XML mapping, writing a referred document, its related
 * date, a list of amounts, a creditor reference, invoicer and invoicee parties, and additional
 * text in Order 0 to 6. The date is a DateTime value, so RfrdDocRltdDtSpecified decides whether it
 * is written and is set when a date is read. RfrdDocInf, RfrdDocAmt and AddtlRmtInf are left out
 * while null. RfrdDocAmt writes one element per array item.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "StructuredRemittanceInformation6", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class StructuredRemittanceInformation6
    {

        private ReferredDocumentInformation1 rfrdDocInfField;

        /// <summary>
        /// This field defaults to DateTime.MinValue. That value is not written unless the Specified
        /// flag is also set.
        /// </summary>
        private System.DateTime rfrdDocRltdDtField;

        /// <summary>
        /// This flag starts false. It must be set true with the date, or RfrdDocRltdDt is dropped
        /// from the output.
        /// </summary>
        private bool rfrdDocRltdDtFieldSpecified;

        private ReferredDocumentAmount1Choice[] rfrdDocAmtField;

        private CreditorReferenceInformation1 cdtrRefInfField;

        private PartyIdentification8 invcrField;

        private PartyIdentification8 invceeField;

        private string addtlRmtInfField;

        [System.Xml.Serialization.XmlElementAttribute("RfrdDocInf", Order = 0)]
        public ReferredDocumentInformation1 RfrdDocInf
        {
            get
            {
                return this.rfrdDocInfField;
            }
            set
            {
                this.rfrdDocInfField = value;
            }
        }

        /// <summary>
        /// DataType "date" makes XmlSerializer write only the date part, so any time of day is
        /// lost. A value at 14:30 on some day is written as that day alone, and reads back at
        /// midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RfrdDocRltdDt", DataType = "date", Order = 1)]
        public System.DateTime RfrdDocRltdDt
        {
            get
            {
                return this.rfrdDocRltdDtField;
            }
            set
            {
                this.rfrdDocRltdDtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RfrdDocRltdDtSpecified
        {
            get
            {
                return this.rfrdDocRltdDtFieldSpecified;
            }
            set
            {
                this.rfrdDocRltdDtFieldSpecified = value;
            }
        }

        /// <summary>
        /// Each array item becomes a separate RfrdDocAmt element. A null or empty array writes
        /// none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RfrdDocAmt", Order = 2)]
        public ReferredDocumentAmount1Choice[] RfrdDocAmt
        {
            get
            {
                return this.rfrdDocAmtField;
            }
            set
            {
                this.rfrdDocAmtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CdtrRefInf", Order = 3)]
        public CreditorReferenceInformation1 CdtrRefInf
        {
            get
            {
                return this.cdtrRefInfField;
            }
            set
            {
                this.cdtrRefInfField = value;
            }
        }

        /// <summary>
        /// Invcr and Invcee share the PartyIdentification8 type but are written under their own
        /// element names. Assigning the same value to both writes it once under each name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Invcr", Order = 4)]
        public PartyIdentification8 Invcr
        {
            get
            {
                return this.invcrField;
            }
            set
            {
                this.invcrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Invcee", Order = 5)]
        public PartyIdentification8 Invcee
        {
            get
            {
                return this.invceeField;
            }
            set
            {
                this.invceeField = value;
            }
        }

        /// <summary>
        /// AddtlRmtInf is a single string written last. An empty string still produces an empty
        /// element, and only null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddtlRmtInf", Order = 6)]
        public string AddtlRmtInf
        {
            get
            {
                return this.addtlRmtInfField;
            }
            set
            {
                this.addtlRmtInfField = value;
            }
        }
    }
}
