/*
 * Declares the fixed code lists that the pain.001.001.02 classes use for their coded elements.
 * Each enum has an XmlType bound to the pain.001.001.02 namespace. There are no XmlEnum
 * attributes, so XmlSerializer writes and reads each value by its member name, which makes the
 * exact spelling of every member the wire format. The numeric values come only from declaration
 * order starting at zero, and they never appear in the XML.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V02 {
    // ISO 20022 code lists of pain.001.001.02. Each member name is the code written to the XML.
    [Serializable]
    [XmlType(TypeName = "AddressType2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum AddressType2Code {
        /// <summary>
        /// Enums default to zero, so a field of this type that is never assigned holds ADDR, the
        /// first member. XmlSerializer writes that value unless the owning class offers a companion
        /// Specified flag set to false, as the V03 classes do with CdSpecified.
        /// </summary>
        ADDR,
        PBOX,
        HOME,
        BIZZ,
        MLTO,
        DLVY
    }
    [Serializable]
    [XmlType(TypeName = "CashAccountType4Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum CashAccountType4Code {
        /// <summary>
        /// Reordering or inserting members changes the integers but not the XML text. It does
        /// change which member an unset field defaults to, which is CASH here.
        /// </summary>
        CASH,
        CHAR,
        COMM,
        TAXE,
        CISH,
        TRAS,
        SACC,
        CACC,
        SVGS,
        ONDP,
        MGLD,
        NREX,
        MOMA,
        LOAN,
        SLRY,
        ODFT
    }
    [Serializable]
    [XmlType(TypeName = "ChargeBearerType1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum ChargeBearerType1Code {
        /// <summary>
        /// When reading, text that matches no member makes XmlSerializer throw an
        /// InvalidOperationException instead of falling back to a default. Matching is
        /// case-sensitive, so "debt" is rejected just like an unlisted code.
        /// </summary>
        DEBT,
        CRED,
        SHAR,
        SLEV
    }
    [Serializable]
    [XmlType(TypeName = "ChequeDelivery1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum ChequeDelivery1Code {
        MLDB,
        MLCD,
        MLFA,
        CRDB,
        CRCD,
        CRFA,
        PUDB,
        PUCD,
        PUFA,
        RGDB,
        RGCD,
        RGFA
    }
    [Serializable]
    [XmlType(TypeName = "ChequeType2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum ChequeType2Code {
        CCHQ,
        CCCH,
        BCHQ,
        DRFT,
        ELDR
    }
    [Serializable]
    [XmlType(TypeName = "ClearingChannel2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum ClearingChannel2Code {
        RTGS,
        RTNS,
        MPNS,
        BOOK
    }
    [Serializable]
    [XmlType(TypeName = "DocumentType2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum DocumentType2Code {
        MSIN,
        CNFA,
        DNFA,
        CINV,
        CREN,
        DEBN,
        HIRI,
        SBIN,
        CMCN,
        SOAC,
        DISP
    }
    [Serializable]
    [XmlType(TypeName = "DocumentType3Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum DocumentType3Code {
        RADM,
        RPIN,
        FXDR,
        /// <summary>
        /// DISP also appears in DocumentType2Code. The two enums are separate types, so the
        /// declared type of a property decides which list a value belongs to.
        /// </summary>
        DISP,
        PUOR,
        SCOR
    }
    [Serializable]
    [XmlType(TypeName = "ExchangeRateType1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum ExchangeRateType1Code {
        SPOT,
        SALE,
        AGRD
    }
    [Serializable]
    [XmlType(TypeName = "Grouping1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum Grouping1Code {
        SNGL,
        GRPD,
        MIXD
    }
    [Serializable]
    [XmlType(TypeName = "Instruction3Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum Instruction3Code {
        CHQB,
        HOLD,
        PHOB,
        TELB
    }
    [Serializable]
    [XmlType(TypeName = "PaymentCategoryPurpose1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum PaymentCategoryPurpose1Code {
        CORT,
        SALA,
        TREA,
        /// <summary>
        /// CASH is also a member of CashAccountType4Code. Only the enum type of the property tells
        /// the two apart, because both serialize to the same text.
        /// </summary>
        CASH,
        DIVI,
        GOVT,
        INTE,
        LOAN,
        PENS,
        SECU,
        SSBE,
        SUPP,
        TAXS,
        TRAD,
        VATX,
        HEDG,
        INTC,
        WHLD
    }
    [Serializable]
    [XmlType(TypeName = "PaymentMethod3Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum PaymentMethod3Code {
        /// <summary>
        /// Members need not be four letters. These three-letter names serialize exactly as written.
        /// </summary>
        CHK,
        TRF,
        TRA
    }
    [Serializable]
    [XmlType(TypeName = "Priority2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum Priority2Code {
        HIGH,
        NORM
    }
    [Serializable]
    [XmlType(TypeName = "RegulatoryReportingType1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum RegulatoryReportingType1Code {
        /// <summary>
        /// CRED and DEBT also exist in ChargeBearerType1Code. A value of one enum cannot be
        /// assigned to a property of the other without an explicit cast through the integer, which
        /// would map by position rather than by name.
        /// </summary>
        CRED,
        DEBT,
        BOTH
    }
    [Serializable]
    [XmlType(TypeName = "RemittanceLocationMethod1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum RemittanceLocationMethod1Code {
        FAXI,
        EDIC,
        URID,
        EMAL,
        POST
    }
    [Serializable]
    [XmlType(TypeName = "ServiceLevel1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.02")]
    public enum ServiceLevel1Code {
        SEPA,
        SDVA,
        PRPT
    }
}
