/*
 * XmlSerializer data class for a generic account identifier: the public properties write Id,
 * SchmeNm and Issr in that order, each left out while null. The differently named private fields
 * are not serialized.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V03
{
	[Serializable]
	[XmlType(TypeName = "GenericAccountIdentification1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
	public class GenericAccountIdentification1
	{
		private string id;

		private AccountSchemeName1Choice schemeName;

		private string issuer;

		[XmlElement("Id", Order = 0)]
		public string Id
		{
			get => id;
			set => id = value;
		}

		[XmlElement("SchmeNm", Order = 1)]
		public AccountSchemeName1Choice SchmeNm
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
