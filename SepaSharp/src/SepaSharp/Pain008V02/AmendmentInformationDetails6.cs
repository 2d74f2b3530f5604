/*
 * Holds the original values of an amended direct-debit mandate as an XML-serializable object in
 * the pain.008.001.02 namespace. XmlSerializer reads and writes each property as the element named
 * in its attribute, in the order set by Order, from OrgnlMndtId to OrgnlFrqcy. The eight
 * reference-typed properties are simply left out of the XML while null. The date and the frequency
 * code are value types, so each is paired with a Specified flag that decides whether its element
 * is written at all.
 */
namespace SepaSharp.Pain008V02
{
    /// <summary>
    /// Amendment information related to the direct debit mandate.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "AmendmentInformationDetails6", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class AmendmentInformationDetails6
    {

        /// <summary>
        /// Plain string with no length or format check here; while null, the OrgnlMndtId element is
        /// left out.
        /// </summary>
        private string orgnlMndtIdField;

        private PartyIdentification32 orgnlCdtrSchmeIdField;

        /// <summary>
        /// Shares its type with orgnlDbtrAgtField, and the three CashAccount16 fields also share
        /// one account type, so creditor-side and debtor-side values are built from the same
        /// classes.
        /// </summary>
        private BranchAndFinancialInstitutionIdentification4 orgnlCdtrAgtField;

        private CashAccount16 orgnlCdtrAgtAcctField;

        private PartyIdentification32 orgnlDbtrField;

        private CashAccount16 orgnlDbtrAcctField;

        private BranchAndFinancialInstitutionIdentification4 orgnlDbtrAgtField;

        private CashAccount16 orgnlDbtrAgtAcctField;

        /// <summary>
        /// Written as an xs:date because of DataType date, so the time of day is dropped on output
        /// and is zero after reading.
        /// </summary>
        private System.DateTime orgnlFnlColltnDtField;

        /// <summary>
        /// Decides whether OrgnlFnlColltnDt is emitted. While it is false, which is its default,
        /// the element is omitted even if a date was assigned, so set it to true together with the
        /// date. On reading, XmlSerializer sets it to true only when the element is present.
        /// </summary>
        private bool orgnlFnlColltnDtSpecifiedField;

        /// <summary>
        /// An unset enum field holds the enum's zero value, which cannot signal absence, so
        /// presence is tracked in orgnlFrqcySpecifiedField instead.
        /// </summary>
        private Frequency1Code orgnlFrqcyField;

        /// <summary>
        /// Same role as orgnlFnlColltnDtSpecifiedField, but for OrgnlFrqcy: assigning OrgnlFrqcy
        /// alone does not make it appear in the output.
        /// </summary>
        private bool orgnlFrqcySpecifiedField;

        /// <summary>
        /// Original reference assigned to a mandate by the creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlMndtId", Order = 0)]
        public string OrgnlMndtId
        {
            get
            {
                return this.orgnlMndtIdField;
            }
            set
            {
                this.orgnlMndtIdField = value;
            }
        }

        /// <summary>
        /// Original creditor of the mandate.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlCdtrSchmeId", Order = 1)]
        public PartyIdentification32 OrgnlCdtrSchmeId
        {
            get
            {
                return this.orgnlCdtrSchmeIdField;
            }
            set
            {
                this.orgnlCdtrSchmeIdField = value;
            }
        }

        /// <summary>
        /// Original agent of the creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlCdtrAgt", Order = 2)]
        public BranchAndFinancialInstitutionIdentification4 OrgnlCdtrAgt
        {
            get
            {
                return this.orgnlCdtrAgtField;
            }
            set
            {
                this.orgnlCdtrAgtField = value;
            }
        }

        /// <summary>
        /// Original account of the creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlCdtrAgtAcct", Order = 3)]
        public CashAccount16 OrgnlCdtrAgtAcct
        {
            get
            {
                return this.orgnlCdtrAgtAcctField;
            }
            set
            {
                this.orgnlCdtrAgtAcctField = value;
            }
        }

        /// <summary>
        /// Original party that owes an amount of money to the (ultimate) creditor.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlDbtr", Order = 4)]
        public PartyIdentification32 OrgnlDbtr
        {
            get
            {
                return this.orgnlDbtrField;
            }
            set
            {
                this.orgnlDbtrField = value;
            }
        }

        /// <summary>
        /// Original account of the debtor.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlDbtrAcct", Order = 5)]
        public CashAccount16 OrgnlDbtrAcct
        {
            get
            {
                return this.orgnlDbtrAcctField;
            }
            set
            {
                this.orgnlDbtrAcctField = value;
            }
        }

        /// <summary>
        /// Original agent of the debtor.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlDbtrAgt", Order = 6)]
        public BranchAndFinancialInstitutionIdentification4 OrgnlDbtrAgt
        {
            get
            {
                return this.orgnlDbtrAgtField;
            }
            set
            {
                this.orgnlDbtrAgtField = value;
            }
        }

        /// <summary>
        /// Original account of the debtor agent.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlDbtrAgtAcct", Order = 7)]
        public CashAccount16 OrgnlDbtrAgtAcct
        {
            get
            {
                return this.orgnlDbtrAgtAcctField;
            }
            set
            {
                this.orgnlDbtrAgtAcctField = value;
            }
        }

        /// <summary>
        /// Original final collection date of the direct debit.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlFnlColltnDt", DataType = "date", Order = 8)]
        public System.DateTime OrgnlFnlColltnDt
        {
            get
            {
                return this.orgnlFnlColltnDtField;
            }
            set
            {
                this.orgnlFnlColltnDtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool OrgnlFnlColltnDtSpecified
        {
            get
            {
                return this.orgnlFnlColltnDtSpecifiedField;
            }
            set
            {
                this.orgnlFnlColltnDtSpecifiedField = value;
            }
        }

        /// <summary>
        /// Original frequency of the direct debit.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OrgnlFrqcy", Order = 9)]
        public Frequency1Code OrgnlFrqcy
        {
            get
            {
                return this.orgnlFrqcyField;
            }
            set
            {
                this.orgnlFrqcyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool OrgnlFrqcySpecified
        {
            get
            {
                return this.orgnlFrqcySpecifiedField;
            }
            // Setting this to false drops OrgnlFrqcy from the next serialization without clearing
            // the stored code, so setting it back to true brings the old value back.
            set
            {
                this.orgnlFrqcySpecifiedField = value;
            }
        }
    }
}
