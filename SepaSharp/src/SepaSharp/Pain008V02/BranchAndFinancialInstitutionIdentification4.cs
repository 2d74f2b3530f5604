namespace SepaSharp.Pain008V02
{
    /// <summary>
    /// Unique and unambiguous identification of a financial institution or a branch of a financial institution.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "BranchAndFinancialInstitutionIdentification4", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class BranchAndFinancialInstitutionIdentification4
    {

        /// <summary>
        /// Used for both the creditor and debtor agents in the amendment details. A null FinInstnId
        /// is simply omitted, since nothing here requires it. BrnchId follows it when set.
        /// </summary>
        private FinancialInstitutionIdentification7 finInstnIdField;

        private BranchData2 brnchIdField;

        /// <summary>
        /// Unique and unambiguous identification of a financial institution.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FinInstnId", Order = 0)]
        public FinancialInstitutionIdentification7 FinInstnId
        {
            get
            {
                return this.finInstnIdField;
            }
            set
            {
                this.finInstnIdField = value;
            }
        }

        /// <summary>
        /// Identifies a specific branch of a financial institution.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BrnchId", Order = 1)]
        public BranchData2 BrnchId
        {
            get
            {
                return this.brnchIdField;
            }
            set
            {
                this.brnchIdField = value;
            }
        }
    }
}
