/*
 * Typed view over one nm_products_variables_types DataRow: a type code, the L1, Lx, L2 and L3
 * strings, and a set of bool flags, each property reading or writing one nmpvt_ column of the
 * wrapped row. Unlike the other row wrappers here, it does not implement IRowForDict and has no
 * Key. TableNmProductsVariablesTypes.Add builds rows through these setters.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class RowNmProductsVariablesTypes
	{
		private DataRow _row;

		public virtual DataRow Row 
		{ 
			get { return _row; } 
			set { _row = value; } 
		}

		public RowNmProductsVariablesTypes(DataRow row)
		{
			Row = row;
		}

		/// <summary>
		/// Leaves Row null; every setter indexes into Row, so it must be assigned first.
		/// </summary>
		public RowNmProductsVariablesTypes()
		{
		}

		public virtual string NmpvtTypeCode 
		{ 
			get { return Row.ValueString("nmpvt_type_code"); } 
			set { Row["nmpvt_type_code"] = value; } 
		}

		public virtual string NmpvtL1 
		{ 
			get { return Row.ValueString("nmpvt_l1"); } 
			set { Row["nmpvt_l1"] = value; } 
		}

		/// <summary>
		/// TableNmProductsVariablesTypes.Add does not set this property, so a new row keeps
		/// whatever this column holds after the default-value step there.
		/// </summary>
		public virtual string NmpvtLx 
		{ 
			get { return Row.ValueString("nmpvt_lx"); } 
			set { Row["nmpvt_lx"] = value; } 
		}

		public virtual string NmpvtL2 
		{ 
			get { return Row.ValueString("nmpvt_l2"); } 
			set { Row["nmpvt_l2"] = value; } 
		}

		/// <summary>
		/// Uses the same nmpvt_l2 column as NmpvtL2; a null value is written as DBNull.Value
		/// instead of being assigned directly.
		/// </summary>
		public virtual string NmpvtL2AsNullable 
		{ 
			get { return Row.AsNullableString("nmpvt_l2"); } 
            set { if (value == null) Row["nmpvt_l2"] = DBNull.Value; else Row["nmpvt_l2"] = value; } 
		}

		public virtual string NmpvtL3 
		{ 
			get { return Row.ValueString("nmpvt_l3"); } 
			set { Row["nmpvt_l3"] = value; } 
		}

		public virtual string NmpvtL3AsNullable 
		{ 
			get { return Row.AsNullableString("nmpvt_l3"); } 
            set { if (value == null) Row["nmpvt_l3"] = DBNull.Value; else Row["nmpvt_l3"] = value; } 
		}

		/// <summary>
		/// From here on, each bool flag is read through ValueBool and stores the assigned bool as
		/// its column value.
		/// </summary>
		public virtual bool NmpvtSys 
		{ 
			get { return Row.ValueBool("nmpvt_sys"); } 
			set { Row["nmpvt_sys"] = value; } 
		}

		public virtual bool NmpvtCompany 
		{ 
			get { return Row.ValueBool("nmpvt_company"); } 
			set { Row["nmpvt_company"] = value; } 
		}

		public virtual bool NmpvtPolicy 
		{ 
			get { return Row.ValueBool("nmpvt_policy"); } 
			set { Row["nmpvt_policy"] = value; } 
		}

		public virtual bool NmpvtRisk 
		{ 
			get { return Row.ValueBool("nmpvt_risk"); } 
			set { Row["nmpvt_risk"] = value; } 
		}

		public virtual bool NmpvtPeril 
		{ 
			get { return Row.ValueBool("nmpvt_peril"); } 
			set { Row["nmpvt_peril"] = value; } 
		}

		public virtual bool NmpvtIsBrokerCost 
		{ 
			get { return Row.ValueBool("nmpvt_is_broker_cost"); } 
			set { Row["nmpvt_is_broker_cost"] = value; } 
		}

		public virtual bool NmpvtIsBrokerFee 
		{ 
			get { return Row.ValueBool("nmpvt_is_broker_fee"); } 
			set { Row["nmpvt_is_broker_fee"] = value; } 
		}

		public virtual bool NmpvtIsCompanyCost 
		{ 
			get { return Row.ValueBool("nmpvt_is_company_cost"); } 
			set { Row["nmpvt_is_company_cost"] = value; } 
		}

		public virtual bool NmpvtIsCompanyFee 
		{ 
			get { return Row.ValueBool("nmpvt_is_company_fee"); } 
			set { Row["nmpvt_is_company_fee"] = value; } 
		}

		public virtual bool NmpvtFrt 
		{ 
			get { return Row.ValueBool("nmpvt_frt"); } 
			set { Row["nmpvt_frt"] = value; } 
		}

	}

}
