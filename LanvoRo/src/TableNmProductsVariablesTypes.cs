/*
 * Wraps a DataTable that must be named nm_products_variables_types and appends rows to it, filling
 * each one through a RowNmProductsVariablesTypes wrapper and returning it.
 */
using System;
using System.Data;

namespace LanvoRo
{
	public class TableNmProductsVariablesTypes
	{
		private DataTable _dataTable;

		public DataTable Table 
		{ 
			get { return _dataTable; } 
			set { _dataTable = value; } 
		}

		/// <summary>
		/// Null gives a fresh nm_products_variables_types table; any other table name throws a
		/// technical PridalinException.
		/// </summary>
		public TableNmProductsVariablesTypes(DataTable table)
		{
			if (table == null)
				table = DBC.GetTableTypeInstance("nm_products_variables_types");

			if (! table.TableName.Equals("nm_products_variables_types"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "nm_products_variables_types"));
            
			this.Table = table;
		}


		/// <summary>
		/// Leaves Table null, so assign it before calling Add.
		/// </summary>
		public TableNmProductsVariablesTypes()
		{
		}

        /// <summary>
        /// Takes the code, the L1, L2 and L3 strings and ten bool flags in the same order as the
        /// wrapper's properties; every flag is written as given, so each flag property of a new row
        /// is set before the default step.
        /// </summary>
        public RowNmProductsVariablesTypes Add(string nmpvtTypeCode, string nmpvtL1, string nmpvtL2, string nmpvtL3, bool nmpvtSys, bool nmpvtCompany, bool nmpvtPolicy, bool nmpvtRisk, bool nmpvtPeril, bool nmpvtIsBrokerCost, bool nmpvtIsBrokerFee, bool nmpvtIsCompanyCost, bool nmpvtIsCompanyFee, bool nmpvtFrt)
		{
			DataRow newRow = this.Table.NewRow();

			RowNmProductsVariablesTypes row = new RowNmProductsVariablesTypes(newRow)
			{
				NmpvtTypeCode = nmpvtTypeCode,
				NmpvtL1 = nmpvtL1,
				NmpvtL2AsNullable = nmpvtL2,
				NmpvtL3AsNullable = nmpvtL3,
				NmpvtSys = nmpvtSys,
				NmpvtCompany = nmpvtCompany,
				NmpvtPolicy = nmpvtPolicy,
				NmpvtRisk = nmpvtRisk,
				NmpvtPeril = nmpvtPeril,
				NmpvtIsBrokerCost = nmpvtIsBrokerCost,
				NmpvtIsBrokerFee = nmpvtIsBrokerFee,
				NmpvtIsCompanyCost = nmpvtIsCompanyCost,
				NmpvtIsCompanyFee = nmpvtIsCompanyFee,
				NmpvtFrt = nmpvtFrt,
			};

            // Called on the detached row before Rows.Add, so its changes are already part of the
            // row when the table checks it.
            newRow.SetPridalinDefaultValuesIfNull();

			this.Table.Rows.Add(newRow);

			return row;
		}

	}
}
