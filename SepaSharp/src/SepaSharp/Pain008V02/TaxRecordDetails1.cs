namespace SepaSharp.Pain008V02
{
    /// <summary>
    /// Tax record details.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "TaxRecordDetails1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class TaxRecordDetails1
    {

        /// <summary>
        /// The serializer treats both members as optional: a null one is left out. Prd is written
        /// before Amt, as Order requires.
        /// </summary>
        private TaxPeriod1 prdField;

        /// <summary>
        /// The amount and the period are written as sibling elements, not one inside the other.
        /// </summary>
        private ActiveOrHistoricCurrencyAndAmount amtField;

        /// <summary>
        /// Provides information on the period in which the tax amount applies.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Prd", Order = 0)]
        public TaxPeriod1 Prd
        {
            get
            {
                return this.prdField;
            }
            set
            {
                this.prdField = value;
            }
        }

        /// <summary>
        /// Amount being remitted.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Amt", Order = 1)]
        public ActiveOrHistoricCurrencyAndAmount Amt
        {
            get
            {
                return this.amtField;
            }
            set
            {
                this.amtField = value;
            }
        }
    }
}
