/*
 * Holds the tax period of a tax record as an XML-serializable object in the pain.001.001.03
 * namespace, written as Yr, Tp and FrToDt in that order. Yr and Tp are value types that cannot be
 * null, so each is paired with a Specified flag that XmlSerializer reads to decide whether the
 * element is written. FrToDt is a reference and is left out of the XML while null.
 */
namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Provides information related to the tax period.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "TaxPeriod1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class TaxPeriod1
    {

        /// <summary>
        /// Serialized as an xs:date because of DataType date, so only the calendar date part is
        /// written and any time of day is dropped.
        /// </summary>
        private System.DateTime yrField;

        /// <summary>
        /// Must be set to true along with Yr, otherwise XmlSerializer skips the Yr element even
        /// when a value was assigned; on reading, it becomes true only when Yr appears in the XML.
        /// </summary>
        private bool yrSpecifiedField;

        private TaxRecordPeriod1Code tpField;

        private bool tpSpecifiedField;

        private DatePeriodDetails frToDtField;

        /// <summary>
        /// Year concerned by the tax details.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Yr", DataType = "date", Order = 0)]
        public System.DateTime Yr
        {
            get
            {
                return this.yrField;
            }
            set
            {
                this.yrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool YrSpecified
        {
            get
            {
                return this.yrSpecifiedField;
            }
            set
            {
                this.yrSpecifiedField = value;
            }
        }

        /// <summary>
        /// Type of period covered by the tax details.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Tp", Order = 1)]
        public TaxRecordPeriod1Code Tp
        {
            get
            {
                return this.tpField;
            }
            set
            {
                this.tpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool TpSpecified
        {
            get
            {
                return this.tpSpecifiedField;
            }
            set
            {
                this.tpSpecifiedField = value;
            }
        }

        /// <summary>
        /// Date range of the tax details.
        /// </summary>
        [System.Xml.Serialization.XmlElement("FrToDt", Order = 2)]
        public DatePeriodDetails FrToDt
        {
            get
            {
                return this.frToDtField;
            }
            set
            {
                this.frToDtField = value;
            }
        }
    }
}
