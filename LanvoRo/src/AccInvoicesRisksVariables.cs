using System;
using System.Data;

namespace LanvoRo
{
	///<summary>
	///Row for table "acc_invoices_risks_variables". 
	///</summary>
	public class RowAccInvoicesRisksVariables
	{
		/// <summary>
		/// The wrapped row is not owned; every property reads and writes this DataRow directly, so
		/// changes are visible to anyone holding the same row or its table.
		/// </summary>
		private DataRow _row;
		
		public virtual DataRow Row
		{
			get
			{
			   return _row;
			}
			set
			{
			   _row = value;
			}
		}
		
		///<summary>
		///Constructor with row parameter
		///</summary>
		public RowAccInvoicesRisksVariables(DataRow row)
		{
			// No null check here, so a null row only fails later, on the first property access.
			Row = row;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public RowAccInvoicesRisksVariables()
		{
		}
		
		///<summary>
		///Column : "invrisv_invoice_id" not nullable
		///</summary>
		public virtual int InvrisvInvoiceId
		{
			get
			{
				// A DBNull or missing value reads as 0, so a zero id cannot be told apart from an
				// unset one through this getter.
				return Row.ValueInt("invrisv_invoice_id", 0);
			}
			set
			{
				Row["invrisv_invoice_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_risk_situation_id" not nullable
		///</summary>
		public virtual int InvrisvRiskSituationId
		{
			get
			{
				return Row.ValueInt("invrisv_risk_situation_id", 0);
			}
			set
			{
				Row["invrisv_risk_situation_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_variable_id" not nullable
		///</summary>
		public virtual int InvrisvVariableId
		{
			get
			{
				return Row.ValueInt("invrisv_variable_id", 0);
			}
			set
			{
				Row["invrisv_variable_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_coef_reduction" not nullable
		///</summary>
		public virtual decimal InvrisvCoefReduction
		{
			get
			{
				// Reads DBNull as 0; use the nullable twin when an unset value must stay distinct
				// from zero.
				return Row.ValueDecimal("invrisv_coef_reduction", 0);
			}
			set
			{
				Row["invrisv_coef_reduction"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_coef_reduction" nullable
		///</summary>
		public virtual decimal? InvrisvCoefReductionAsNullable
		{
			get
			{
				// Shares its column with the non-nullable property above; this one keeps DBNull as
				// null instead of turning it into 0.
				return Row.AsNullableDecimal("invrisv_coef_reduction");
			}
			set
			{
				// A C# null cannot be stored in a DataRow, so null is written as DBNull.Value.
				if (value == null)
					 Row["invrisv_coef_reduction"] = DBNull.Value;
				else Row["invrisv_coef_reduction"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_tf" not nullable
		///</summary>
		public virtual decimal InvrisvTf
		{
			get
			{
				return Row.ValueDecimal("invrisv_tf", 0);
			}
			set
			{
				Row["invrisv_tf"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_tf" nullable
		///</summary>
		public virtual decimal? InvrisvTfAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisv_tf");
			}
			set
			{
				if (value == null)
					 Row["invrisv_tf"] = DBNull.Value;
				else Row["invrisv_tf"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_taxes" not nullable
		///</summary>
		public virtual decimal InvrisvTaxes
		{
			get
			{
				return Row.ValueDecimal("invrisv_taxes", 0);
			}
			set
			{
				Row["invrisv_taxes"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_taxes" nullable
		///</summary>
		public virtual decimal? InvrisvTaxesAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisv_taxes");
			}
			set
			{
				if (value == null)
					 Row["invrisv_taxes"] = DBNull.Value;
				else Row["invrisv_taxes"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_ti" not nullable
		///</summary>
		public virtual decimal InvrisvTi
		{
			get
			{
				return Row.ValueDecimal("invrisv_ti", 0);
			}
			set
			{
				Row["invrisv_ti"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_ti" nullable
		///</summary>
		public virtual decimal? InvrisvTiAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisv_ti");
			}
			set
			{
				if (value == null)
					 Row["invrisv_ti"] = DBNull.Value;
				else Row["invrisv_ti"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_tf" not nullable
		///</summary>
		public virtual decimal InvrisvCommissionTf
		{
			get
			{
				return Row.ValueDecimal("invrisv_commission_tf", 0);
			}
			set
			{
				Row["invrisv_commission_tf"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_tf" nullable
		///</summary>
		public virtual decimal? InvrisvCommissionTfAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisv_commission_tf");
			}
			set
			{
				if (value == null)
					 Row["invrisv_commission_tf"] = DBNull.Value;
				else Row["invrisv_commission_tf"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_taxes" not nullable
		///</summary>
		public virtual decimal InvrisvCommissionTaxes
		{
			get
			{
				return Row.ValueDecimal("invrisv_commission_taxes", 0);
			}
			set
			{
				Row["invrisv_commission_taxes"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_taxes" nullable
		///</summary>
		public virtual decimal? InvrisvCommissionTaxesAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisv_commission_taxes");
			}
			set
			{
				if (value == null)
					 Row["invrisv_commission_taxes"] = DBNull.Value;
				else Row["invrisv_commission_taxes"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_ti" not nullable
		///</summary>
		public virtual decimal InvrisvCommissionTi
		{
			get
			{
				return Row.ValueDecimal("invrisv_commission_ti", 0);
			}
			set
			{
				Row["invrisv_commission_ti"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_ti" nullable
		///</summary>
		public virtual decimal? InvrisvCommissionTiAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisv_commission_ti");
			}
			set
			{
				if (value == null)
					 Row["invrisv_commission_ti"] = DBNull.Value;
				else Row["invrisv_commission_ti"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_percent" not nullable
		///</summary>
		public virtual decimal InvrisvCommissionPercent
		{
			get
			{
				return Row.ValueDecimal("invrisv_commission_percent", 0);
			}
			set
			{
				Row["invrisv_commission_percent"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisv_commission_percent" nullable
		///</summary>
		public virtual decimal? InvrisvCommissionPercentAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisv_commission_percent");
			}
			set
			{
				if (value == null)
					 Row["invrisv_commission_percent"] = DBNull.Value;
				else Row["invrisv_commission_percent"] = value;
			}
		}
	}	

	///<summary>
	///Class for table "acc_invoices_risks_variables". 
	///</summary>
	public class TableAccInvoicesRisksVariables
	{
		private DataTable _table;
		
		public DataTable Table
		{
			get
			{
			   return _table;
			}
			set
			{
			   _table = value;
			}
		}
		
		///<summary>
		///Constructor with DataTable parameter
		///</summary>
		public TableAccInvoicesRisksVariables(DataTable table)
		{
			// A null table is replaced by a fresh instance of the expected table type, so callers
			// can start from an empty table.
			if (table == null)
				table = DBC.GetTableTypeInstance("acc_invoices_risks_variables");
			// The name check is exact and case sensitive; any other table, including a renamed
			// copy, is rejected.
			if (!table.TableName.Equals("acc_invoices_risks_variables"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_risks_variables"));
			Table = table;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public TableAccInvoicesRisksVariables()
		{
		}

       		///<summary>
		///Method to add a row from row values (null value are not permited). 
		///</summary>
		public RowAccInvoicesRisksVariables Add(int invrisvInvoiceId, int invrisvRiskSituationId, int invrisvVariableId, decimal? invrisvCoefReduction, decimal? invrisvTf, decimal? invrisvTaxes, decimal? invrisvTi, decimal? invrisvCommissionTf, decimal? invrisvCommissionTaxes, decimal? invrisvCommissionTi, decimal? invrisvCommissionPercent)
		{
		   // NewRow only builds a detached row with the table schema; it stays outside Rows until
		   // the Add below.
		   DataRow dr = Table.NewRow();
		   // Decimal amounts go through the nullable setters, so a null argument is stored as
		   // DBNull before defaults are applied.
		   RowAccInvoicesRisksVariables r = new RowAccInvoicesRisksVariables(dr)
			{
				InvrisvInvoiceId = invrisvInvoiceId, 
				InvrisvRiskSituationId = invrisvRiskSituationId, 
				InvrisvVariableId = invrisvVariableId, 
				InvrisvCoefReductionAsNullable = invrisvCoefReduction, 
				InvrisvTfAsNullable = invrisvTf, 
				InvrisvTaxesAsNullable = invrisvTaxes, 
				InvrisvTiAsNullable = invrisvTi, 
				InvrisvCommissionTfAsNullable = invrisvCommissionTf, 
				InvrisvCommissionTaxesAsNullable = invrisvCommissionTaxes, 
				InvrisvCommissionTiAsNullable = invrisvCommissionTi, 
				InvrisvCommissionPercentAsNullable = invrisvCommissionPercent
			};
		   // Must run after the initializer and before the row joins the table, so null columns
		   // get their defaults before any constraint check on Rows.Add.
		   dr.SetPridalinDefaultValuesIfNull();
		   // Rows.Add can throw on a constraint such as a duplicate key; in that case the row is
		   // never attached and nothing is returned.
		   Table.Rows.Add(dr);
		   return r;
		}
	}
}
