using System;
using System.Data;

namespace LanvoRo
{
	///<summary>
	///Row for table "acc_transactions". 
	///</summary>
	public class RowAccTransactions
	{
		/// <summary>
		/// All properties work directly on this shared DataRow.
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
		public RowAccTransactions(DataRow row)
		{
			Row = row;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public RowAccTransactions()
		{
		}
		
		///<summary>
		///Column : "atrn_transaction_id" not nullable
		///</summary>
		public virtual int AtrnTransactionId
		{
			get
			{
				// DBNull reads as 0, so an unset transaction id looks like id 0.
				return Row.ValueInt("atrn_transaction_id", 0);
			}
			set
			{
				Row["atrn_transaction_id"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_payment_code" not nullable
		///</summary>
		public virtual string AtrnPaymentCode
		{
			get
			{
				// DBNull reads as an empty string, so a missing code and an empty one look the
				// same here.
				return Row.ValueString("atrn_payment_code", string.Empty);
			}
			set
			{
				// This setter stores a null string as is, unlike the AsNullable setters, which
				// write DBNull.Value.
				Row["atrn_payment_code"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_obs" not nullable
		///</summary>
		public virtual string AtrnObs
		{
			get
			{
				return Row.ValueString("atrn_obs", string.Empty);
			}
			set
			{
				Row["atrn_obs"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_obs" nullable
		///</summary>
		public virtual string AtrnObsAsNullable
		{
			get
			{
				// Shares its column with AtrnObs; this getter keeps DBNull as null instead of an
				// empty string.
				return Row.AsNullableString("atrn_obs");
			}
			set
			{
				// A null string is written as DBNull.Value so the column reads back as unset.
				if (value == null)
					 Row["atrn_obs"] = DBNull.Value;
				else Row["atrn_obs"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_reference" not nullable
		///</summary>
		public virtual string AtrnReference
		{
			get
			{
				return Row.ValueString("atrn_reference", string.Empty);
			}
			set
			{
				Row["atrn_reference"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_reference" nullable
		///</summary>
		public virtual string AtrnReferenceAsNullable
		{
			get
			{
				return Row.AsNullableString("atrn_reference");
			}
			set
			{
				if (value == null)
					 Row["atrn_reference"] = DBNull.Value;
				else Row["atrn_reference"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_holder" not nullable
		///</summary>
		public virtual string AtrnHolder
		{
			get
			{
				return Row.ValueString("atrn_holder", string.Empty);
			}
			set
			{
				Row["atrn_holder"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_holder" nullable
		///</summary>
		public virtual string AtrnHolderAsNullable
		{
			get
			{
				return Row.AsNullableString("atrn_holder");
			}
			set
			{
				if (value == null)
					 Row["atrn_holder"] = DBNull.Value;
				else Row["atrn_holder"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_holder_bank" not nullable
		///</summary>
		public virtual string AtrnHolderBank
		{
			get
			{
				return Row.ValueString("atrn_holder_bank", string.Empty);
			}
			set
			{
				Row["atrn_holder_bank"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_holder_bank" nullable
		///</summary>
		public virtual string AtrnHolderBankAsNullable
		{
			get
			{
				return Row.AsNullableString("atrn_holder_bank");
			}
			set
			{
				if (value == null)
					 Row["atrn_holder_bank"] = DBNull.Value;
				else Row["atrn_holder_bank"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_branch_id" not nullable
		///</summary>
		public virtual int AtrnBranchId
		{
			get
			{
				// DBNull reads as 0, so an unset branch id cannot be told apart from id 0.
				return Row.ValueInt("atrn_branch_id", 0);
			}
			set
			{
				Row["atrn_branch_id"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_account_number__branch" not nullable
		///</summary>
		public virtual string AtrnAccountNumberBranch
		{
			get
			{
				// The double underscore in the column name is part of the name and must match
				// exactly.
				return Row.ValueString("atrn_account_number__branch", string.Empty);
			}
			set
			{
				Row["atrn_account_number__branch"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_account_number__branch" nullable
		///</summary>
		public virtual string AtrnAccountNumberBranchAsNullable
		{
			get
			{
				return Row.AsNullableString("atrn_account_number__branch");
			}
			set
			{
				if (value == null)
					 Row["atrn_account_number__branch"] = DBNull.Value;
				else Row["atrn_account_number__branch"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_actor_id" not nullable
		///</summary>
		public virtual int AtrnActorId
		{
			get
			{
				// DBNull reads as 0, so an unset actor id cannot be told apart from id 0.
				return Row.ValueInt("atrn_actor_id", 0);
			}
			set
			{
				Row["atrn_actor_id"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_account_number__actor" not nullable
		///</summary>
		public virtual string AtrnAccountNumberActor
		{
			get
			{
				// The double underscore in the column name is part of the name and must match
				// exactly.
				return Row.ValueString("atrn_account_number__actor", string.Empty);
			}
			set
			{
				Row["atrn_account_number__actor"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_account_number__actor" nullable
		///</summary>
		public virtual string AtrnAccountNumberActorAsNullable
		{
			get
			{
				return Row.AsNullableString("atrn_account_number__actor");
			}
			set
			{
				if (value == null)
					 Row["atrn_account_number__actor"] = DBNull.Value;
				else Row["atrn_account_number__actor"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_department_code" not nullable
		///</summary>
		public virtual string AtrnDepartmentCode
		{
			get
			{
				return Row.ValueString("atrn_department_code", string.Empty);
			}
			set
			{
				Row["atrn_department_code"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_user_code" not nullable
		///</summary>
		public virtual string AtrnUserCode
		{
			get
			{
				return Row.ValueString("atrn_user_code", string.Empty);
			}
			set
			{
				Row["atrn_user_code"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_check_out_of_town" not nullable
		///</summary>
		public virtual bool AtrnCheckOutOfTown
		{
			get
			{
				// DBNull reads as false, so an unset flag looks the same as an explicit false.
				return Row.ValueBool("atrn_check_out_of_town", false);
			}
			set
			{
				Row["atrn_check_out_of_town"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_type_code" not nullable
		///</summary>
		public virtual string AtrnTypeCode
		{
			get
			{
				return Row.ValueString("atrn_type_code", string.Empty);
			}
			set
			{
				Row["atrn_type_code"] = value;
			}
		}
		
		///<summary>
		///Column : "atrn_type_code" nullable
		///</summary>
		public virtual string AtrnTypeCodeAsNullable
		{
			get
			{
				return Row.AsNullableString("atrn_type_code");
			}
			set
			{
				if (value == null)
					 Row["atrn_type_code"] = DBNull.Value;
				else Row["atrn_type_code"] = value;
			}
		}
	}	

	///<summary>
	///Class for table "acc_transactions". 
	///</summary>
	public class TableAccTransactions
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
		public TableAccTransactions(DataTable table)
		{
			// A null argument gives a fresh empty table of the expected type.
			if (table == null)
				table = DBC.GetTableTypeInstance("acc_transactions");
			// Only a table with exactly this name is accepted; any other table throws a technical
			// error.
			if (!table.TableName.Equals("acc_transactions"))
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_transactions"));
			Table = table;
		}
		
		///<summary>
		///Constructor without parameter
		///</summary>
		public TableAccTransactions()
		{
		}

       		///<summary>
		///Method to add a row from row values (null value are not permited). 
		///</summary>
		public RowAccTransactions Add(int atrnTransactionId, string atrnPaymentCode, string atrnObs, string atrnReference, string atrnHolder, string atrnHolderBank, int atrnBranchId, string atrnAccountNumberBranch, int atrnActorId, string atrnAccountNumberActor, string atrnDepartmentCode, string atrnUserCode, bool atrnCheckOutOfTown, string atrnTypeCode)
		{
		   // The row stays detached until Rows.Add, so partial values are never seen in the table.
		   DataRow dr = Table.NewRow();
		   // Payment, department and user codes go through the plain setters, the other strings
		   // through the nullable ones, which store a null argument as DBNull.Value.
		   RowAccTransactions r = new RowAccTransactions(dr)
			{
				AtrnTransactionId = atrnTransactionId, 
				AtrnPaymentCode = atrnPaymentCode, 
				AtrnObsAsNullable = atrnObs, 
				AtrnReferenceAsNullable = atrnReference, 
				AtrnHolderAsNullable = atrnHolder, 
				AtrnHolderBankAsNullable = atrnHolderBank, 
				AtrnBranchId = atrnBranchId, 
				AtrnAccountNumberBranchAsNullable = atrnAccountNumberBranch, 
				AtrnActorId = atrnActorId, 
				AtrnAccountNumberActorAsNullable = atrnAccountNumberActor, 
				AtrnDepartmentCode = atrnDepartmentCode, 
				AtrnUserCode = atrnUserCode, 
				AtrnCheckOutOfTown = atrnCheckOutOfTown, 
				AtrnTypeCodeAsNullable = atrnTypeCode
			};
		   // Must run before Rows.Add so columns still null get their defaults before constraints
		   // are checked.
		   dr.SetPridalinDefaultValuesIfNull();
		   // A duplicate key or other constraint clash throws here, and the row is not added.
		   Table.Rows.Add(dr);
		   return r;
		}
	}
}
