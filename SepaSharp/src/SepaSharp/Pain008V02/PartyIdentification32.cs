/*
 * Declares XML-serializable data classes for the party, identification and payment-id parts of an
 * ISO 20022 pain.008.001.02 direct debit message. Each class is only a set of field-backed
 * properties with no logic. XmlSerializer maps each class to a schema type through XmlType, and
 * each property to a child element through XmlElement, writing the elements in ascending Order.
 * The classes nest: PartyIdentification32 holds a Party6Choice, which holds organisation or person
 * identification, and each of those carries repeated Othr entries. Reference-typed members left
 * null produce no element, so callers build only the branches they need.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain008V02
{
    /// <summary>
    /// Holds two alternative string forms of the local instrument, Cd or Prtry, for
    /// PaymentTypeInformation20.LclInstrm; the choice is made by which property is non-null.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LocalInstrument2Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class LocalInstrument2Choice
    {
        private string cdField;
        private string prtryField;
        /// <summary>
        /// Order fixes the element sequence, so Cd is written before Prtry; nothing here stops both
        /// being set, in which case both elements are written.
        /// </summary>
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
    /// Pairs a name with a PostalAddress6; either element is skipped when its property is null.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "NameAndAddress10", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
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

    [Serializable]
    [XmlType(TypeName = "OrganisationIdentification4", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class OrganisationIdentification4
    {
        private string bICOrBEIField;
        /// <summary>
        /// XmlElement on an array emits one Othr element per item with no wrapper element; a null
        /// or empty array writes nothing, and when reading, each consecutive Othr becomes one array
        /// entry.
        /// </summary>
        private GenericOrganisationIdentification1[] othrField;
        [XmlElement("BICOrBEI", Order = 0)]
        public string BICOrBEI
        {
            get { return bICOrBEIField; }
            set { bICOrBEIField = value; }
        }
        /// <summary>
        /// Written after BICOrBEI because of Order 1; BICOrBEI and Othr can both appear in the same
        /// OrgId.
        /// </summary>
        [XmlElement("Othr", Order = 1)]
        public GenericOrganisationIdentification1[] Othr
        {
            get { return othrField; }
            set { othrField = value; }
        }
    }

    /// <summary>
    /// Names the scheme of an organisation identifier either by code or by proprietary text; as
    /// with the other choice classes, the non-null property decides which is written.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "OrganisationIdentificationSchemeName1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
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
    /// Carries the two identity branches a party can have, OrgId and PrvtId; whichever is non-null
    /// appears, and the class itself does not force exactly one.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Party6Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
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
    /// Party used for the initiating party, creditor, debtor and the ultimate parties. Any member
    /// left null is simply absent from the output.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PartyIdentification32", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class PartyIdentification32
    {
        private string nmField;
        private PostalAddress6 pstlAdrField;
        private Party6Choice idField;
        private string ctryOfResField;
        private ContactDetails2 ctctDtlsField;
        /// <summary>
        /// Order 0 to 4 fix the child sequence Nm, PstlAdr, Id, CtryOfRes, CtctDtls; XmlSerializer
        /// requires an Order on every serialized member once any member has one.
        /// </summary>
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
        [XmlElement("Id", Order = 2)]
        public Party6Choice Id
        {
            get { return idField; }
            set { idField = value; }
        }
        /// <summary>
        /// CtryOfRes is a plain string written exactly as given; no format is applied here.
        /// </summary>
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
    /// Both ids are plain strings passed through unchanged; InstrId comes before EndToEndId in the
    /// output.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PaymentIdentification1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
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

    [Serializable]
    [XmlType(TypeName = "PersonIdentification5", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    public class PersonIdentification5
    {
        private DateAndPlaceOfBirth dtAndPlcOfBirthField;
        /// <summary>
        /// Repeated like OrganisationIdentification4.Othr: one Othr element per array item, none
        /// for null or empty.
        /// </summary>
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
    /// Same code-or-proprietary shape as OrganisationIdentificationSchemeName1Choice, but typed for
    /// person identifiers.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PersonIdentificationSchemeName1Choice", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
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
