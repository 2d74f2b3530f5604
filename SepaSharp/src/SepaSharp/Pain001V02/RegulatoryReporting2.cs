/*
 * Gives a regulatory reporting block an XML mapping, writing an indicator, an authority and
 * structured details in Order 0 to 2. DbtCdtRptgInd is written only while DbtCdtRptgIndSpecified
 * is true, and reading that element sets the flag. The RegulatoryAuthority and
 * StructuredRegulatoryReporting2 properties are left out while null.
 */
namespace SepaSharp.Pain001V02
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "RegulatoryReporting2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class RegulatoryReporting2
    {

        private RegulatoryReportingType1Code dbtCdtRptgIndField;

        /// <summary>
        /// This flag starts false, so the indicator's unassigned value is not emitted unless a
        /// caller sets the flag.
        /// </summary>
        private bool dbtCdtRptgIndFieldSpecified;

        private RegulatoryAuthority authrtyField;

        private StructuredRegulatoryReporting2 rgltryDtlsField;

        [System.Xml.Serialization.XmlElementAttribute("DbtCdtRptgInd", Order = 0)]
        public RegulatoryReportingType1Code DbtCdtRptgInd
        {
            get
            {
                return this.dbtCdtRptgIndField;
            }
            set
            {
                this.dbtCdtRptgIndField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DbtCdtRptgIndSpecified
        {
            get
            {
                return this.dbtCdtRptgIndFieldSpecified;
            }
            set
            {
                this.dbtCdtRptgIndFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Authrty", Order = 1)]
        public RegulatoryAuthority Authrty
        {
            get
            {
                return this.authrtyField;
            }
            set
            {
                this.authrtyField = value;
            }
        }

        /// <summary>
        /// RgltryDtls holds a single StructuredRegulatoryReporting2, not an array, so at most one
        /// details element is written here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RgltryDtls", Order = 2)]
        public StructuredRegulatoryReporting2 RgltryDtls
        {
            get
            {
                return this.rgltryDtlsField;
            }
            set
            {
                this.rgltryDtlsField = value;
            }
        }
    }
}
