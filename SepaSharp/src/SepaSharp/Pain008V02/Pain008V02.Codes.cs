/*
 * Enumerations for the fixed ISO 20022 code lists used by the pain.008.001.02 classes. No member
 * carries an XmlEnum attribute, so XmlSerializer reads each value by matching its member name
 * case-sensitively. Text that matches no member makes deserialization fail instead of falling back
 * to a default. The classes hold these as value-type fields, which start at the first member. For
 * that reason the optional ones are paired with a Specified flag, as PostalAddress6 and
 * ReferredDocumentType1Choice do.
 */
namespace SepaSharp.Pain008V02
{
    // ISO 20022 code lists of pain.008.001.02. Each member name is the code written to the XML.

    [System.Xml.Serialization.XmlType(TypeName = "AddressType2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum AddressType2Code {
        /// <summary>
        /// ADDR has the int value 0, so an AddressType2Code field that was never assigned holds
        /// ADDR. PostalAddress6 writes it only while AdrTpSpecified is true.
        /// </summary>
        ADDR,
        PBOX,
        HOME,
        BIZZ,
        MLTO,
        DLVY
    }

    [System.Xml.Serialization.XmlType(TypeName = "Authorisation1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum Authorisation1Code {
        AUTH,
        FDET,
        FSUM,
        ILEV
    }

    [System.Xml.Serialization.XmlType(TypeName = "CashAccountType4Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum CashAccountType4Code {
        /// <summary>
        /// Members take int values by position. [Serializable] binary formats keep those numbers,
        /// so inserting or reordering members changes what stored values mean. The XML keeps the
        /// names and is not affected.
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

    [System.Xml.Serialization.XmlType(TypeName = "ChargeBearerType1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum ChargeBearerType1Code {
        /// <summary>
        /// Renaming a member changes the XML text it produces and the text it accepts, because the
        /// name itself is the code.
        /// </summary>
        DEBT,
        CRED,
        SHAR,
        SLEV
    }

    [System.Xml.Serialization.XmlType(TypeName = "CreditDebitCode", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum CreditDebitCode {
        CRDT,
        DBIT
    }

    [System.Xml.Serialization.XmlType(TypeName = "DocumentType3Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum DocumentType3Code {
        /// <summary>
        /// DISP is a member here and also in DocumentType5Code. The two enums are distinct types,
        /// so moving a value between them must go by name, not by cast.
        /// </summary>
        RADM,
        RPIN,
        FXDR,
        DISP,
        PUOR,
        SCOR
    }

    [System.Xml.Serialization.XmlType(TypeName = "DocumentType5Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum DocumentType5Code {
        /// <summary>
        /// ReferredDocumentType1Choice holds this list in Cd and writes it only while CdSpecified
        /// is true. Until that flag is set, the default MSIN never appears in the XML.
        /// </summary>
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
        DISP,
        BOLD,
        VCHR,
        AROI,
        TSUT
    }

    [System.Xml.Serialization.XmlType(TypeName = "Frequency1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum Frequency1Code {
        YEAR,
        MNTH,
        QURT,
        MIAN,
        WEEK,
        DAIL,
        ADHO,
        INDA
    }

    [System.Xml.Serialization.XmlType(TypeName = "NamePrefix1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum NamePrefix1Code {
        DOCT,
        MIST,
        MISS,
        MADM
    }

    [System.Xml.Serialization.XmlType(TypeName = "PaymentMethod2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum PaymentMethod2Code {
        /// <summary>
        /// This is the only member, so any PaymentMethod2Code value that gets written serializes as
        /// DD.
        /// </summary>
        DD
    }

    [System.Xml.Serialization.XmlType(TypeName = "Priority2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum Priority2Code {
        HIGH,
        NORM
    }

    [System.Xml.Serialization.XmlType(TypeName = "RegulatoryReportingType1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum RegulatoryReportingType1Code {
        /// <summary>
        /// RegulatoryReporting3.DbtCdtRptgInd uses this list. CRED and DEBT are also members of
        /// ChargeBearerType1Code, which is a separate type with different int values.
        /// </summary>
        CRED,
        DEBT,
        BOTH
    }

    [System.Xml.Serialization.XmlType(TypeName = "RemittanceLocationMethod2Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum RemittanceLocationMethod2Code {
        /// <summary>
        /// RemittanceLocation2.RmtLctnMtd uses this list and writes it only while
        /// RmtLctnMtdSpecified is true.
        /// </summary>
        FAXI,
        EDIC,
        URID,
        EMAL,
        POST,
        SMSM
    }

    [System.Xml.Serialization.XmlType(TypeName = "SequenceType1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum SequenceType1Code {
        /// <summary>
        /// Each value is written as the four-letter name shown, and the order of members carries no
        /// meaning in the XML.
        /// </summary>
        FRST,
        RCUR,
        FNAL,
        OOFF
    }

    [System.Xml.Serialization.XmlType(TypeName = "TaxRecordPeriod1Code", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
    [System.Serializable]
    public enum TaxRecordPeriod1Code {
        /// <summary>
        /// There are eighteen codes, with int values 0 to 17 in declaration order.
        /// </summary>
        MM01,
        MM02,
        MM03,
        MM04,
        MM05,
        MM06,
        MM07,
        MM08,
        MM09,
        MM10,
        MM11,
        MM12,
        QTR1,
        QTR2,
        QTR3,
        QTR4,
        HLF1,
        HLF2
    }
}
