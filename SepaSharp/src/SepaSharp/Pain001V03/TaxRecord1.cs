namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Set of elements used to provide details related to the tax record.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "TaxRecord1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class TaxRecord1
    {

        /// <summary>
        /// Every member is a reference type, so each element is written only when non-null, and the
        /// type has no Specified flags. Strings are written as given, with no length or code check
        /// here.
        /// </summary>
        private string tpField;

        private string ctgyField;

        /// <summary>
        /// An empty string writes an empty element instead of omitting it. Use null to leave an
        /// element out.
        /// </summary>
        private string ctgyDtlsField;

        private string dbtrStsField;

        private string certIdField;

        private string frmsCdField;

        /// <summary>
        /// The nested period is written only when set. Its own Yr and Tp still need their Specified
        /// flags set to appear.
        /// </summary>
        private TaxPeriod1 prdField;

        /// <summary>
        /// Omitted when null. When present, it sits between Prd and AddtlInf to match the Order
        /// sequence.
        /// </summary>
        private TaxAmount1 taxAmtField;

        private string addtlInfField;

        /// <summary>
        /// Type of tax record.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Tp", Order = 0)]
        public string Tp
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

        /// <summary>
        /// Category of tax.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Ctgy", Order = 1)]
        public string Ctgy
        {
            get
            {
                return this.ctgyField;
            }
            set
            {
                this.ctgyField = value;
            }
        }

        /// <summary>
        /// Additional description related to the tax category.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CtgyDtls", Order = 2)]
        public string CtgyDtls
        {
            get
            {
                return this.ctgyDtlsField;
            }
            set
            {
                this.ctgyDtlsField = value;
            }
        }

        /// <summary>
        /// Indicator of a debtor status.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DbtrSts", Order = 3)]
        public string DbtrSts
        {
            get
            {
                return this.dbtrStsField;
            }
            set
            {
                this.dbtrStsField = value;
            }
        }

        /// <summary>
        /// Identification number of the certificate which was passed to the debtor by the tax authorities.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CertId", Order = 4)]
        public string CertId
        {
            get
            {
                return this.certIdField;
            }
            set
            {
                this.certIdField = value;
            }
        }

        /// <summary>
        /// Form identification number (or code).
        /// </summary>
        [System.Xml.Serialization.XmlElement("FrmsCd", Order = 5)]
        public string FrmsCd
        {
            get
            {
                return this.frmsCdField;
            }
            set
            {
                this.frmsCdField = value;
            }
        }

        /// <summary>
        /// Provides information on the period in which the tax amount applies.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Prd", Order = 6)]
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
        /// Amounts related to the tax record.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TaxAmt", Order = 7)]
        public TaxAmount1 TaxAmt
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

        /// <summary>
        /// Additional information in relation to the tax payment.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AddtlInf", Order = 8)]
        public string AddtlInf
        {
            get
            {
                return this.addtlInfField;
            }
            set
            {
                this.addtlInfField = value;
            }
        }
    }
}
