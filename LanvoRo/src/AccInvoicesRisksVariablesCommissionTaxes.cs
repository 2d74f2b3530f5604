using System;
using System.Data;

namespace LanvoRo
{
	///<summary>
	///Row for table "acc_invoices_risks_variables_commission_taxes". 
	///</summary>
	public class RowAccInvoicesRisksVariablesCommissionTaxes
	{
		/// <summary>
		/// The row is shared with its table, not copied; writes through this wrapper change the
		/// table data directly.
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
		public RowAccInvoicesRisksVariablesCommissionTaxes(DataRow row)
		{
			Row = row;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public RowAccInvoicesRisksVariablesCommissionTaxes()
		{
		}
		
		///<summary>
		///Column : "invrisvct_invoice_id" not nullable
		///</summary>
		public virtual int InvrisvctInvoiceId
		{
			get
			{
				// DBNull reads as 0, so an unset id looks like id 0.
				return Row.ValueInt("invrisvct_invoice_id", 0);
			}
			set
			{
				Row["invrisvct_invoice_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvct_risk_situation_id" not nullable
		///</summary>
		public virtual int InvrisvctRiskSituationId
		{
			get
			{
				return Row.ValueInt("invrisvct_risk_situation_id", 0);
			}
			set
			{
				Row["invrisvct_risk_situation_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvct_variable_id" not nullable
		///</summary>
		public virtual int InvrisvctVariableId
		{
			get
			{
				return Row.ValueInt("invrisvct_variable_id", 0);
			}
			set
			{
				Row["invrisvct_variable_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvct_tax_id" not nullable
		///</summary>
		public virtual int InvrisvctTaxId
		{
			get
			{
				return Row.ValueInt("invrisvct_tax_id", 0);
			}
			set
			{
				Row["invrisvct_tax_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvct_tax_value" not nullable
		///</summary>
		public virtual decimal InvrisvctTaxValue
		{
			get
			{
				// Reads DBNull as 0; the nullable twin below keeps null.
				return Row.ValueDecimal("invrisvct_tax_value", 0);
			}
			set
			{
				Row["invrisvct_tax_value"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvct_tax_value" nullable
		///</summary>
		public virtual decimal? InvrisvctTaxValueAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisvct_tax_value");
			}
			set
			{
				// A DataRow cannot hold a C# null, so null becomes DBNull.Value.
				if (value == null)
					 Row["invrisvct_tax_value"] = DBNull.Value;
				else Row["invrisvct_tax_value"] = value;
			}
		}
	}	

	///<summary>
	///Class for table "acc_invoices_risks_variables_commission_taxes". 
	///</summary>
	public class TableAccInvoicesRisksVariablesCommissionTaxes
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
		public TableAccInvoicesRisksVariablesCommissionTaxes(DataTable table)
		{
			// Without a table, a fresh empty instance of the expected type is used.
			if (table == null)
				table = DBC.GetTableTypeInstance("acc_invoices_risks_variables_commission_taxes");
			// Only a table with exactly this name is accepted; anything else throws a technical
			// error.
			if (!table.TableName.Equals("acc_invoices_risks_variables_commission_taxes"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_risks_variables_commission_taxes"));
			Table = table;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public TableAccInvoicesRisksVariablesCommissionTaxes()
		{
		}

       		///<summary>
		///Method to add a row from row values (null value are not permited). 
		///</summary>
		public RowAccInvoicesRisksVariablesCommissionTaxes Add(int invrisvctInvoiceId, int invrisvctRiskSituationId, int invrisvctVariableId, int invrisvctTaxId, decimal? invrisvctTaxValue)
		{
		   // The new row is detached until Rows.Add below.
		   DataRow dr = Table.NewRow();
		   RowAccInvoicesRisksVariablesCommissionTaxes r = new RowAccInvoicesRisksVariablesCommissionTaxes(dr)
			{
				InvrisvctInvoiceId = invrisvctInvoiceId, 
				InvrisvctRiskSituationId = invrisvctRiskSituationId, 
				InvrisvctVariableId = invrisvctVariableId, 
				InvrisvctTaxId = invrisvctTaxId, 
				InvrisvctTaxValueAsNullable = invrisvctTaxValue
			};
		   // Defaults must be filled before Rows.Add so a null tax value does not reach a
		   // non-nullable column.
		   dr.SetPridalinDefaultValuesIfNull();
		   // A constraint failure here throws and leaves the table unchanged.
		   Table.Rows.Add(dr);
		   return r;
		}
	}
}
