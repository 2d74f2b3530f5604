namespace SepaSharp.Pain001V03
{
    /// <summary>
    /// Identification of an organisation, using any name or code assigned by a specified organisation.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "GenericOrganisationIdentification1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
    public class GenericOrganisationIdentification1
    {
        /// <summary>
        /// Unique and unambiguous identification of an organisation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Id", Order = 0)]
        public string Id { get; set; }

        /// <summary>
        /// Name of the identification scheme, in a coded form as published in an external list.||Usage: This element is used to indicate the identification scheme name or type is from an external code list as agreed upon by the interacting parties.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SchmeNm", Order = 1)]
        public OrganisationIdentificationSchemeName1Choice SchmeNm { get; set; }

        /// <summary>
        /// Entity that assigns the identification.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Issr", Order = 2)]
        public string Issr { get; set; }
    }
}
