/*
 * Typed view over one nm_pol_operations DataRow, with each property tied to one nmpop_ column of
 * the wrapped row; TableNmPolOperations.Add fills a new row through these setters.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class RowNmPolOperations : IRowForDict
	{
		private DataRow _row;

		public virtual DataRow Row 
		{ 
			get { return _row; } 
			set { _row = value; } 
		}

		public RowNmPolOperations(DataRow row)
		{
			Row = row;
		}

		/// <summary>
		/// Row stays null here, so set it before using any setter.
		/// </summary>
		public RowNmPolOperations()
		{
		}

		public virtual string NmpopOperationCode 
		{ 
			get { return Row.ValueString("nmpop_operation_code"); } 
			set { Row["nmpop_operation_code"] = value; } 
		}

		public virtual string NmpopL1 
		{ 
			get { return Row.ValueString("nmpop_l1"); } 
			set { Row["nmpop_l1"] = value; } 
		}

		public virtual string NmpopLx 
		{ 
			get { return Row.ValueString("nmpop_lx"); } 
			set { Row["nmpop_lx"] = value; } 
		}

		public virtual string NmpopL2 
		{ 
			get { return Row.ValueString("nmpop_l2"); } 
			set { Row["nmpop_l2"] = value; } 
		}

		/// <summary>
		/// Writes the same nmpop_l2 column as NmpopL2 but stores DBNull.Value when given null.
		/// </summary>
		public virtual string NmpopL2AsNullable 
		{ 
			get { return Row.AsNullableString("nmpop_l2"); } 
            set { if (value == null) Row["nmpop_l2"] = DBNull.Value; else Row["nmpop_l2"] = value; } 
		}

		public virtual string NmpopL3 
		{ 
			get { return Row.ValueString("nmpop_l3"); } 
			set { Row["nmpop_l3"] = value; } 
		}

		public virtual string NmpopL3AsNullable 
		{ 
			get { return Row.AsNullableString("nmpop_l3"); } 
            set { if (value == null) Row["nmpop_l3"] = DBNull.Value; else Row["nmpop_l3"] = value; } 
		}

		public virtual bool NmpopSys 
		{ 
			get { return Row.ValueBool("nmpop_sys"); } 
			set { Row["nmpop_sys"] = value; } 
		}

		/// <summary>
		/// Uses the plain setter, and TableNmPolOperations.Add passes its argument straight through
		/// with no null-to-DBNull step.
		/// </summary>
		public virtual string NmpopActCode 
		{ 
			get { return Row.ValueString("nmpop_act_code"); } 
			set { Row["nmpop_act_code"] = value; } 
		}


		/// <summary>
		/// This is an explicit interface implementation, so Key exists only through an IRowForDict
		/// reference.
		/// </summary>
		string IRowForDict.Key { get { return this.NmpopOperationCode; } }

	}

}
