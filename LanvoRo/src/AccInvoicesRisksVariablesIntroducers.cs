using System;
using System.Data;

namespace LanvoRo
{
	///<summary>
	///Row for table "acc_invoices_risks_variables_introducers". 
	///</summary>
	public class RowAccInvoicesRisksVariablesIntroducers
	{
		/// <summary>
		/// Reads and writes go straight to this shared DataRow; nothing is cached or copied.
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
		public RowAccInvoicesRisksVariablesIntroducers(DataRow row)
		{
			Row = row;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public RowAccInvoicesRisksVariablesIntroducers()
		{
		}
		
		///<summary>
		///Column : "invrisvi_invoice_id" not nullable
		///</summary>
		public virtual int InvrisviInvoiceId
		{
			get
			{
				// DBNull reads as 0, so an unset id cannot be told apart from id 0.
				return Row.ValueInt("invrisvi_invoice_id", 0);
			}
			set
			{
				Row["invrisvi_invoice_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvi_risk_situation_id" not nullable
		///</summary>
		public virtual int InvrisviRiskSituationId
		{
			get
			{
				return Row.ValueInt("invrisvi_risk_situation_id", 0);
			}
			set
			{
				Row["invrisvi_risk_situation_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvi_variable_id" not nullable
		///</summary>
		public virtual int InvrisviVariableId
		{
			get
			{
				return Row.ValueInt("invrisvi_variable_id", 0);
			}
			set
			{
				Row["invrisvi_variable_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvi_introducer_id" not nullable
		///</summary>
		public virtual int InvrisviIntroducerId
		{
			get
			{
				return Row.ValueInt("invrisvi_introducer_id", 0);
			}
			set
			{
				Row["invrisvi_introducer_id"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvi_value" not nullable
		///</summary>
		public virtual decimal InvrisviValue
		{
			get
			{
				// DBNull reads as 0; use the nullable twin to keep unset apart from zero.
				return Row.ValueDecimal("invrisvi_value", 0);
			}
			set
			{
				Row["invrisvi_value"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvi_value" nullable
		///</summary>
		public virtual decimal? InvrisviValueAsNullable
		{
			get
			{
				return Row.AsNullableDecimal("invrisvi_value");
			}
			set
			{
				// Null is stored as DBNull.Value, since a DataRow cannot hold a C# null.
				if (value == null)
					 Row["invrisvi_value"] = DBNull.Value;
				else Row["invrisvi_value"] = value;
			}
		}
		
		///<summary>
		///Column : "invrisvi_commission_sharing_deduced" not nullable
		///</summary>
		public virtual bool InvrisviCommissionSharingDeduced
		{
			get
			{
				// DBNull reads as false, so an unset flag looks the same as one explicitly
				// cleared.
				return Row.ValueBool("invrisvi_commission_sharing_deduced", false);
			}
			set
			{
				Row["invrisvi_commission_sharing_deduced"] = value;
			}
		}
	}	

	///<summary>
	///Class for table "acc_invoices_risks_variables_introducers". 
	///</summary>
	public class TableAccInvoicesRisksVariablesIntroducers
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
		public TableAccInvoicesRisksVariablesIntroducers(DataTable table)
		{
			// A null argument gives a fresh empty table of the expected type.
			if (table == null)
				table = DBC.GetTableTypeInstance("acc_invoices_risks_variables_introducers");
			// The name must match exactly; any other table throws.
			if (!table.TableName.Equals("acc_invoices_risks_variables_introducers"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_risks_variables_introducers"));
			Table = table;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public TableAccInvoicesRisksVariablesIntroducers()
		{
		}

       		///<summary>
		///Method to add a row from row values (null value are not permited). 
		///</summary>
		public RowAccInvoicesRisksVariablesIntroducers Add(int invrisviInvoiceId, int invrisviRiskSituationId, int invrisviVariableId, int invrisviIntroducerId, decimal? invrisviValue, bool invrisviCommissionSharingDeduced)
		{
		   // Detached until Rows.Add, so the setters below raise no constraint checks on the table
		   // yet.
		   DataRow dr = Table.NewRow();
		   RowAccInvoicesRisksVariablesIntroducers r = new RowAccInvoicesRisksVariablesIntroducers(dr)
			{
				InvrisviInvoiceId = invrisviInvoiceId, 
				InvrisviRiskSituationId = invrisviRiskSituationId, 
				InvrisviVariableId = invrisviVariableId, 
				InvrisviIntroducerId = invrisviIntroducerId, 
				InvrisviValueAsNullable = invrisviValue, 
				InvrisviCommissionSharingDeduced = invrisviCommissionSharingDeduced
			};
		   // Fills any column still null with its default before the row is attached.
		   dr.SetPridalinDefaultValuesIfNull();
		   // Throws on a constraint clash, and then the row is not added.
		   Table.Rows.Add(dr);
		   return r;
		}
	}
}
