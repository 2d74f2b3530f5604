using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pol_policies_situations_main_invoices"
    /// </summary>
    public class RowPolPoliciesSituationsMainInvoices
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowPolPoliciesSituationsMainInvoices(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public RowPolPoliciesSituationsMainInvoices()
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
        /// PolmiPolicySituationId
        /// </summary>
        public virtual int PolmiPolicySituationId
        {
            get
            {
                // ValueInt decides what a null situation id reads as.
                return Row.ValueInt("polmi_policy_situation_id");
            }
            set
            {
                Row["polmi_policy_situation_id"] = value;
            }
        }

        /// <summary>
        /// PolmiInvoiceId
        /// </summary>
        public virtual int PolmiInvoiceId
        {
            get
            {
                return Row.ValueInt("polmi_invoice_id");
            }
            set
            {
                Row["polmi_invoice_id"] = value;
            }
        }

        #endregion



    }



    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pol_policies_situations_main_invoices"
    /// </summary>
    public class TablePolPoliciesSituationsMainInvoices
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary> 
        /// <param name="table">table</param>
        public TablePolPoliciesSituationsMainInvoices(DataTable table)
        {
            // A null table is replaced by a new pol_policies_situations_main_invoices instance.
            if (table is null)
                table = DBC.GetTableTypeInstance("pol_policies_situations_main_invoices");

            // An exact, case-sensitive name comparison, and a mismatch throws before Table is
            // assigned.
            if (table.TableName.Equals("pol_policies_situations_main_invoices") == false)
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "pol_policies_situations_main_invoices"));

            Table = table;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public TablePolPoliciesSituationsMainInvoices()
        {
        }

        #endregion

        #region "méthodes"

        /// <summary>
        /// ajoute une nouvelle ligne à la table puis retourne un objet enveloppé pour simplifier l'accès aux données
        /// </summary>
        /// <param name="polmiPolicySituationId">PolmiPolicySituationId</param>
        /// <param name="polmiInvoiceId">PolmiInvoiceId</param>
        public LanvoRo.RowPolPoliciesSituationsMainInvoices Add(int polmiPolicySituationId, int polmiInvoiceId)
        {
            var row = Table.NewRow();
            // Both ids are plain ints, so no column is left null unless the defaults step changes
            // something.
            var rw = new RowPolPoliciesSituationsMainInvoices(row) { PolmiPolicySituationId = polmiPolicySituationId, PolmiInvoiceId = polmiInvoiceId };
            // Defaults are applied after the ids are set and before the row joins the table.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
            // A duplicate pair of situation and invoice ids is only rejected here if the table has
            // such a constraint.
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
