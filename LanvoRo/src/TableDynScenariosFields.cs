//-----------------------------------------------------------
// File generated from table definition. Don't modify manualy
//-----------------------------------------------------------

using System;
using System.Data;

namespace LanvoRo
{

  public class TableDynScenariosFields
  {
    /// <summary>
    /// Implementing DataTable on past time 
    /// </summary>
    private DataTable _table;
    /// <summary>
    /// Add appends to this table; it is null after the parameterless constructor.
    /// </summary>
    public DataTable Table { get { return _table; } set { _table = value; } }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="table">In new version, if the param is null, we create the DataTable.</param>
    public TableDynScenariosFields(DataTable table)
    {
      if (table == null) table = DBC.GetTableTypeInstance("dyn_scenarios_fields");

      // Only a table named exactly dyn_scenarios_fields is accepted; any other throws.
      if( !table.TableName.Equals("dyn_scenarios_fields") )
        throw new PridalinException( LanvoRoErrorTypesEnum.TECHNICAL
          , String.Empty
          , String.Format("Wrong table parameter : {0} !", "dyn_scenarios_fields"));
      this.Table = table;
    }

    /// <summary>
    /// No table is set, so Add cannot run until Table is assigned.
    /// </summary>
    public TableDynScenariosFields() {}



    /// <summary> Add a new row to table dyn_scenarios_fields </summary>
    /// <param name="scfScenCode">Database definition : dyn_scenarios_fields.scf_scen_code</param>
    /// <param name="scfTableName">Database definition : dyn_scenarios_fields.scf_table_name</param>
    /// <param name="scfFieldName">Database definition : dyn_scenarios_fields.scf_field_name</param>
    /// <param name="scfDefaultValue">Database definition : dyn_scenarios_fields.scf_default_value</param>
    /// <param name="scfTariffRequired">Database definition : dyn_scenarios_fields.scf_tariff_required</param>
    /// <param name="scfPolicyRequired">Database definition : dyn_scenarios_fields.scf_policy_required</param>
    /// <param name="scfEditByAuthorisedUser">Database definition : dyn_scenarios_fields.scf_edit_by_authorised_user</param>
    /// <param name="scfHdCompanyQuotationRequired">Database definition : dyn_scenarios_fields.scf_hd_company_quotation_required</param>
    /// <param name="scfHdClientQuotationRequired">Database definition : dyn_scenarios_fields.scf_hd_client_quotation_required</param>
    /// <param name="scfHdPolicyRequired">Database definition : dyn_scenarios_fields.scf_hd_policy_required</param>
    /// <returns> return a new record as generic</returns>
    public RowDynScenariosFields Add
    (
      string scfScenCode
    , string scfTableName
    , string scfFieldName
    , string scfDefaultValue
    , bool scfTariffRequired
    , bool scfPolicyRequired
    , bool scfEditByAuthorisedUser
    , bool scfHdCompanyQuotationRequired
    , bool scfHdClientQuotationRequired
    , bool scfHdPolicyRequired
    )
    {
      DataRow newRow = Table.NewRow();
      // Only the default value goes through a nullable setter; the codes and the six flags use
      // plain setters.
      RowDynScenariosFields ret = new RowDynScenariosFields( newRow )
      {
       ScfScenCode = scfScenCode
      ,ScfTableName = scfTableName
      ,ScfFieldName = scfFieldName
      ,ScfDefaultValueAsNullable = scfDefaultValue
      ,ScfTariffRequired = scfTariffRequired
      ,ScfPolicyRequired = scfPolicyRequired
      ,ScfEditByAuthorisedUser = scfEditByAuthorisedUser
      ,ScfHdCompanyQuotationRequired = scfHdCompanyQuotationRequired
      ,ScfHdClientQuotationRequired = scfHdClientQuotationRequired
      ,ScfHdPolicyRequired = scfHdPolicyRequired
      };
      // Applied after the arguments, so defaults fill only still-null columns.
      newRow.SetPridalinDefaultValuesIfNull();
      // The row joins the table only once every column has been set.
      Table.Rows.Add(newRow);
      return ret;
    }
  }
}
