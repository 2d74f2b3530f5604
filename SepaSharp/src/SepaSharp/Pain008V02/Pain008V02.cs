/*
 * Maps the amount and branch elements of the pain.008.001.02 schema for XmlSerializer, with each
 * property passing straight through to its private field.
 */
using System;
using System.Xml.Serialization;

namespace SepaSharp.Pain008V02
{
	[Serializable]
	[XmlType(TypeName = "ActiveOrHistoricCurrencyAndAmount", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
	public class ActiveOrHistoricCurrencyAndAmount
	{
		private string currency;

		private decimal amount;

		[XmlAttribute("Ccy")]
		public string Ccy
		{
			get
			{
				return currency;
			}
			set
			{
				currency = value;
			}
		}

		/// <summary>
		/// XmlText writes the amount as the element's text beside the Ccy attribute, so Ccy "EUR"
		/// with 12.50m gives Ccy="EUR" and the text 12.50. Decimal keeps its scale, so 12.5m prints
		/// as 12.5.
		/// </summary>
		[XmlText]
		public decimal Value
		{
			get
			{
				return amount;
			}
			set
			{
				amount = value;
			}
		}
	}

	[Serializable]
	[XmlType(TypeName = "BranchData2", Namespace = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02")]
	public class BranchData2
	{
		private string id;

		private string name;

		private PostalAddress6 postalAddress;

		[XmlElement("Id", Order = 0)]
		public string Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		[XmlElement("Nm", Order = 1)]
		public string Nm
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		[XmlElement("PstlAdr", Order = 2)]
		public PostalAddress6 PstlAdr
		{
			get
			{
				return postalAddress;
			}
			set
			{
				postalAddress = value;
			}
		}
	}
}
