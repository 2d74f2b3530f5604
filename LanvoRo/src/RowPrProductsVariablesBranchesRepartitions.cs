using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pr_products_variables_branches_repartitions"
    /// </summary>
    public class RowPrProductsVariablesBranchesRepartitions
    {
        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowPrProductsVariablesBranchesRepartitions(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// donnée de la ligne
        /// </summary>
        public virtual DataRow Row { get; set; }

        /// <summary>
        /// PrdvbrVariableId
        /// </summary>
        public virtual int PrdvbrVariableId
        {
            get { return Row.ValueInt("prdvbr_variable_id"); }
            set { Row["prdvbr_variable_id"] = value; }
        }

        /// <summary>
        /// PrdvbrBranchId
        /// </summary>
        public virtual int PrdvbrBranchId
        {
            get { return Row.ValueInt("prdvbr_branch_id"); }
            set { Row["prdvbr_branch_id"] = value; }
        }

        /// <summary>
        /// PrdvbrCompanyId
        /// </summary>
        public virtual int PrdvbrCompanyId
        {
            get { return Row.ValueInt("prdvbr_company_id"); }
            set { Row["prdvbr_company_id"] = value; }
        }

        /// <summary>
        /// PrdvbrCompanyId2
        /// </summary>
        public virtual int PrdvbrCompanyId2
        {
            get { return Row.ValueInt("prdvbr_company_id2"); }
            set { Row["prdvbr_company_id2"] = value; }
        }

        /// <summary>
        /// PrdvbrCommissionValue, DBNull read as null
        /// </summary>
        public virtual decimal? PrdvbrCommissionValueAsNullable
        {
            get { return Row.AsNullableDecimal("prdvbr_commission_value"); }
            set
            {
                if (value == null)
                    Row["prdvbr_commission_value"] = DBNull.Value;
                else Row["prdvbr_commission_value"] = value;
            }
        }
    }
}
