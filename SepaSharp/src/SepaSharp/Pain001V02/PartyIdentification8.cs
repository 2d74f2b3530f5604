/*
 * Models the party, organisation, financial-institution and account identification blocks of a
 * pain.001.001.02 message as plain classes for XmlSerializer. Each class is a set of private
 * fields behind get/set properties with no logic. The XmlElement Order values fix the sequence of
 * child elements on output, and a property left null is left out. The classes nest into one
 * element tree: PartyIdentification8 reaches organisations or persons through Party2Choice,
 * institutions are identified through FinancialInstitutionIdentification5Choice, and several
 * classes share GenericIdentification3 and ClearingSystemMemberIdentification3Choice. No class
 * checks lengths, formats or which branch of a choice is filled.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V02 {
    /// <summary>
    /// Name, address, identification and country of residence of a party.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PartyIdentification8", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class PartyIdentification8  {
        /// <summary>
        /// Strings are written as element text. A null value leaves the element out, while an empty
        /// string still produces an empty Nm element.
        /// </summary>
        private string nm;
        private PostalAddress1 pstlAdr;
        private Party2Choice id;
        private string ctryOfRes;

        /// <summary>
        /// Once any member of a class carries an Order, XmlSerializer requires one on every
        /// serialized member, otherwise building the serializer fails. A property added to any
        /// class here therefore needs its own Order value at its position in the sequence.
        /// </summary>
        [XmlElement("Nm", Order = 0)]
        public string Nm {
            get { return this.nm; }
            set { this.nm = value; }
        }

        [XmlElement("PstlAdr", Order = 1)]
        public PostalAddress1 PstlAdr {
            get { return this.pstlAdr; }
            set { this.pstlAdr = value; }
        }

        [XmlElement("Id", Order = 2)]
        public Party2Choice Id {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// The value is copied into the XML unchanged. Any format the schema expects for a country
        /// code is left to the caller.
        /// </summary>
        [XmlElement("CtryOfRes", Order = 3)]
        public string CtryOfRes {
            get { return this.ctryOfRes; }
            set { this.ctryOfRes = value; }
        }
    }
    /// <summary>
    /// Identification of a party as an organisation (OrgId) or as a person (PrvtId, up to 4).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Party2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class Party2Choice  {
        /// <summary>
        /// The class does not keep the choice exclusive. If both OrgId and PrvtId are set, both are
        /// written, with OrgId first.
        /// </summary>
        private OrganisationIdentification2 orgId;
        private PersonIdentification3[] prvtId;

        [XmlElement("OrgId", Order = 0)]
        public OrganisationIdentification2 OrgId {
            get { return this.orgId; }
            set { this.orgId = value; }
        }

        /// <summary>
        /// XmlElement on an array writes each item as its own PrvtId element with no wrapper
        /// element. A null or empty array writes nothing. On reading, repeated PrvtId elements are
        /// collected into one array, and this class puts no limit on its length.
        /// </summary>
        [XmlElement("PrvtId", Order = 1)]
        public PersonIdentification3[] PrvtId {
            get { return this.prvtId; }
            set { this.prvtId = value; }
        }
    }
    /// <summary>
    /// Identification of an organisation by BIC, IBEI, BEI, EAN/GLN, CHIPS id, DUNS, bank party id,
    /// tax number or a proprietary id.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "OrganisationIdentification2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class OrganisationIdentification2  {
        /// <summary>
        /// Each identifier is an independent optional string, and any number of them can be set
        /// together. They are written in the order BIC, IBEI, BEI, EANGLN, USCHU, DUNS, BkPtyId,
        /// TaxIdNb, PrtryId.
        /// </summary>
        private string bIC;
        private string iBEI;
        private string bEI;
        private string eANGLN;
        private string uSCHU;
        private string dUNS;
        private string bkPtyId;
        private string taxIdNb;
        private GenericIdentification3 prtryId;

        [XmlElement("BIC", Order = 0)]
        public string BIC {
            get { return this.bIC; }
            set { this.bIC = value; }
        }

        [XmlElement("IBEI", Order = 1)]
        public string IBEI {
            get { return this.iBEI; }
            set { this.iBEI = value; }
        }

        [XmlElement("BEI", Order = 2)]
        public string BEI {
            get { return this.bEI; }
            set { this.bEI = value; }
        }

        [XmlElement("EANGLN", Order = 3)]
        public string EANGLN {
            get { return this.eANGLN; }
            set { this.eANGLN = value; }
        }

        [XmlElement("USCHU", Order = 4)]
        public string USCHU {
            get { return this.uSCHU; }
            set { this.uSCHU = value; }
        }

        [XmlElement("DUNS", Order = 5)]
        public string DUNS {
            get { return this.dUNS; }
            set { this.dUNS = value; }
        }

        [XmlElement("BkPtyId", Order = 6)]
        public string BkPtyId {
            get { return this.bkPtyId; }
            set { this.bkPtyId = value; }
        }

        [XmlElement("TaxIdNb", Order = 7)]
        public string TaxIdNb {
            get { return this.taxIdNb; }
            set { this.taxIdNb = value; }
        }

        /// <summary>
        /// PrtryId is the only structured member. It reuses GenericIdentification3, the same type
        /// behind the PrtryId properties of both institution classes.
        /// </summary>
        [XmlElement("PrtryId", Order = 8)]
        public GenericIdentification3 PrtryId {
            get { return this.prtryId; }
            set { this.prtryId = value; }
        }
    }
    /// <summary>
    /// Proprietary identification and its issuer.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "GenericIdentification3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class GenericIdentification3  {
        /// <summary>
        /// Issr is optional. With only Id set, the element holds a single Id child.
        /// </summary>
        private string id;
        private string issr;

        [XmlElement("Id", Order = 0)]
        public string Id {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlElement("Issr", Order = 1)]
        public string Issr {
            get { return this.issr; }
            set { this.issr = value; }
        }
    }
    /// <summary>
    /// Identification and the type of that identification.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "GenericIdentification4", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class GenericIdentification4  {
        /// <summary>
        /// This class has the same shape as GenericIdentification3, but its second element is IdTp
        /// instead of Issr. The two are distinct XML types, so one cannot replace the other without
        /// changing the element names that are written.
        /// </summary>
        private string id;
        private string idTp;

        [XmlElement("Id", Order = 0)]
        public string Id {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlElement("IdTp", Order = 1)]
        public string IdTp {
            get { return this.idTp; }
            set { this.idTp = value; }
        }
    }
    /// <summary>
    /// Name and address of a party (remittance location, cheque addresses).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "NameAndAddress3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class NameAndAddress3  {
        /// <summary>
        /// NameAndAddress3 and NameAndAddress7 both pair a name with a PostalAddress1, but here the
        /// address element is named Adr, not PstlAdr. Swapping the classes therefore changes the
        /// XML. A non-null instance with both properties null still writes an empty parent element.
        /// </summary>
        private string nm;
        private PostalAddress1 adr;

        [XmlElement("Nm", Order = 0)]
        public string Nm {
            get { return this.nm; }
            set { this.nm = value; }
        }

        [XmlElement("Adr", Order = 1)]
        public PostalAddress1 Adr {
            get { return this.adr; }
            set { this.adr = value; }
        }
    }
    /// <summary>
    /// Name and postal address of a financial institution.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "NameAndAddress7", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class NameAndAddress7  {
        /// <summary>
        /// Same content as NameAndAddress3, with the address written as PstlAdr.
        /// FinancialInstitutionIdentification5Choice.NmAndAdr uses this type.
        /// </summary>
        private string nm;
        private PostalAddress1 pstlAdr;

        [XmlElement("Nm", Order = 0)]
        public string Nm {
            get { return this.nm; }
            set { this.nm = value; }
        }

        [XmlElement("PstlAdr", Order = 1)]
        public PostalAddress1 PstlAdr {
            get { return this.pstlAdr; }
            set { this.pstlAdr = value; }
        }
    }
    /// <summary>
    /// Identification, name and address of a branch of a financial institution.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "BranchData", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class BranchData  {
        /// <summary>
        /// All three members are optional. An instance with every member null still produces an
        /// empty element wherever it is referenced, because only a null reference to the object
        /// itself is omitted.
        /// </summary>
        private string id;
        private string nm;
        private PostalAddress1 pstlAdr;

        [XmlElement("Id", Order = 0)]
        public string Id {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlElement("Nm", Order = 1)]
        public string Nm {
            get { return this.nm; }
            set { this.nm = value; }
        }

        [XmlElement("PstlAdr", Order = 2)]
        public PostalAddress1 PstlAdr {
            get { return this.pstlAdr; }
            set { this.pstlAdr = value; }
        }
    }
    /// <summary>
    /// Identification of a financial institution by BIC, clearing system member id, name and
    /// address, proprietary id or a combination of these (CmbndId).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "FinancialInstitutionIdentification5Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class FinancialInstitutionIdentification5Choice  {
        /// <summary>
        /// Like the other Choice classes, any combination of the five members can be set, and every
        /// non-null one is written in Order. CmbndId is the member meant to carry several
        /// identifiers together inside a single element.
        /// </summary>
        private string bIC;
        private ClearingSystemMemberIdentification3Choice clrSysMmbId;
        private NameAndAddress7 nmAndAdr;
        private GenericIdentification3 prtryId;
        /// <summary>
        /// CmbndId nests FinancialInstitutionIdentification3. That class repeats BIC, ClrSysMmbId
        /// and PrtryId, but writes name and address as separate Nm and PstlAdr elements instead of
        /// one NmAndAdr element.
        /// </summary>
        private FinancialInstitutionIdentification3 cmbndId;

        [XmlElement("BIC", Order = 0)]
        public string BIC {
            get { return this.bIC; }
            set { this.bIC = value; }
        }

        [XmlElement("ClrSysMmbId", Order = 1)]
        public ClearingSystemMemberIdentification3Choice ClrSysMmbId {
            get { return this.clrSysMmbId; }
            set { this.clrSysMmbId = value; }
        }

        [XmlElement("NmAndAdr", Order = 2)]
        public NameAndAddress7 NmAndAdr {
            get { return this.nmAndAdr; }
            set { this.nmAndAdr = value; }
        }

        [XmlElement("PrtryId", Order = 3)]
        public GenericIdentification3 PrtryId {
            get { return this.prtryId; }
            set { this.prtryId = value; }
        }

        [XmlElement("CmbndId", Order = 4)]
        public FinancialInstitutionIdentification3 CmbndId {
            get { return this.cmbndId; }
            set { this.cmbndId = value; }
        }
    }
    /// <summary>
    /// Combined identification of a financial institution.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "FinancialInstitutionIdentification3", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class FinancialInstitutionIdentification3  {
        private string bIC;
        private ClearingSystemMemberIdentification3Choice clrSysMmbId;
        private string nm;
        private PostalAddress1 pstlAdr;
        private GenericIdentification3 prtryId;

        [XmlElement("BIC", Order = 0)]
        public string BIC {
            get { return this.bIC; }
            set { this.bIC = value; }
        }

        [XmlElement("ClrSysMmbId", Order = 1)]
        public ClearingSystemMemberIdentification3Choice ClrSysMmbId {
            get { return this.clrSysMmbId; }
            set { this.clrSysMmbId = value; }
        }

        [XmlElement("Nm", Order = 2)]
        public string Nm {
            get { return this.nm; }
            set { this.nm = value; }
        }

        [XmlElement("PstlAdr", Order = 3)]
        public PostalAddress1 PstlAdr {
            get { return this.pstlAdr; }
            set { this.pstlAdr = value; }
        }

        [XmlElement("PrtryId", Order = 4)]
        public GenericIdentification3 PrtryId {
            get { return this.prtryId; }
            set { this.prtryId = value; }
        }
    }
    /// <summary>
    /// Member identification within a clearing system, as an external code (Id) or free text.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ClearingSystemMemberIdentification3Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class ClearingSystemMemberIdentification3Choice  {
        /// <summary>
        /// Both members are plain strings, so a value in Id is not checked against any code list.
        /// If both are set, both are written, Id first.
        /// </summary>
        private string id;
        private string prtry;

        [XmlElement("Id", Order = 0)]
        public string Id {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlElement("Prtry", Order = 1)]
        public string Prtry {
            get { return this.prtry; }
            set { this.prtry = value; }
        }
    }
    /// <summary>
    /// Identification of an account by IBAN, BBAN, UPIC or a proprietary account id.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "AccountIdentification3Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class AccountIdentification3Choice  {
        /// <summary>
        /// IBAN, BBAN and UPIC are unchecked strings. Only PrtryAcct nests a further element, whose
        /// single Id child holds the account identifier.
        /// </summary>
        private string iBAN;
        private string bBAN;
        private string uPIC;
        private SimpleIdentificationInformation2 prtryAcct;

        [XmlElement("IBAN", Order = 0)]
        public string IBAN {
            get { return this.iBAN; }
            set { this.iBAN = value; }
        }

        [XmlElement("BBAN", Order = 1)]
        public string BBAN {
            get { return this.bBAN; }
            set { this.bBAN = value; }
        }

        [XmlElement("UPIC", Order = 2)]
        public string UPIC {
            get { return this.uPIC; }
            set { this.uPIC = value; }
        }

        [XmlElement("PrtryAcct", Order = 3)]
        public SimpleIdentificationInformation2 PrtryAcct {
            get { return this.prtryAcct; }
            set { this.prtryAcct = value; }
        }
    }
    /// <summary>
    /// Proprietary account identification.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "SimpleIdentificationInformation2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public class SimpleIdentificationInformation2  {
        /// <summary>
        /// A non-null instance with a null Id still writes an empty PrtryAcct element inside
        /// AccountIdentification3Choice.
        /// </summary>
        private string id;

        [XmlElement("Id", Order = 0)]
        public string Id {
            get { return this.id; }
            set { this.id = value; }
        }
    }
}
