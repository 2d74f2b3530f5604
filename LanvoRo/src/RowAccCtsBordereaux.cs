/*
 * Exposes the columns of a bordereau DataRow as typed properties, reading through row extension
 * helpers and writing each value straight into the row by column name. No values are kept in the
 * wrapper itself, so every property goes to the shared DataRow, which must be set through the
 * constructor or Row before use.
 */
using LanvoRo;
using System;
using System.Data;
using System.Data.SqlClient;

namespace LanvoRo
{
	public class RowAccCtsBordereaux
	{

		DataRow m_DataRow;
		public virtual DataRow Row
		{
			get
			{
				return m_DataRow;
			}
			set
			{
				m_DataRow = value;
			}
		}

		public RowAccCtsBordereaux(DataRow row)
		{
			this.Row = row;
		}

		/// <summary>
		/// Leaves Row null, so the column properties cannot be used until Row is assigned.
		/// </summary>
		public RowAccCtsBordereaux()
		{
		}

		public virtual int CtsbBordereauId
		{
			get
			{
				return Row.ValueInt("ctsb_bordereau_id");
			}
			set
			{
				Row["ctsb_bordereau_id"] = value;
			}
		}
		public virtual string CtsbTypeCode
		{
			get
			{
				return Row.ValueString("ctsb_type_code");
			}
			set
			{
				Row["ctsb_type_code"] = value;
			}
		}
		public virtual int CtsbBranchId
		{
			get
			{
				return Row.ValueInt("ctsb_branch_id");
			}
			set
			{
				Row["ctsb_branch_id"] = value;
			}
		}
		public virtual string CtsbUserCode
		{
			get
			{
				return Row.ValueString("ctsb_user_code");
			}
			set
			{
				Row["ctsb_user_code"] = value;
			}
		}
		/// <summary>
		/// The DateTime is stored exactly as given; no conversion to UTC happens here.
		/// </summary>
		public virtual DateTime CtsbOperationUtcDate
		{
			get
			{
				return Row.ValueDateTime("ctsb_operation_utc_date");
			}
			set
			{
				Row["ctsb_operation_utc_date"] = value;
			}
		}
		public virtual DateTime CtsbReferenceDate
		{
			get
			{
				return Row.ValueDateTime("ctsb_reference_date");
			}
			set
			{
				Row["ctsb_reference_date"] = value;
			}
		}
		public virtual string CtsbObs
		{
			get
			{
				return Row.ValueString("ctsb_obs");
			}
			set
			{
				Row["ctsb_obs"] = value;
			}
		}
		/// <summary>
		/// Shares the ctsb_obs column with CtsbObs, but stores a null value as DBNull.Value and
		/// reads through the nullable helper.
		/// </summary>
		public virtual string CtsbObsAsNullable
		{
			get
			{
				return Row.AsNullableString("ctsb_obs");
			}
			set
			{
				if (value == null)
					Row["ctsb_obs"] = DBNull.Value;
				else
					Row["ctsb_obs"] = value;
			}
		}
		public virtual string CtsbCurrencyCode
		{
			get
			{
				return Row.ValueString("ctsb_currency_code");
			}
			set
			{
				Row["ctsb_currency_code"] = value;
			}
		}
	}
}
