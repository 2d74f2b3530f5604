/*
 * Holds a generic financial-institution identifier for XmlSerializer in the pain.008.001.02
 * namespace. Each property just reads and writes a private field.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain008V02
{
	[Serializable]
	[XmlType(TypeName = "GenericFinancialIdentification1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
	public class GenericFinancialIdentification1
	{
		private string id;

		private FinancialIdentificationSchemeName1Choice schemeName;

		private string issuer;

		/// <summary>
		/// The Order values set the element sequence Id, SchmeNm, Issr. Changing them would make
		/// output mismatch the schema sequence.
		/// </summary>
		[XmlElement("Id", Order = 0)]
		public string Id
		{
			get => id;
			set => id = value;
		}

		[XmlElement("SchmeNm", Order = 1)]
		public FinancialIdentificationSchemeName1Choice SchmeNm
		{
			get => schemeName;
			set => schemeName = value;
		}

		[XmlElement("Issr", Order = 2)]
		public string Issr
		{
			get => issuer;
			set => issuer = value;
		}
	}
}
