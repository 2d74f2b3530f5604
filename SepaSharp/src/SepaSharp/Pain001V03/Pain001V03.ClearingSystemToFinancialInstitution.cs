namespace SepaSharp.Pain001V03
{

    #pragma warning disable 1591

    /// <summary>
    /// Both members are strings, so each one is written whenever it is non-null. Setting both
    /// writes Cd and then Prtry, because nothing here makes them exclusive.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ClearingSystemIdentification2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class ClearingSystemIdentification2Choice {
        
        private string cdField;

        private string prtryField;

        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Prtry", Order=1)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// ClrSysId is written before MmbId. When ClrSysId is null, only the member identifier appears.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ClearingSystemMemberIdentification2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class ClearingSystemMemberIdentification2 {
        
        private ClearingSystemIdentification2Choice clrSysIdField;

        private string mmbIdField;

        [System.Xml.Serialization.XmlElement("ClrSysId", Order=0)]
        public ClearingSystemIdentification2Choice ClrSysId {
            get {
                return this.clrSysIdField;
            }
            set {
                this.clrSysIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("MmbId", Order=1)]
        public string MmbId {
            get {
                return this.mmbIdField;
            }
            set {
                this.mmbIdField = value;
            }
        }
    }
    
    /// <summary>
    /// Only the name prefix is a value type, so it is the only member here with a Specified flag.
    /// The text members are omitted while null.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "ContactDetails2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class ContactDetails2 {
        
        /// <summary>
        /// The enum keeps its zero value until assigned, and it is written only while
        /// nmPrfxFieldSpecified is true.
        /// </summary>
        private NamePrefix1Code nmPrfxField;

        private bool nmPrfxFieldSpecified;

        private string nmField;

        private string phneNbField;

        private string mobNbField;

        private string faxNbField;

        private string emailAdrField;

        private string othrField;

        [System.Xml.Serialization.XmlElement("NmPrfx", Order=0)]
        public NamePrefix1Code NmPrfx {
            get {
                return this.nmPrfxField;
            }
            set {
                this.nmPrfxField = value;
            }
        }
        
        /// <summary>
        /// Pairs with NmPrfx by name and is never written itself. The serializer raises it when it
        /// reads an NmPrfx element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool NmPrfxSpecified {
            get {
                return this.nmPrfxFieldSpecified;
            }
            set {
                this.nmPrfxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Nm", Order=1)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PhneNb", Order=2)]
        public string PhneNb {
            get {
                return this.phneNbField;
            }
            set {
                this.phneNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("MobNb", Order=3)]
        public string MobNb {
            get {
                return this.mobNbField;
            }
            set {
                this.mobNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("FaxNb", Order=4)]
        public string FaxNb {
            get {
                return this.faxNbField;
            }
            set {
                this.faxNbField = value;
            }
        }
        
        /// <summary>
        /// Stored and written as the given string, with no format check in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EmailAdr", Order=5)]
        public string EmailAdr {
            get {
                return this.emailAdrField;
            }
            set {
                this.emailAdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Othr", Order=6)]
        public string Othr {
            get {
                return this.othrField;
            }
            set {
                this.othrField = value;
            }
        }
    }
    
    /// <summary>
    /// The reference type and the reference value are separate elements. Tp may be null while Ref
    /// is set, and then only Ref is written.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CreditorReferenceInformation2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class CreditorReferenceInformation2 {
        
        private CreditorReferenceType2 tpField;

        private string refField;

        [System.Xml.Serialization.XmlElement("Tp", Order=0)]
        public CreditorReferenceType2 Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Ref", Order=1)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
    }
    
    /// <summary>
    /// Unlike ClearingSystemIdentification2Choice, this choice holds its code as an enum. Cd
    /// therefore needs CdSpecified before it is written.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CreditorReferenceType1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class CreditorReferenceType1Choice {
        
        private DocumentType3Code cdField;

        private bool cdFieldSpecified;

        private string prtryField;

        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public DocumentType3Code Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        /// <summary>
        /// Stays false on a new instance, so an assigned Cd is not written until this flag is set
        /// to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool CdSpecified {
            get {
                return this.cdFieldSpecified;
            }
            set {
                this.cdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Prtry", Order=1)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// Nests the code-or-proprietary choice under CdOrPrtry, followed by an optional issuer string.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "CreditorReferenceType2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class CreditorReferenceType2 {
        
        private CreditorReferenceType1Choice cdOrPrtryField;

        private string issrField;

        [System.Xml.Serialization.XmlElement("CdOrPrtry", Order=0)]
        public CreditorReferenceType1Choice CdOrPrtry {
            get {
                return this.cdOrPrtryField;
            }
            set {
                this.cdOrPrtryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Issr", Order=1)]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlType(TypeName = "DateAndPlaceOfBirth", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class DateAndPlaceOfBirth {
        
        /// <summary>
        /// A DateTime with no Specified flag, so BirthDt is written on every serialization, as
        /// DateTime's default value if it was never assigned.
        /// </summary>
        private System.DateTime birthDtField;

        private string prvcOfBirthField;

        private string cityOfBirthField;

        private string ctryOfBirthField;

        /// <summary>
        /// The "date" data type drops the time of day on output.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BirthDt", DataType="date", Order=0)]
        public System.DateTime BirthDt {
            get {
                return this.birthDtField;
            }
            set {
                this.birthDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PrvcOfBirth", Order=1)]
        public string PrvcOfBirth {
            get {
                return this.prvcOfBirthField;
            }
            set {
                this.prvcOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CityOfBirth", Order=2)]
        public string CityOfBirth {
            get {
                return this.cityOfBirthField;
            }
            set {
                this.cityOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("CtryOfBirth", Order=3)]
        public string CtryOfBirth {
            get {
                return this.ctryOfBirthField;
            }
            set {
                this.ctryOfBirthField = value;
            }
        }
    }
    
    /// <summary>
    /// Both dates are value types without Specified flags, so FrDt and ToDt are always written.
    /// This class does not check that FrDt comes before ToDt.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "DatePeriodDetails", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class DatePeriodDetails {
        
        private System.DateTime frDtField;

        private System.DateTime toDtField;

        [System.Xml.Serialization.XmlElement("FrDt", DataType="date", Order=0)]
        public System.DateTime FrDt {
            get {
                return this.frDtField;
            }
            set {
                this.frDtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ToDt", DataType="date", Order=1)]
        public System.DateTime ToDt {
            get {
                return this.toDtField;
            }
            set {
                this.toDtField = value;
            }
        }
    }
    
    /// <summary>
    /// The amount is a reference and is omitted while null. The credit/debit indicator is an enum
    /// and depends on its Specified flag.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "DocumentAdjustment1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class DocumentAdjustment1 {
        
        private ActiveOrHistoricCurrencyAndAmount amtField;

        private CreditDebitCode cdtDbtIndField;

        private bool cdtDbtIndFieldSpecified;

        private string rsnField;

        private string addtlInfField;

        [System.Xml.Serialization.XmlElement("Amt", Order=0)]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        /// <summary>
        /// Written only while CdtDbtIndSpecified is true. Otherwise the enum's zero value stays
        /// unused.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CdtDbtInd", Order=1)]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool CdtDbtIndSpecified {
            get {
                return this.cdtDbtIndFieldSpecified;
            }
            set {
                this.cdtDbtIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Rsn", Order=2)]
        public string Rsn {
            get {
                return this.rsnField;
            }
            set {
                this.rsnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("AddtlInf", Order=3)]
        public string AddtlInf {
            get {
                return this.addtlInfField;
            }
            set {
                this.addtlInfField = value;
            }
        }
    }
    
    /// <summary>
    /// Both alternatives are plain strings and each is written when non-null, Cd before Prtry.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "FinancialIdentificationSchemeName1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class FinancialIdentificationSchemeName1Choice {
        
        private string cdField;

        private string prtryField;

        [System.Xml.Serialization.XmlElement("Cd", Order=0)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Prtry", Order=1)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }
    
    /// <summary>
    /// Every member is a reference type, so any combination of identifiers can be left null and is
    /// then omitted. Output order is BIC, ClrSysMmbId, Nm, PstlAdr, Othr.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "FinancialInstitutionIdentification7", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    [System.Serializable]
    public class FinancialInstitutionIdentification7 {
        
        private string bicField;

        private ClearingSystemMemberIdentification2 clrSysMmbIdField;

        private string nmField;

        private PostalAddress6 pstlAdrField;

        private GenericFinancialIdentification1 othrField;

        /// <summary>
        /// The BIC is stored and written as the given string. This class does no format or length
        /// check on it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BIC", Order=0)]
        public string BIC {
            get {
                return this.bicField;
            }
            set {
                this.bicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("ClrSysMmbId", Order=1)]
        public ClearingSystemMemberIdentification2 ClrSysMmbId {
            get {
                return this.clrSysMmbIdField;
            }
            set {
                this.clrSysMmbIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Nm", Order=2)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("PstlAdr", Order=3)]
        public PostalAddress6 PstlAdr {
            get {
                return this.pstlAdrField;
            }
            set {
                this.pstlAdrField = value;
            }
        }
        
        /// <summary>
        /// The generic identifier class here writes its own Id, SchmeNm and Issr inside this Othr
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Othr", Order=4)]
        public GenericFinancialIdentification1 Othr {
            get {
                return this.othrField;
            }
            set {
                this.othrField = value;
            }
        }
    }

    #pragma warning restore 1591
}
