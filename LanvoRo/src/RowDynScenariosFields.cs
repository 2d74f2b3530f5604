//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

  /// <summary>
  /// Wraps one DataRow of dyn_scenarios_fields as typed properties and implements IRowForDict by
  /// building a Key from the scenario code, table name and field name. String columns read through
  /// ValueString and boolean flags through ValueBool, and all setters write into the row in place.
  /// The default value column also has an AsNullable view that stores DBNull.Value for null. Key is
  /// worked out on each read from the current column values, so it follows any later edits to those
  /// three columns.
  /// </summary>
  public class RowDynScenariosFields : IRowForDict
  {
    private DataRow _row;
    public virtual DataRow Row { get { return _row; } set { _row = value; } }

    public RowDynScenariosFields(DataRow row)
    {
      this.Row = row;
    }

    public RowDynScenariosFields()
    {
    }

    public virtual String ScfScenCode
    {
      get { return Row.ValueString("scf_scen_code"); }
      set { Row["scf_scen_code"] = value; }
    }


    public virtual String ScfTableName
    {
      get { return Row.ValueString("scf_table_name"); }
      set { Row["scf_table_name"] = value; }
    }


    public virtual String ScfFieldName
    {
      get { return Row.ValueString("scf_field_name"); }
      set { Row["scf_field_name"] = value; }
    }


    public virtual String ScfDefaultValue
    {
      get { return Row.ValueString("scf_default_value"); }
      set { Row["scf_default_value"] = value; }
    }


    public virtual String ScfDefaultValueAsNullable
    {
      get { return Row.AsNullableString("scf_default_value"); }
      set { if (value == null) Row["scf_default_value"] = DBNull.Value; else Row["scf_default_value"] = value; }
    }


    public virtual Boolean ScfTariffRequired
    {
      get { return Row.ValueBool("scf_tariff_required"); }
      set { Row["scf_tariff_required"] = value; }
    }


    public virtual Boolean ScfPolicyRequired
    {
      get { return Row.ValueBool("scf_policy_required"); }
      set { Row["scf_policy_required"] = value; }
    }


    public virtual Boolean ScfEditByAuthorisedUser
    {
      get { return Row.ValueBool("scf_edit_by_authorised_user"); }
      set { Row["scf_edit_by_authorised_user"] = value; }
    }


    public virtual Boolean ScfHdCompanyQuotationRequired
    {
      get { return Row.ValueBool("scf_hd_company_quotation_required"); }
      set { Row["scf_hd_company_quotation_required"] = value; }
    }


    public virtual Boolean ScfHdClientQuotationRequired
    {
      get { return Row.ValueBool("scf_hd_client_quotation_required"); }
      set { Row["scf_hd_client_quotation_required"] = value; }
    }


    public virtual Boolean ScfHdPolicyRequired
    {
      get { return Row.ValueBool("scf_hd_policy_required"); }
      set { Row["scf_hd_policy_required"] = value; }
    }

        /// <summary>
        /// Recomputed on every access. Example: ScfScenCode "S1", ScfTableName "policies" and
        /// ScfFieldName "amount" give "S1.policies.amount".
        /// </summary>
        public string Key
        {
            get
            {
                return GeyKey(ScfScenCode, ScfTableName, ScfFieldName);
            }
        }

        /// <summary>
        /// Static, so callers can build the same key from loose values without a row. A null part
        /// formats as an empty string, so (null, "t", "f") yields ".t.f". Dots inside a part are
        /// not escaped.
        /// </summary>
        public static string GeyKey(string scenCode, string tableName, string fieldName)
        {
            return string.Format("{0}.{1}.{2}", scenCode, tableName, fieldName);
        }
  }
}
