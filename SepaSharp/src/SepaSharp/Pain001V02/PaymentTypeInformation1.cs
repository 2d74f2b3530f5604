/*
 * Gives the payment type block of a pain.001.001.02 message an XmlSerializer mapping, with each
 * public property written as one child element in the sequence fixed by its Order value.
 * InstrPrty, ClrChanl and CtgyPurp are each paired with an XmlIgnore'd Specified flag.
 * XmlSerializer writes one of these elements only while its flag is true, and sets the flag when
 * it reads the element. SvcLvl is a class and is left out while it is null. A caller who assigns
 * one of the flagged values must also set its flag, or the element will not appear.
 */
namespace SepaSharp.Pain001V02
{
    /// <summary>
    /// The XmlType attribute fixes the XML type name and the schema namespace, so renaming the
    /// class in C# does not change the XML.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "PaymentTypeInformation1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class PaymentTypeInformation1
    {

        private Priority2Code instrPrtyField;

        /// <summary>
        /// This flag starts false, so an InstrPrty that is assigned without it is dropped from the
        /// output.
        /// </summary>
        private bool instrPrtyFieldSpecified;

        private ServiceLevel2Choice svcLvlField;

        private ClearingChannel2Code clrChanlField;

        private bool clrChanlFieldSpecified;

        private LocalInstrument1Choice lclInstrmField;

        private PaymentCategoryPurpose1Code ctgyPurpField;

        private bool ctgyPurpFieldSpecified;

        /// <summary>
        /// Order values run from 0 to 4 across this class. Once any element member carries an
        /// Order, XmlSerializer requires every element member to carry one, so a new element needs
        /// its own number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InstrPrty", Order = 0)]
        public Priority2Code InstrPrty
        {
            get
            {
                return this.instrPrtyField;
            }
            set
            {
                this.instrPrtyField = value;
            }
        }


        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Only XmlSerializer's Specified naming
        /// convention links it to InstrPrty.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstrPrtySpecified
        {
            get
            {
                return this.instrPrtyFieldSpecified;
            }
            set
            {
                this.instrPrtyFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute("SvcLvl", Order = 1)]
        public ServiceLevel2Choice SvcLvl
        {
            get
            {
                return this.svcLvlField;
            }
            set
            {
                this.svcLvlField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute("ClrChanl", Order = 2)]
        public ClearingChannel2Code ClrChanl
        {
            get
            {
                return this.clrChanlField;
            }
            set
            {
                this.clrChanlField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClrChanlSpecified
        {
            get
            {
                return this.clrChanlFieldSpecified;
            }
            set
            {
                this.clrChanlFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute("LclInstrm", Order = 3)]
        public LocalInstrument1Choice LclInstrm
        {
            get
            {
                return this.lclInstrmField;
            }
            set
            {
                this.lclInstrmField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute("CtgyPurp", Order = 4)]
        public PaymentCategoryPurpose1Code CtgyPurp
        {
            get
            {
                return this.ctgyPurpField;
            }
            set
            {
                this.ctgyPurpField = value;
            }
        }


        /// <summary>
        /// If this flag is not true, CtgyPurp is not written even when it holds a value, including
        /// the value it has when never assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CtgyPurpSpecified
        {
            get
            {
                return this.ctgyPurpFieldSpecified;
            }
            set
            {
                this.ctgyPurpFieldSpecified = value;
            }
        }
    }
}
