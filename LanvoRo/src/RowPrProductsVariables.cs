using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pr_products_variables"
    /// </summary>
    public class RowPrProductsVariables
    {
        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowPrProductsVariables(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// donnée de la ligne
        /// </summary>
        public virtual DataRow Row { get; set; }

        /// <summary>
        /// PrdvSplittable
        /// </summary>
        public virtual bool PrdvSplittable
        {
            get { return Row.ValueBool("prdv_splittable"); }
            set { Row["prdv_splittable"] = value; }
        }

        /// <summary>
        /// PrdvCoefSemiAnnual
        /// </summary>
        public virtual decimal PrdvCoefSemiAnnual
        {
            get { return Row.ValueDecimal("prdv_coef_semi_annual"); }
            set { Row["prdv_coef_semi_annual"] = value; }
        }

        /// <summary>
        /// PrdvCoefQuarterly
        /// </summary>
        public virtual decimal PrdvCoefQuarterly
        {
            get { return Row.ValueDecimal("prdv_coef_quarterly"); }
            set { Row["prdv_coef_quarterly"] = value; }
        }

        /// <summary>
        /// PrdvCoefMonthly
        /// </summary>
        public virtual decimal PrdvCoefMonthly
        {
            get { return Row.ValueDecimal("prdv_coef_monthly"); }
            set { Row["prdv_coef_monthly"] = value; }
        }

        /// <summary>
        /// PrdvProratedAmd
        /// </summary>
        public virtual bool PrdvProratedAmd
        {
            get { return Row.ValueBool("prdv_prorated_amd"); }
            set { Row["prdv_prorated_amd"] = value; }
        }
    }
}
