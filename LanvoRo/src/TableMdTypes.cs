/*
 * Wraps a DataTable that must be named md_types and appends rows to it through RowMdTypes,
 * returning the wrapper over each added row.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class TableMdTypes
	{
		private DataTable _dataTable;

		public DataTable Table 
		{ 
			get { return _dataTable; } 
			set { _dataTable = value; } 
		}

		/// <summary>
		/// Null gives a fresh md_types table; any other table name throws a technical
		/// PridalinException.
		/// </summary>
		public TableMdTypes(DataTable table)
		{
			if (table == null)
				table = DBC.GetTableTypeInstance("md_types");

			if (! table.TableName.Equals("md_types"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_types"));
            
			this.Table = table;
		}


		public TableMdTypes()
		{
		}

        /// <summary>
        /// Precision and scale are short? so that null can be passed; for example, a null
        /// typNumericPrecision leaves DBNull.Value in the column before the default step, while
        /// typLen is always written as a short.
        /// </summary>
        public RowMdTypes Add(string typTypeName, string typL1, string typL2, string typL3, bool typIsString, bool typIsDyn, short typLen, bool typAuthorised, string typC, string typSql, bool typSys, short? typNumericPrecision, short? typNumericScale)
		{
			DataRow newRow = this.Table.NewRow();

			// typL2, typL3 and typC go through the AsNullable setters, which turn null into
			// DBNull.Value; typSql does not.
			RowMdTypes row = new RowMdTypes(newRow)
			{
				TypTypeName = typTypeName,
				TypL1 = typL1,
				TypL2AsNullable = typL2,
				TypL3AsNullable = typL3,
				TypIsString = typIsString,
				TypIsDyn = typIsDyn,
				TypLen = typLen,
				TypAuthorised = typAuthorised,
				TypCAsNullable = typC,
				TypSql = typSql,
				TypSys = typSys,
				TypNumericPrecisionAsNullable = typNumericPrecision,
				TypNumericScaleAsNullable = typNumericScale,
			};

            newRow.SetPridalinDefaultValuesIfNull();

			this.Table.Rows.Add(newRow);

			return row;
		}

	}
}
