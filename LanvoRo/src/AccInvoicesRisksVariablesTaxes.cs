using System;
using System.Data;

namespace LanvoRo
{
	///<summary>
	///Row for table "acc_invoices_risks_variables_taxes". 
	///</summary>
	public class RowAccInvoicesRisksVariablesTaxes
	{
		/// <summary>
		/// The wrapper holds the row by reference, so edits reach the table immediately.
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
		public RowAccInvoicesRisksVariablesTaxes(DataRow row)
		{
			Row = row;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public RowAccInvoicesRisksVariablesTaxes()
		{
		}
		
		///<summary>
		///Column : "invrisvt_invoice_id" not nullable
		///</summary>
		public virtual int InvrisvtInvoiceId
		{
			get
			{
				// DBNull reads as 0, hiding an unset id.
				return Row.ValueInt("invrisvt_invoice_id", 0);
			}
			set
			{
				Row["invrisvt_invoice_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvt_risk_situation_id" not nullable
		///</summary>
		public virtual int InvrisvtRiskSituationId
		{
			get
			{
				return Row.ValueInt("invrisvt_risk_situation_id", 0);
			}
			set
			{
				Row["invrisvt_risk_situation_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvt_variable_id" not nullable
		///</summary>
		public virtual int InvrisvtVariableId
		{
			get
			{
				return Row.ValueInt("invrisvt_variable_id", 0);
			}
			set
			{
				Row["invrisvt_variable_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvt_tax_id" not nullable
		///</summary>
		public virtual int InvrisvtTaxId
		{
			get
			{
				return Row.ValueInt("invrisvt_tax_id", 0);
			}
			set
			{
				Row["invrisvt_tax_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvt_tax_value" not nullable
		///</summary>
		public virtual decimal InvrisvtTaxValue
		{
			get
			{
				// Reads DBNull as 0; the nullable twin keeps null apart from zero.
				return Row.ValueDecimal("invrisvt_tax_value", 0);
			}
			set
			{
				Row["invrisvt_tax_value"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvt_tax_value" nullable
		///</summary>
		public virtual decimal? InvrisvtTaxValueAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisvt_tax_value");
			}
			set
			{
				// Null is stored as DBNull.Value, since a DataRow cannot hold a C# null.
				if (value == null)
					 Row["invrisvt_tax_value"] = DBNull.Value;
				else Row["invrisvt_tax_value"] = value;
			}
		}
	}	

	///<summary>
	///Class for table "acc_invoices_risks_variables_taxes". 
	///</summary>
	public class TableAccInvoicesRisksVariablesTaxes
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
		public TableAccInvoicesRisksVariablesTaxes(DataTable table)
		{
			// Falls back to a fresh empty instance when no table is supplied.
			if (table == null)
				table = DBC.GetTableTypeInstance("acc_invoices_risks_variables_taxes");
			// An exact name match is required; any other table throws.
			if (!table.TableName.Equals("acc_invoices_risks_variables_taxes"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_risks_variables_taxes"));
			Table = table;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public TableAccInvoicesRisksVariablesTaxes()
		{
		}

       		///<summary>
		///Method to add a row from row values (null value are not permited). 
		///</summary>
		public RowAccInvoicesRisksVariablesTaxes Add(int invrisvtInvoiceId, int invrisvtRiskSituationId, int invrisvtVariableId, int invrisvtTaxId, decimal? invrisvtTaxValue)
		{
		   DataRow dr = Table.NewRow();
		   RowAccInvoicesRisksVariablesTaxes r = new RowAccInvoicesRisksVariablesTaxes(dr)
			{
				InvrisvtInvoiceId = invrisvtInvoiceId, 
				InvrisvtRiskSituationId = invrisvtRiskSituationId, 
				InvrisvtVariableId = invrisvtVariableId, 
				InvrisvtTaxId = invrisvtTaxId, 
				InvrisvtTaxValueAsNullable = invrisvtTaxValue
			};
		   // Defaults are set while the row is still detached, before Rows.Add checks constraints.
		   dr.SetPridalinDefaultValuesIfNull();
		   // On a constraint failure this throws and the row stays detached.
		   Table.Rows.Add(dr);
		   return r;
		}
	}
}
