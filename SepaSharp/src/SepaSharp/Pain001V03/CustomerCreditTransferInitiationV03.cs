/*
 * Defines XmlSerializer-bound classes for the group header and payment-instruction parts of an ISO
 * 20022 pain.001.001.03 credit transfer message, all in that schema's namespace. Each class is a
 * plain bag of fields behind get/set properties with no logic; the XmlElement names and Order
 * values alone decide how an object graph maps to XML. A header and one or more instructions are
 * filled by the caller and handed to XmlSerializer, which nests them through the typed properties.
 * Reference members left null are left out of the output. Value-typed members that need to be
 * optional are paired with an XmlIgnore'd Specified flag that controls whether they are written.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Message-level header. XmlType only names the schema type; the element name it appears under
    /// comes from whatever property holds it.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "GroupHeader32", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class GroupHeader32
    {
        private string msgIdField;
        private DateTime creDtTmField;
        /// <summary>
        /// An array marked with XmlElement is written as repeated Authstn siblings with no wrapper
        /// element; a null array writes none.
        /// </summary>
        private Authorisation1Choice[] authstnField;
        /// <summary>
        /// Kept as a string, so the caller must format the transaction count itself; nothing here
        /// checks it against the number of transactions actually sent.
        /// </summary>
        private string nbOfTxsField;
        private decimal ctrlSumField;
        /// <summary>
        /// Backing flag for CtrlSumSpecified. A decimal cannot be null, so this flag is the only
        /// way to mark the sum as absent.
        /// </summary>
        private bool ctrlSumFieldSpecified;
        private PartyIdentification32 initgPtyField;
        private BranchAndFinancialInstitutionIdentification4 fwdgAgtField;
        [XmlElement("MsgId", Order = 0)]
        public string MsgId
        {
            get { return msgIdField; }
            set { msgIdField = value; }
        }
        /// <summary>
        /// No DataType is given, so this is written as a full xs:dateTime with the time of day. How
        /// the zone is rendered follows the value's DateTimeKind.
        /// </summary>
        [XmlElement("CreDtTm", Order = 1)]
        public System.DateTime CreDtTm
        {
            get { return creDtTmField; }
            set { creDtTmField = value; }
        }
        [XmlElement("Authstn", Order = 2)]
        public Authorisation1Choice[] Authstn
        {
            get { return authstnField; }
            set { authstnField = value; }
        }
        [XmlElement("NbOfTxs", Order = 3)]
        public string NbOfTxs
        {
            get { return nbOfTxsField; }
            set { nbOfTxsField = value; }
        }
        /// <summary>
        /// Every serialized member in the class carries an explicit Order. XmlSerializer requires
        /// that once any member uses Order, they all do, so a new element must get one too.
        /// </summary>
        [XmlElement("CtrlSum", Order = 4)]
        public decimal CtrlSum
        {
            get { return ctrlSumField; }
            set { ctrlSumField = value; }
        }
        /// <summary>
        /// XmlSerializer writes CtrlSum only while this is true and sets it to true when CtrlSum is
        /// read. For example, CtrlSum = 150.00 with this left false produces no CtrlSum element at
        /// all.
        /// </summary>
        [XmlIgnore()]
        public bool CtrlSumSpecified
        {
            get { return ctrlSumFieldSpecified; }
            set { ctrlSumFieldSpecified = value; }
        }
        [XmlElement("InitgPty", Order = 5)]
        public PartyIdentification32 InitgPty
        {
            get { return initgPtyField; }
            set { initgPtyField = value; }
        }
        [XmlElement("FwdgAgt", Order = 6)]
        public BranchAndFinancialInstitutionIdentification4 FwdgAgt
        {
            get { return fwdgAgtField; }
            set { fwdgAgtField = value; }
        }
    }

    /// <summary>
    /// Optional instruction for the creditor agent, made of a coded value plus free text. Each part
    /// can be present without the other.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "InstructionForCreditorAgent1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class InstructionForCreditorAgent1
    {
        private Instruction3Code cdField;
        private bool cdFieldSpecified;
        private string instrInfField;
        [XmlElement("Cd", Order = 0)]
        public Instruction3Code Cd
        {
            get { return cdField; }
            set { cdField = value; }
        }
        /// <summary>
        /// Cd is value-typed, so this flag decides whether Cd is written. It is left false when a
        /// parsed message has no Cd element.
        /// </summary>
        [XmlIgnore()]
        public bool CdSpecified
        {
            get { return cdFieldSpecified; }
            set { cdFieldSpecified = value; }
        }
        [XmlElement("InstrInf", Order = 1)]
        public string InstrInf
        {
            get { return instrInfField; }
            set { instrInfField = value; }
        }
    }

    /// <summary>
    /// The code and the proprietary value are independent properties. Whichever are non-null are
    /// written, Cd before Prtry.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LocalInstrument2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class LocalInstrument2Choice
    {
        private string cdField;
        private string prtryField;
        [XmlElement("Cd", Order = 0)]
        public string Cd
        {
            get { return cdField; }
            set { cdField = value; }
        }
        [XmlElement("Prtry", Order = 1)]
        public string Prtry
        {
            get { return prtryField; }
            set { prtryField = value; }
        }
    }

    /// <summary>
    /// Name plus postal address. Either part is omitted when null.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "NameAndAddress10", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class NameAndAddress10
    {
        private string nmField;
        private PostalAddress6 adrField;
        [XmlElement("Nm", Order = 0)]
        public string Nm
        {
            get { return nmField; }
            set { nmField = value; }
        }
        [XmlElement("Adr", Order = 1)]
        public PostalAddress6 Adr
        {
            get { return adrField; }
            set { adrField = value; }
        }
    }

    /// <summary>
    /// Identifies an organisation by a single BICOrBEI string and/or any number of other
    /// identifiers.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "OrganisationIdentification4", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class OrganisationIdentification4
    {
        private string bICOrBEIField;
        private GenericOrganisationIdentification1[] othrField;
        [XmlElement("BICOrBEI", Order = 0)]
        public string BICOrBEI
        {
            get { return bICOrBEIField; }
            set { bICOrBEIField = value; }
        }
        /// <summary>
        /// Written as repeated Othr elements after BICOrBEI. An empty array writes nothing, just
        /// like null.
        /// </summary>
        [XmlElement("Othr", Order = 1)]
        public GenericOrganisationIdentification1[] Othr
        {
            get { return othrField; }
            set { othrField = value; }
        }
    }

    /// <summary>
    /// Scheme name for an organisation identifier, as a code or a proprietary string, each written
    /// only if non-null.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "OrganisationIdentificationSchemeName1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class OrganisationIdentificationSchemeName1Choice
    {
        private string cdField;
        private string prtryField;
        [XmlElement("Cd", Order = 0)]
        public string Cd
        {
            get { return cdField; }
            set { cdField = value; }
        }
        [XmlElement("Prtry", Order = 1)]
        public string Prtry
        {
            get { return prtryField; }
            set { prtryField = value; }
        }
    }

    /// <summary>
    /// Holds both an organisation and a private-person identification. The serializer writes each
    /// one that is set, OrgId first.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Party6Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class Party6Choice
    {
        private OrganisationIdentification4 orgIdField;
        private PersonIdentification5 prvtIdField;
        [XmlElement("OrgId", Order = 0)]
        public OrganisationIdentification4 OrgId
        {
            get { return orgIdField; }
            set { orgIdField = value; }
        }
        [XmlElement("PrvtId", Order = 1)]
        public PersonIdentification5 PrvtId
        {
            get { return prvtIdField; }
            set { prvtIdField = value; }
        }
    }

    /// <summary>
    /// Party description used here for the initiating party, debtor and ultimate debtor. Every
    /// member is a reference type, so any part left null is simply not written.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PartyIdentification32", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class PartyIdentification32
    {
        private string nmField;
        private PostalAddress6 pstlAdrField;
        private Party6Choice idField;
        private string ctryOfResField;
        private ContactDetails2 ctctDtlsField;
        [XmlElement("Nm", Order = 0)]
        public string Nm
        {
            get { return nmField; }
            set { nmField = value; }
        }
        [XmlElement("PstlAdr", Order = 1)]
        public PostalAddress6 PstlAdr
        {
            get { return pstlAdrField; }
            set { pstlAdrField = value; }
        }
        /// <summary>
        /// Id elements must come after PstlAdr and before CtryOfRes, and the Order values enforce
        /// that on output.
        /// </summary>
        [XmlElement("Id", Order = 2)]
        public Party6Choice Id
        {
            get { return idField; }
            set { idField = value; }
        }
        [XmlElement("CtryOfRes", Order = 3)]
        public string CtryOfRes
        {
            get { return ctryOfResField; }
            set { ctryOfResField = value; }
        }
        [XmlElement("CtctDtls", Order = 4)]
        public ContactDetails2 CtctDtls
        {
            get { return ctctDtlsField; }
            set { ctctDtlsField = value; }
        }
    }

    /// <summary>
    /// Pair of payment identifiers written in order InstrId, EndToEndId. Neither is generated here;
    /// the caller supplies both.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PaymentIdentification1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class PaymentIdentification1
    {
        private string instrIdField;
        private string endToEndIdField;
        [XmlElement("InstrId", Order = 0)]
        public string InstrId
        {
            get { return instrIdField; }
            set { instrIdField = value; }
        }
        [XmlElement("EndToEndId", Order = 1)]
        public string EndToEndId
        {
            get { return endToEndIdField; }
            set { endToEndIdField = value; }
        }
    }

    /// <summary>
    /// One payment instruction: debtor side, execution date, charges and the list of credit
    /// transfer transactions, written in Order 0 through 16.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PaymentInstructionInformation3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class PaymentInstructionInformation3
    {
        private string pmtInfIdField;
        private PaymentMethod3Code pmtMtdField;
        /// <summary>
        /// BtchBookg is a bool, so false is a real value. Only btchBookgFieldSpecified tells
        /// "false" apart from "not sent".
        /// </summary>
        private bool btchBookgField;
        private bool btchBookgFieldSpecified;
        private string nbOfTxsField;
        private decimal ctrlSumField;
        private bool ctrlSumFieldSpecified;
        private PaymentTypeInformation19 pmtTpInfField;
        /// <summary>
        /// This date has no Specified companion, so it is always written. If it is never set, the
        /// DateTime default is what gets serialized.
        /// </summary>
        private DateTime reqdExctnDtField;
        private DateTime poolgAdjstmntDtField;
        private bool poolgAdjstmntDtFieldSpecified;
        private PartyIdentification32 dbtrField;
        private CashAccount16 dbtrAcctField;
        private BranchAndFinancialInstitutionIdentification4 dbtrAgtField;
        private CashAccount16 dbtrAgtAcctField;
        private PartyIdentification32 ultmtDbtrField;
        private ChargeBearerType1Code chrgBrField;
        private bool chrgBrFieldSpecified;
        private CashAccount16 chrgsAcctField;
        private BranchAndFinancialInstitutionIdentification4 chrgsAcctAgtField;
        /// <summary>
        /// Transactions of this instruction. With XmlElement they appear as repeated CdtTrfTxInf
        /// elements at the end of the block.
        /// </summary>
        private CreditTransferTransactionInformation10[] cdtTrfTxInfField;
        [XmlElement("PmtInfId", Order = 0)]
        public string PmtInfId
        {
            get { return pmtInfIdField; }
            set { pmtInfIdField = value; }
        }
        [XmlElement("PmtMtd", Order = 1)]
        public PaymentMethod3Code PmtMtd
        {
            get { return pmtMtdField; }
            set { pmtMtdField = value; }
        }
        /// <summary>
        /// Written as xs:boolean, "true" or "false", but only when BtchBookgSpecified is true.
        /// </summary>
        [XmlElement("BtchBookg", Order = 2)]
        public bool BtchBookg
        {
            get { return btchBookgField; }
            set { btchBookgField = value; }
        }
        [XmlIgnore()]
        public bool BtchBookgSpecified
        {
            get { return btchBookgFieldSpecified; }
            set { btchBookgFieldSpecified = value; }
        }
        /// <summary>
        /// Like the header's NbOfTxs, this is a caller-formatted string that is not derived from
        /// CdtTrfTxInf.
        /// </summary>
        [XmlElement("NbOfTxs", Order = 3)]
        public string NbOfTxs
        {
            get { return nbOfTxsField; }
            set { nbOfTxsField = value; }
        }
        [XmlElement("CtrlSum", Order = 4)]
        public decimal CtrlSum
        {
            get { return ctrlSumField; }
            set { ctrlSumField = value; }
        }
        [XmlIgnore()]
        public bool CtrlSumSpecified
        {
            get { return ctrlSumFieldSpecified; }
            set { ctrlSumFieldSpecified = value; }
        }
        [XmlElement("PmtTpInf", Order = 5)]
        public PaymentTypeInformation19 PmtTpInf
        {
            get { return pmtTpInfField; }
            set { pmtTpInfField = value; }
        }
        /// <summary>
        /// DataType "date" makes the serializer write only the date part, so any time of day in the
        /// value is dropped from the XML.
        /// </summary>
        [XmlElement("ReqdExctnDt", DataType = "date", Order = 6)]
        public System.DateTime ReqdExctnDt
        {
            get { return reqdExctnDtField; }
            set { reqdExctnDtField = value; }
        }
        /// <summary>
        /// Also date-only, but optional: it is written only while PoolgAdjstmntDtSpecified is true.
        /// </summary>
        [XmlElement("PoolgAdjstmntDt", DataType = "date", Order = 7)]
        public System.DateTime PoolgAdjstmntDt
        {
            get { return poolgAdjstmntDtField; }
            set { poolgAdjstmntDtField = value; }
        }
        [XmlIgnore()]
        public bool PoolgAdjstmntDtSpecified
        {
            get { return poolgAdjstmntDtFieldSpecified; }
            set { poolgAdjstmntDtFieldSpecified = value; }
        }
        [XmlElement("Dbtr", Order = 8)]
        public PartyIdentification32 Dbtr
        {
            get { return dbtrField; }
            set { dbtrField = value; }
        }
        [XmlElement("DbtrAcct", Order = 9)]
        public CashAccount16 DbtrAcct
        {
            get { return dbtrAcctField; }
            set { dbtrAcctField = value; }
        }
        [XmlElement("DbtrAgt", Order = 10)]
        public BranchAndFinancialInstitutionIdentification4 DbtrAgt
        {
            get { return dbtrAgtField; }
            set { dbtrAgtField = value; }
        }
        [XmlElement("DbtrAgtAcct", Order = 11)]
        public CashAccount16 DbtrAgtAcct
        {
            get { return dbtrAgtAcctField; }
            set { dbtrAgtAcctField = value; }
        }
        [XmlElement("UltmtDbtr", Order = 12)]
        public PartyIdentification32 UltmtDbtr
        {
            get { return ultmtDbtrField; }
            set { ultmtDbtrField = value; }
        }
        /// <summary>
        /// Value-typed and optional, so it is emitted only while ChrgBrSpecified is true.
        /// </summary>
        [XmlElement("ChrgBr", Order = 13)]
        public ChargeBearerType1Code ChrgBr
        {
            get { return chrgBrField; }
            set { chrgBrField = value; }
        }
        [XmlIgnore()]
        public bool ChrgBrSpecified
        {
            get { return chrgBrFieldSpecified; }
            set { chrgBrFieldSpecified = value; }
        }
        [XmlElement("ChrgsAcct", Order = 14)]
        public CashAccount16 ChrgsAcct
        {
            get { return chrgsAcctField; }
            set { chrgsAcctField = value; }
        }
        [XmlElement("ChrgsAcctAgt", Order = 15)]
        public BranchAndFinancialInstitutionIdentification4 ChrgsAcctAgt
        {
            get { return chrgsAcctAgtField; }
            set { chrgsAcctAgtField = value; }
        }
        /// <summary>
        /// A null or empty array writes no CdtTrfTxInf elements. Keeping NbOfTxs and CtrlSum
        /// consistent with this array is left to the code that fills it.
        /// </summary>
        [XmlElement("CdtTrfTxInf", Order = 16)]
        public CreditTransferTransactionInformation10[] CdtTrfTxInf
        {
            get { return cdtTrfTxInfField; }
            set { cdtTrfTxInfField = value; }
        }
    }

    /// <summary>
    /// Payment type details. The priority is a value type with a Specified flag; the other three
    /// parts are references omitted when null.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PaymentTypeInformation19", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class PaymentTypeInformation19
    {
        private Priority2Code instrPrtyField;
        private bool instrPrtyFieldSpecified;
        private ServiceLevel8Choice svcLvlField;
        private LocalInstrument2Choice lclInstrmField;
        private CategoryPurpose1Choice ctgyPurpField;
        /// <summary>
        /// Written only while InstrPrtySpecified is true. Reading an InstrPrty element sets that
        /// flag.
        /// </summary>
        [XmlElement("InstrPrty", Order = 0)]
        public Priority2Code InstrPrty
        {
            get { return instrPrtyField; }
            set { instrPrtyField = value; }
        }
        [XmlIgnore()]
        public bool InstrPrtySpecified
        {
            get { return instrPrtyFieldSpecified; }
            set { instrPrtyFieldSpecified = value; }
        }
        [XmlElement("SvcLvl", Order = 1)]
        public ServiceLevel8Choice SvcLvl
        {
            get { return svcLvlField; }
            set { svcLvlField = value; }
        }
        [XmlElement("LclInstrm", Order = 2)]
        public LocalInstrument2Choice LclInstrm
        {
            get { return lclInstrmField; }
            set { lclInstrmField = value; }
        }
        [XmlElement("CtgyPurp", Order = 3)]
        public CategoryPurpose1Choice CtgyPurp
        {
            get { return ctgyPurpField; }
            set { ctgyPurpField = value; }
        }
    }

    /// <summary>
    /// Private-person identification by birth details and/or any number of other identifiers,
    /// written as repeated Othr elements.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PersonIdentification5", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class PersonIdentification5
    {
        private DateAndPlaceOfBirth dtAndPlcOfBirthField;
        private GenericPersonIdentification1[] othrField;
        [XmlElement("DtAndPlcOfBirth", Order = 0)]
        public DateAndPlaceOfBirth DtAndPlcOfBirth
        {
            get { return dtAndPlcOfBirthField; }
            set { dtAndPlcOfBirthField = value; }
        }
        [XmlElement("Othr", Order = 1)]
        public GenericPersonIdentification1[] Othr
        {
            get { return othrField; }
            set { othrField = value; }
        }
    }

    /// <summary>
    /// Scheme name for a person identifier, with the same independent Cd and Prtry strings as the
    /// organisation variant.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PersonIdentificationSchemeName1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class PersonIdentificationSchemeName1Choice
    {
        private string cdField;
        private string prtryField;
        [XmlElement("Cd", Order = 0)]
        public string Cd
        {
            get { return cdField; }
            set { cdField = value; }
        }
        [XmlElement("Prtry", Order = 1)]
        public string Prtry
        {
            get { return prtryField; }
            set { prtryField = value; }
        }
    }

}
