/*
 * Typed view over one md_types DataRow: each property reads or writes a single typ_ column of the
 * wrapped row, using the string, bool or Int16 helper that matches the column. Several columns
 * also have an AsNullable property over the same column, whose setter stores DBNull.Value for
 * null. TableMdTypes.Add fills a new row through these setters, and Key returns the type name for
 * IRowForDict users.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class RowMdTypes : IRowForDict
	{
		private DataRow _row;

		public virtual DataRow Row 
		{ 
			get { return _row; } 
			set { _row = value; } 
		}

		public RowMdTypes(DataRow row)
		{
			Row = row;
		}

		/// <summary>
		/// Row is left null, so it must be set before any setter indexes into it.
		/// </summary>
		public RowMdTypes()
		{
		}

		public virtual string TypTypeName 
		{ 
			get { return Row.ValueString("typ_type_name"); } 
			set { Row["typ_type_name"] = value; } 
		}

		public virtual string TypL1 
		{ 
			get { return Row.ValueString("typ_l1"); } 
			set { Row["typ_l1"] = value; } 
		}

		public virtual string TypLx 
		{ 
			get { return Row.ValueString("typ_lx"); } 
			set { Row["typ_lx"] = value; } 
		}

		public virtual string TypL2 
		{ 
			get { return Row.ValueString("typ_l2"); } 
			set { Row["typ_l2"] = value; } 
		}

		public virtual string TypL2AsNullable 
		{ 
			get { return Row.AsNullableString("typ_l2"); } 
            set { if (value == null) Row["typ_l2"] = DBNull.Value; else Row["typ_l2"] = value; } 
		}

		public virtual string TypL3 
		{ 
			get { return Row.ValueString("typ_l3"); } 
			set { Row["typ_l3"] = value; } 
		}

		public virtual string TypL3AsNullable 
		{ 
			get { return Row.AsNullableString("typ_l3"); } 
            set { if (value == null) Row["typ_l3"] = DBNull.Value; else Row["typ_l3"] = value; } 
		}

		public virtual bool TypIsString 
		{ 
			get { return Row.ValueBool("typ_is_string"); } 
			set { Row["typ_is_string"] = value; } 
		}

		public virtual bool TypIsDyn 
		{ 
			get { return Row.ValueBool("typ_is_dyn"); } 
			set { Row["typ_is_dyn"] = value; } 
		}

		public virtual Int16 TypLen 
		{ 
			get { return Row.ValueShort("typ_len"); } 
			set { Row["typ_len"] = value; } 
		}

		public virtual bool TypAuthorised 
		{ 
			get { return Row.ValueBool("typ_authorised"); } 
			set { Row["typ_authorised"] = value; } 
		}

		public virtual string TypC 
		{ 
			get { return Row.ValueString("typ_c"); } 
			set { Row["typ_c"] = value; } 
		}

		/// <summary>
		/// Shares typ_c with TypC; TableMdTypes.Add uses this form so that a null typC becomes
		/// DBNull.Value.
		/// </summary>
		public virtual string TypCAsNullable 
		{ 
			get { return Row.AsNullableString("typ_c"); } 
            set { if (value == null) Row["typ_c"] = DBNull.Value; else Row["typ_c"] = value; } 
		}

		public virtual string TypSql 
		{ 
			get { return Row.ValueString("typ_sql"); } 
			set { Row["typ_sql"] = value; } 
		}

		public virtual bool TypSys 
		{ 
			get { return Row.ValueBool("typ_sys"); } 
			set { Row["typ_sys"] = value; } 
		}

		public virtual Int16 TypNumericPrecision 
		{ 
			get { return Row.ValueShort("typ_numeric_precision"); } 
			set { Row["typ_numeric_precision"] = value; } 
		}

		/// <summary>
		/// Uses the same typ_numeric_precision column as TypNumericPrecision; for example, null
		/// stores DBNull.Value and 10 stores the Int16 value 10.
		/// </summary>
		public virtual Int16? TypNumericPrecisionAsNullable 
		{ 
			get { return Row.AsNullableShort("typ_numeric_precision"); } 
            set { if (value == null) Row["typ_numeric_precision"] = DBNull.Value; else Row["typ_numeric_precision"] = value; } 
		}

		public virtual Int16 TypNumericScale 
		{ 
			get { return Row.ValueShort("typ_numeric_scale"); } 
			set { Row["typ_numeric_scale"] = value; } 
		}

		/// <summary>
		/// Nullable view of typ_numeric_scale, with the same null-to-DBNull.Value rule as the
		/// precision property above.
		/// </summary>
		public virtual Int16? TypNumericScaleAsNullable 
		{ 
			get { return Row.AsNullableShort("typ_numeric_scale"); } 
            set { if (value == null) Row["typ_numeric_scale"] = DBNull.Value; else Row["typ_numeric_scale"] = value; } 
		}


		/// <summary>
		/// Key is public here, so the type name can also be read as Key directly on a RowMdTypes
		/// variable.
		/// </summary>
		public string Key { get { return this.TypTypeName; } }

	}

}
