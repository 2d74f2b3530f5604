//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

/// <remarks>
/// Claim variables table class
/// </remarks>
  public class TableClaimVariablesAccounts
  {
    /// <summary>
    /// Implementing DataTable on past time 
    /// </summary>
    private DataTable _table;
    /// <summary>
    /// Every Add call reads this property, so replacing the table here redirects later rows; a
    /// wrapper built with the parameterless constructor has no table until this is set.
    /// </summary>
    public DataTable Table { get { return _table; } set { _table = value; } }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="table">In new version, if the param is null, we create the DataTable.</param>
    public TableClaimVariablesAccounts(DataTable table)
    {
      if (table == null) table = DBC.GetTableTypeInstance("claim_variables_accounts");

      // The name check is exact and case-sensitive, so a table loaded under another name or casing
      // is rejected rather than wrapped.
      if( !table.TableName.Equals("claim_variables_accounts") )
        throw new PridalinException( LanvoRoErrorTypesEnum.TECHNICAL
          , String.Empty
          , String.Format("Wrong table parameter : {0} !", "claim_variables_accounts"));
      // The table is kept by reference, not copied, so rows added here appear in the caller's
      // DataTable.
      this.Table = table;
    }

    /// <summary>
    /// Leaves Table null; Add throws until Table is assigned.
    /// </summary>
    public TableClaimVariablesAccounts() {}



    /// <summary> Add a new row to table claim_variables_accounts </summary>
    /// <param name="claccAccountId">Database definition : claim_variables_accounts.cl_acc_account_id</param>
    /// <param name="claccClaimId">Database definition : claim_variables_accounts.cl_acc_claim_id</param>
    /// <param name="claccVariableId">Database definition : claim_variables_accounts.cl_acc_variable_id</param>
    /// <param name="claccOperationCode">Database definition : claim_variables_accounts.cl_acc_operation_code</param>
    /// <param name="claccUserCode">Database definition : claim_variables_accounts.cl_acc_user_code</param>
    /// <param name="claccAction">Database definition : claim_variables_accounts.cl_acc_action</param>
    /// <param name="claccObs">Database definition : claim_variables_accounts.cl_acc_obs</param>
    /// <param name="claccRepr">Database definition : claim_variables_accounts.cl_acc_repr</param>
    /// <param name="claccInjury">Database definition : claim_variables_accounts.cl_acc_injury</param>
    /// <param name="claccDisableAccounting">Database definition : claim_variables_accounts.cl_acc_disable_accounting</param>
    /// <returns> return a new record as generic</returns>
    public RowClaimVariablesAccounts Add
    (
      int claccAccountId
    , int claccClaimId
    , int claccVariableId
    , string claccOperationCode
    , string claccUserCode
    , short claccAction
    , string claccObs
    , bool claccRepr
    , bool claccInjury
    , bool claccDisableAccounting
    )
    {
      DataRow newRow = Table.NewRow();
      // Only the observation goes through the nullable setter, so a null claccObs becomes DBNull;
      // null codes go through the plain setters.
      RowClaimVariablesAccounts ret = new RowClaimVariablesAccounts( newRow )
      {
       ClaccAccountId = claccAccountId
      ,ClaccClaimId = claccClaimId
      ,ClaccVariableId = claccVariableId
      ,ClaccOperationCode = claccOperationCode
      ,ClaccUserCode = claccUserCode
      ,ClaccAction = claccAction
      ,ClaccObsAsNullable = claccObs
      ,ClaccRepr = claccRepr
      ,ClaccInjury = claccInjury
      ,ClaccDisableAccounting = claccDisableAccounting
      };
      // Defaults are applied after the caller's values, so they only fill columns still null and
      // never overwrite an argument.
      newRow.SetPridalinDefaultValuesIfNull();
      // The row joins the table only now, after all values are set, so column constraints are
      // checked against the finished row.
      Table.Rows.Add(newRow);
      return ret;
    }
  }
}
