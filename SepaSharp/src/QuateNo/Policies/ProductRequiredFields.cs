/*
 * Builds lookups of scenario field rows for risks and policies from a product parameter DataSet,
 * keyed by each row's scf_field_name. For each of "ris_cpl" and "pol_cpl" it searches
 * "dyn_scenarios_fields", then "dyn_scenarios_fields_1", for a table whose first row names that
 * target in scf_table_name. Empty error dictionaries and the pr_families delegation flag are set
 * up in the constructor too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LanvoRo;

namespace QuateNo.Policies
{
    public class ProductRequiredFields
    {
        public Dictionary<string, RowDynScenariosFields> RisksFields { get; set; }
        public Dictionary<string, RowDynScenariosFields> PoliciesFields { get; set; }
        public Dictionary<int, List<string>> RisksErrors { get; set; }
        public Dictionary<int, List<string>> PoliciesErrors { get; set; }
        public bool IsDelegationFamily { get; set; }

        public ProductRequiredFields(DataSet productParamsDataSet)
        {
            // When no table matches, RisksFields is still created, just empty, so callers never
            // see null.
            DataTable ris_cplTable = GetTableScenarioFields(productParamsDataSet, "ris_cpl");
            RisksFields = new Dictionary<string, RowDynScenariosFields>();
            if (ris_cplTable != null)
            {
                ParseFields(ris_cplTable, RisksFields);
            }

            DataTable pol_cplTable = GetTableScenarioFields(productParamsDataSet, "pol_cpl");
            PoliciesFields = new Dictionary<string, RowDynScenariosFields>();
            if (pol_cplTable != null)
            {
                ParseFields(pol_cplTable, PoliciesFields);
            }

            RisksErrors = new Dictionary<int, List<string>>();
            PoliciesErrors = new Dictionary<int, List<string>>();

            // Needs a pr_families table with at least one row; otherwise this indexing throws.
            IsDelegationFamily = productParamsDataSet.Tables["pr_families"].Rows[0].AsBool("pf_delegation");
        }

        private DataTable GetTableScenarioFields(DataSet productParamsDataSet, string cplTableName)
        {
            DataTable scfTable = GetTableScenarioFields(productParamsDataSet, "dyn_scenarios_fields", cplTableName);
            // Fallback: the "_1" table is searched only when the plain-named table is missing or
            // targets another table.
            if (scfTable == null) scfTable = GetTableScenarioFields(productParamsDataSet, string.Format("{0}_1", "dyn_scenarios_fields"), cplTableName);
            return scfTable;
        }

        private DataTable GetTableScenarioFields(DataSet productParamsDataSet, string dynScenarioFieldsTableName, string cplTableName)
        {
            if (productParamsDataSet.Tables.Contains(dynScenarioFieldsTableName))
            {
                DataTable dynScenariosFields = productParamsDataSet.Tables[dynScenarioFieldsTableName];
                // Only the first row's scf_table_name is checked, and a table with zero rows
                // counts as no match.
                if (dynScenariosFields.Rows.Count > 0 && dynScenariosFields.Rows[0].AsString("scf_table_name").EqualsICIC(cplTableName)) return dynScenariosFields;
            }
            return null;
        }

        private void ParseFields(DataTable table, Dictionary<string, RowDynScenariosFields> dict)
        {
            foreach (DataRow row in table.Rows)
            {
                // Dictionary.Add throws ArgumentException if two rows share a scf_field_name.
                dict.Add(row.AsString("scf_field_name"), new RowDynScenariosFields(row));
            }
        }
    }
}
