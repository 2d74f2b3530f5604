/*
 * Defines XmlSerializer-mapped classes for the tax party elements of the pain.001.001.03 schema.
 * Each property only stores and returns its backing field. The XmlElement Order values fix the
 * output sequence as TaxId, RegnId and TaxTp, followed by Authstn in TaxParty2 only.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain001V03
{
	[Serializable]
	[XmlType(TypeName = "TaxParty1", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
	public class TaxParty1
	{
		private string taxId;

		private string registrationId;

		private string taxType;

		/// <summary>
		/// XmlSerializer requires an Order on every serialized member once any member has one, so a
		/// new property added here needs its own Order value.
		/// </summary>
		[XmlElement("TaxId", Order = 0)]
		public string TaxId
		{
			get
			{
				return taxId;
			}
			set
			{
				taxId = value;
			}
		}

		[XmlElement("RegnId", Order = 1)]
		public string RegnId
		{
			get
			{
				return registrationId;
			}
			set
			{
				registrationId = value;
			}
		}

		[XmlElement("TaxTp", Order = 2)]
		public string TaxTp
		{
			get
			{
				return taxType;
			}
			set
			{
				taxType = value;
			}
		}
	}

	[Serializable]
	[XmlType(TypeName = "TaxParty2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03")]
	public class TaxParty2
	{
		private string taxId;

		private string registrationId;

		private string taxType;

		/// <summary>
		/// When this is null, XmlSerializer omits Authstn from the output rather than writing an
		/// empty element.
		/// </summary>
		private TaxAuthorisation1 authorisation;

		[XmlElement("TaxId", Order = 0)]
		public string TaxId
		{
			get
			{
				return taxId;
			}
			set
			{
				taxId = value;
			}
		}

		[XmlElement("RegnId", Order = 1)]
		public string RegnId
		{
			get
			{
				return registrationId;
			}
			set
			{
				registrationId = value;
			}
		}

		[XmlElement("TaxTp", Order = 2)]
		public string TaxTp
		{
			get
			{
				return taxType;
			}
			set
			{
				taxType = value;
			}
		}

		[XmlElement("Authstn", Order = 3)]
		public TaxAuthorisation1 Authstn
		{
			get
			{
				return authorisation;
			}
			set
			{
				authorisation = value;
			}
		}
	}
}
