using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pol_policies_situations_regul_invoices"
    /// </summary>
    public class RowPolPoliciesSituationsRegulInvoices
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowPolPoliciesSituationsRegulInvoices(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public RowPolPoliciesSituationsRegulInvoices()
        {
        }

        #endregion

        #region "propriétés"

        private System.Data.DataRow _Row;

        /// <summary>
        /// donnée de la ligne
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get
            {
                return _Row;
            }
            set
            {
                _Row = value;
            }
        }

        /// <summary>
        /// PolsriPolicySituationId
        /// </summary>
        public virtual int PolsriPolicySituationId
        {
            get
            {
                // ValueInt decides what a null situation id reads as.
                return Row.ValueInt("polsri_policy_situation_id");
            }
            set
            {
                Row["polsri_policy_situation_id"] = value;
            }
        }

        /// <summary>
        /// PolsriInvoiceId
        /// </summary>
        public virtual int PolsriInvoiceId
        {
            get
            {
                return Row.ValueInt("polsri_invoice_id");
            }
            set
            {
                Row["polsri_invoice_id"] = value;
            }
        }

        #endregion



    }



    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pol_policies_situations_regul_invoices"
    /// </summary>
    public class TablePolPoliciesSituationsRegulInvoices
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary> 
        /// <param name="table">table</param>
        public TablePolPoliciesSituationsRegulInvoices(DataTable table)
        {
            // A null table is replaced by a new pol_policies_situations_regul_invoices instance.
            if (table is null)
                table = DBC.GetTableTypeInstance("pol_policies_situations_regul_invoices");

            // Only a table named exactly pol_policies_situations_regul_invoices is accepted, and
            // any other name throws.
            if (table.TableName.Equals("pol_policies_situations_regul_invoices") == false)
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "pol_policies_situations_regul_invoices"));

            Table = table;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public TablePolPoliciesSituationsRegulInvoices()
        {
        }

        #endregion

        #region "méthodes"

        /// <summary>
        /// ajoute une nouvelle ligne à la table puis retourne un objet enveloppé pour simplifier l'accès aux données
        /// </summary>
        /// <param name="polsriPolicySituationId">PolsriPolicySituationId</param>
        /// <param name="polsriInvoiceId">PolsriInvoiceId</param>
        public LanvoRo.RowPolPoliciesSituationsRegulInvoices Add(int polsriPolicySituationId, int polsriInvoiceId)
        {
            var row = Table.NewRow();
            // Both ids are assigned before the defaults step runs, so the defaults step never
            // overrides them.
            var rw = new RowPolPoliciesSituationsRegulInvoices(row) { PolsriPolicySituationId = polsriPolicySituationId, PolsriInvoiceId = polsriInvoiceId };
            // Defaults only fill columns that are still null after the assignments above.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
            // The row becomes part of the table here, and constraint checks run at this step.
            Table.Rows.Add(row);
            return rw;
        }

        #endregion

        #region "propriétés"

        private System.Data.DataTable _Table;

        /// <summary>
        /// donnée de la table
        /// </summary>
        public System.Data.DataTable Table
        {
            get
            {
                return _Table;
            }
            set
            {
                _Table = value;
            }
        }

        #endregion



    }

}
