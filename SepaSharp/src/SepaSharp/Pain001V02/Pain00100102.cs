/*
 * XmlSerializer classes for the body of a pain.001.001.02 credit transfer initiation. Pain00100102
 * holds one GroupHeader1 and an array of PaymentInformation6 blocks, and each block holds an array
 * of transfers, so the message nests the header, then the payment blocks, then the transfers.
 * GroupHeader1 describes the whole message: its id, creation time, count, control sum and
 * initiating party. Each PaymentInformation6 gives the debtor side and the settings its transfers
 * share. As in the other message classes, Order fixes the element sequence, optional value types
 * have XmlIgnore Specified flags, and null references and arrays are not written.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V02 {
    /// <summary>
    /// Body of the pain.001.001.02 message, written as the element "pain.001.001.02" under
    /// Document: one group header followed by the payment blocks.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "pain.001.001.02", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class Pain00100102  {
        /// <summary>
        /// A null header is not written, which leaves only the payment blocks.
        /// </summary>
        private GroupHeader1 grpHdr;
        /// <summary>
        /// Each block is written as its own PmtInf element after GrpHdr, with no wrapper element; a
        /// null array writes none.
        /// </summary>
        private PaymentInformation6[] pmtInf;

        [XmlElement("GrpHdr", Order = 0)]
        public GroupHeader1 GrpHdr {
            get { return this.grpHdr; }
            set { this.grpHdr = value; }
        }

        [XmlElement("PmtInf", Order = 1)]
        public PaymentInformation6[] PmtInf {
            get { return this.pmtInf; }
            set { this.pmtInf = value; }
        }
    }
    /// <summary>
    /// Group header of the credit transfer initiation. BtchBookg and CtrlSum need their Specified
    /// flags; Grpg has none and is always written.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "GroupHeader1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class GroupHeader1  {
        private string msgId;
        private System.DateTime creDtTm;
        /// <summary>
        /// Each string becomes a separate Authstn element.
        /// </summary>
        private string[] authstn;
        private bool btchBookg;
        /// <summary>
        /// When this is true, BtchBookg is written even when false, as "false"; when it is false,
        /// BtchBookg is left out whatever its value.
        /// </summary>
        private bool btchBookgSpecified;
        /// <summary>
        /// The transaction count is held as text, so the caller formats it, e.g. 3 transfers as
        /// "3".
        /// </summary>
        private string nbOfTxs;
        private decimal ctrlSum;
        /// <summary>
        /// While this is false, CtrlSum is left out even when it holds a sum.
        /// </summary>
        private bool ctrlSumSpecified;
        /// <summary>
        /// With no flag, Grpg is always written, as the enum's default value if it was never set.
        /// </summary>
        private Grouping1Code grpg;
        private PartyIdentification8 initgPty;
        private BranchAndFinancialInstitutionIdentification3 fwdgAgt;

        [XmlElement("MsgId", Order = 0)]
        public string MsgId {
            get { return this.msgId; }
            set { this.msgId = value; }
        }

        /// <summary>
        /// No DataType is given, so the value is written as a full date and time, unlike
        /// ReqdExctnDt, which is written as a date.
        /// </summary>
        [XmlElement("CreDtTm", Order = 1)]
        public System.DateTime CreDtTm {
            get { return this.creDtTm; }
            set { this.creDtTm = value; }
        }

        [XmlElement("Authstn", Order = 2)]
        public string[] Authstn {
            get { return this.authstn; }
            set { this.authstn = value; }
        }

        [XmlElement("BtchBookg", Order = 3)]
        public bool BtchBookg {
            get { return this.btchBookg; }
            set { this.btchBookg = value; }
        }

        [XmlIgnore]
        public bool BtchBookgSpecified {
            get { return this.btchBookgSpecified; }
            set { this.btchBookgSpecified = value; }
        }

        [XmlElement("NbOfTxs", Order = 4)]
        public string NbOfTxs {
            get { return this.nbOfTxs; }
            set { this.nbOfTxs = value; }
        }

        [XmlElement("CtrlSum", Order = 5)]
        public decimal CtrlSum {
            get { return this.ctrlSum; }
            set { this.ctrlSum = value; }
        }

        [XmlIgnore]
        public bool CtrlSumSpecified {
            get { return this.ctrlSumSpecified; }
            set { this.ctrlSumSpecified = value; }
        }

        [XmlElement("Grpg", Order = 6)]
        public Grouping1Code Grpg {
            get { return this.grpg; }
            set { this.grpg = value; }
        }

        [XmlElement("InitgPty", Order = 7)]
        public PartyIdentification8 InitgPty {
            get { return this.initgPty; }
            set { this.initgPty = value; }
        }

        [XmlElement("FwdgAgt", Order = 8)]
        public BranchAndFinancialInstitutionIdentification3 FwdgAgt {
            get { return this.fwdgAgt; }
            set { this.fwdgAgt = value; }
        }
    }
    /// <summary>
    /// One payment block: the debtor side, shared settings and the transfers it carries. PmtMtd and
    /// ReqdExctnDt have no Specified flag and are always written.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PaymentInformation6", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class PaymentInformation6  {
        private string pmtInfId;
        /// <summary>
        /// With no flag, an unset method goes out as the enum's default value.
        /// </summary>
        private PaymentMethod3Code pmtMtd;
        private PaymentTypeInformation1 pmtTpInf;
        /// <summary>
        /// Always written; if it was never set, it is written as the date of default(DateTime).
        /// </summary>
        private System.DateTime reqdExctnDt;
        private System.DateTime poolgAdjstmntDt;
        /// <summary>
        /// Unlike ReqdExctnDt, PoolgAdjstmntDt is written only when this is true.
        /// </summary>
        private bool poolgAdjstmntDtSpecified;
        private PartyIdentification8 dbtr;
        private CashAccount7 dbtrAcct;
        private BranchAndFinancialInstitutionIdentification3 dbtrAgt;
        /// <summary>
        /// DbtrAcct and DbtrAgtAcct both use CashAccount7; the agent account follows the agent in
        /// the sequence.
        /// </summary>
        private CashAccount7 dbtrAgtAcct;
        private PartyIdentification8 ultmtDbtr;
        private ChargeBearerType1Code chrgBr;
        /// <summary>
        /// ChrgBr is an enum like PmtMtd but, unlike it, is left out unless this is true.
        /// </summary>
        private bool chrgBrSpecified;
        private CashAccount7 chrgsAcct;
        private BranchAndFinancialInstitutionIdentification3 chrgsAcctAgt;
        /// <summary>
        /// The transfers of this block; each becomes one CdtTrfTxInf element, in array order.
        /// </summary>
        private CreditTransferTransactionInformation1[] cdtTrfTxInf;

        [XmlElement("PmtInfId", Order = 0)]
        public string PmtInfId {
            get { return this.pmtInfId; }
            set { this.pmtInfId = value; }
        }

        [XmlElement("PmtMtd", Order = 1)]
        public PaymentMethod3Code PmtMtd {
            get { return this.pmtMtd; }
            set { this.pmtMtd = value; }
        }

        [XmlElement("PmtTpInf", Order = 2)]
        public PaymentTypeInformation1 PmtTpInf {
            get { return this.pmtTpInf; }
            set { this.pmtTpInf = value; }
        }

        /// <summary>
        /// DataType date drops the time part of the DateTime.
        /// </summary>
        [XmlElement("ReqdExctnDt", DataType = "date", Order = 3)]
        public System.DateTime ReqdExctnDt {
            get { return this.reqdExctnDt; }
            set { this.reqdExctnDt = value; }
        }

        [XmlElement("PoolgAdjstmntDt", DataType = "date", Order = 4)]
        public System.DateTime PoolgAdjstmntDt {
            get { return this.poolgAdjstmntDt; }
            set { this.poolgAdjstmntDt = value; }
        }

        [XmlIgnore]
        public bool PoolgAdjstmntDtSpecified {
            get { return this.poolgAdjstmntDtSpecified; }
            set { this.poolgAdjstmntDtSpecified = value; }
        }

        [XmlElement("Dbtr", Order = 5)]
        public PartyIdentification8 Dbtr {
            get { return this.dbtr; }
            set { this.dbtr = value; }
        }

        [XmlElement("DbtrAcct", Order = 6)]
        public CashAccount7 DbtrAcct {
            get { return this.dbtrAcct; }
            set { this.dbtrAcct = value; }
        }

        [XmlElement("DbtrAgt", Order = 7)]
        public BranchAndFinancialInstitutionIdentification3 DbtrAgt {
            get { return this.dbtrAgt; }
            set { this.dbtrAgt = value; }
        }

        [XmlElement("DbtrAgtAcct", Order = 8)]
        public CashAccount7 DbtrAgtAcct {
            get { return this.dbtrAgtAcct; }
            set { this.dbtrAgtAcct = value; }
        }

        [XmlElement("UltmtDbtr", Order = 9)]
        public PartyIdentification8 UltmtDbtr {
            get { return this.ultmtDbtr; }
            set { this.ultmtDbtr = value; }
        }

        [XmlElement("ChrgBr", Order = 10)]
        public ChargeBearerType1Code ChrgBr {
            get { return this.chrgBr; }
            set { this.chrgBr = value; }
        }

        [XmlIgnore]
        public bool ChrgBrSpecified {
            get { return this.chrgBrSpecified; }
            set { this.chrgBrSpecified = value; }
        }

        [XmlElement("ChrgsAcct", Order = 11)]
        public CashAccount7 ChrgsAcct {
            get { return this.chrgsAcct; }
            set { this.chrgsAcct = value; }
        }

        [XmlElement("ChrgsAcctAgt", Order = 12)]
        public BranchAndFinancialInstitutionIdentification3 ChrgsAcctAgt {
            get { return this.chrgsAcctAgt; }
            set { this.chrgsAcctAgt = value; }
        }

        [XmlElement("CdtTrfTxInf", Order = 13)]
        public CreditTransferTransactionInformation1[] CdtTrfTxInf {
            get { return this.cdtTrfTxInf; }
            set { this.cdtTrfTxInf = value; }
        }
    }
}
