/*
 * Wraps one DataRow of the "pol_policies_situations_repartitions" DataTable in typed properties
 * and adds rows through TablePolPoliciesSituationsRepartitions. The row holds two integer ids, a
 * leader flag, four decimal amounts and a type code. Each decimal column and the code column has
 * two views: a plain property read through ValueDecimal or ValueString, and an AsNullable property
 * whose setter turns null into DBNull.Value. Add takes the four decimals as decimal? and the code
 * as string and writes them through the AsNullable setters, so callers may leave any of them
 * unset, while the ids and the leader flag are required values. The table wrapper validates or
 * obtains its DataTable, fills a detached row, applies SetPridalinDefaultValuesIfNull, attaches
 * the row and returns the wrapper.
 */
using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pol_policies_situations_repartitions"
    /// </summary>
    public class RowPolPoliciesSituationsRepartitions
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowPolPoliciesSituationsRepartitions(DataRow row)
        {
            // The DataRow is kept by reference, so property sets through this wrapper modify that
            // row in place.
            Row = row;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public RowPolPoliciesSituationsRepartitions()
        {
        }

        #endregion

        #region "propriétés"

        /// <summary>
        /// Null after the parameterless constructor, while every setter indexes Row directly, so
        /// Row must be assigned before any write.
        /// </summary>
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
        /// PolsrPolicySituationId
        /// </summary>
        public virtual int PolsrPolicySituationId
        {
            get
            {
                // Both ids are read through ValueInt. Add writes them from non-nullable int
                // arguments through these plain setters.
                return Row.ValueInt("polsr_policy_situation_id");
            }
            set
            {
                Row["polsr_policy_situation_id"] = value;
            }
        }

        /// <summary>
        /// PolsrCompanyId
        /// </summary>
        public virtual int PolsrCompanyId
        {
            get
            {
                return Row.ValueInt("polsr_company_id");
            }
            set
            {
                Row["polsr_company_id"] = value;
            }
        }

        /// <summary>
        /// PolsrLeader
        /// </summary>
        public virtual bool PolsrLeader
        {
            get
            {
                // Add writes the leader flag from a plain bool, so it never passes a null for this
                // column.
                return Row.ValueBool("polsr_leader");
            }
            set
            {
                Row["polsr_leader"] = value;
            }
        }

        /// <summary>
        /// PolsrPremiumPart
        /// </summary>
        public virtual decimal PolsrPremiumPart
        {
            get
            {
                // This getter is typed decimal and cannot return null for a DBNull column. Code
                // that must tell a stored NULL from a number should read
                // PolsrPremiumPartAsNullable instead.
                return Row.ValueDecimal("polsr_premium_part");
            }
            set
            {
                Row["polsr_premium_part"] = value;
            }
        }

        /// <summary>
        /// PolsrPremiumPart nullable
        /// </summary>
        public virtual decimal? PolsrPremiumPartAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("polsr_premium_part");
            }
            set
            {
                // A null decimal? is stored as DBNull.Value; otherwise the boxed decimal is
                // stored, so setting 12.5m writes 12.5.
                if (value is null)
                    Row["polsr_premium_part"] = DBNull.Value;
                else
                    Row["polsr_premium_part"] = value;
            }
        }

        /// <summary>
        /// PolsrCommissionPart
        /// </summary>
        public virtual decimal PolsrCommissionPart
        {
            get
            {
                return Row.ValueDecimal("polsr_commission_part");
            }
            set
            {
                Row["polsr_commission_part"] = value;
            }
        }

        /// <summary>
        /// PolsrCommissionPart nullable
        /// </summary>
        public virtual decimal? PolsrCommissionPartAsNullable
        {
            get
            {
                // Same pair pattern as the premium part, and Add writes polsrCommissionPart
                // through this setter.
                return Row.AsNullableDecimal("polsr_commission_part");
            }
            set
            {
                if (value is null)
                    Row["polsr_commission_part"] = DBNull.Value;
                else
                    Row["polsr_commission_part"] = value;
            }
        }

        /// <summary>
        /// PolsrFrtPrc
        /// </summary>
        public virtual decimal PolsrFrtPrc
        {
            get
            {
                // polsr_frt_prc and polsr_frt are separate columns. Nothing in this wrapper
                // derives one from the other, so each holds exactly what was written to it.
                return Row.ValueDecimal("polsr_frt_prc");
            }
            set
            {
                Row["polsr_frt_prc"] = value;
            }
        }

        /// <summary>
        /// PolsrFrtPrc nullable
        /// </summary>
        public virtual decimal? PolsrFrtPrcAsNullable
        {
            get
            {
                // Add writes polsrFrtPrc through this setter, so a null argument leaves
                // DBNull.Value in the row.
                return Row.AsNullableDecimal("polsr_frt_prc");
            }
            set
            {
                if (value is null)
                    Row["polsr_frt_prc"] = DBNull.Value;
                else
                    Row["polsr_frt_prc"] = value;
            }
        }

        /// <summary>
        /// PolsrFrt
        /// </summary>
        public virtual decimal PolsrFrt
        {
            get
            {
                return Row.ValueDecimal("polsr_frt");
            }
            set
            {
                Row["polsr_frt"] = value;
            }
        }

        /// <summary>
        /// PolsrFrt nullable
        /// </summary>
        public virtual decimal? PolsrFrtAsNullable
        {
            get
            {
                // The same null-to-DBNull mapping applies to polsr_frt when Add passes polsrFrt.
                return Row.AsNullableDecimal("polsr_frt");
            }
            set
            {
                if (value is null)
                    Row["polsr_frt"] = DBNull.Value;
                else
                    Row["polsr_frt"] = value;
            }
        }

        /// <summary>
        /// PolsrReptypeCode
        /// </summary>
        public virtual string PolsrReptypeCode
        {
            get
            {
                // The plain string view of the code column, read through ValueString, with no
                // special handling of DBNull here.
                return Row.ValueString("polsr_reptype_code");
            }
            set
            {
                Row["polsr_reptype_code"] = value;
            }
        }

        /// <summary>
        /// PolsrReptypeCode nullable
        /// </summary>
        public virtual string PolsrReptypeCodeAsNullable
        {
            get
            {
                return Row.AsNullableString("polsr_reptype_code");
            }
            set
            {
                // Add writes polsrReptypeCode through this setter, so a null code is stored as
                // DBNull.Value.
                if (value is null)
                    Row["polsr_reptype_code"] = DBNull.Value;
                else
                    Row["polsr_reptype_code"] = value;
            }
        }

        #endregion



    }



    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "pol_policies_situations_repartitions"
    /// </summary>
    public class TablePolPoliciesSituationsRepartitions
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary> 
        /// <param name="table">table</param>
        public TablePolPoliciesSituationsRepartitions(DataTable table)
        {
            // A null argument is replaced by the table DBC.GetTableTypeInstance returns for this
            // table name.
            if (table is null)
                table = DBC.GetTableTypeInstance("pol_policies_situations_repartitions");

            // The ordinal, case-sensitive comparison means a table named
            // "POL_POLICIES_SITUATIONS_REPARTITIONS" is rejected with a TECHNICAL
            // PridalinException.
            if (table.TableName.Equals("pol_policies_situations_repartitions") == false)
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "pol_policies_situations_repartitions"));

            // Reached only when the name matches exactly.
            Table = table;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public TablePolPoliciesSituationsRepartitions()
        {
        }

        #endregion

        #region "méthodes"

        /// <summary>
        /// ajoute une nouvelle ligne à la table puis retourne un objet enveloppé pour simplifier l'accès aux données
        /// </summary>
        /// <param name="polsrPolicySituationId">PolsrPolicySituationId</param>
        /// <param name="polsrCompanyId">PolsrCompanyId</param>
        /// <param name="polsrLeader">PolsrLeader</param>
        /// <param name="polsrPremiumPart">PolsrPremiumPart</param>
        /// <param name="polsrCommissionPart">PolsrCommissionPart</param>
        /// <param name="polsrFrtPrc">PolsrFrtPrc</param>
        /// <param name="polsrFrt">PolsrFrt</param>
        /// <param name="polsrReptypeCode">PolsrReptypeCode</param>
        public LanvoRo.RowPolPoliciesSituationsRepartitions Add(int polsrPolicySituationId, int polsrCompanyId, bool polsrLeader, decimal? polsrPremiumPart, decimal? polsrCommissionPart, decimal? polsrFrtPrc, decimal? polsrFrt, string polsrReptypeCode)
        {
            // Creates a detached row with the table's columns. Table must be set, which the
            // parameterless constructor does not do.
            var row = Table.NewRow();
            // For example, Add(7, 3, true, 40m, null, null, null, null) stores 7, 3, true and 40
            // in the row, and DBNull.Value in polsr_commission_part, polsr_frt_prc, polsr_frt and
            // polsr_reptype_code.
            var rw = new RowPolPoliciesSituationsRepartitions(row) { PolsrPolicySituationId = polsrPolicySituationId, PolsrCompanyId = polsrCompanyId, PolsrLeader = polsrLeader, PolsrPremiumPartAsNullable = polsrPremiumPart, PolsrCommissionPartAsNullable = polsrCommissionPart, PolsrFrtPrcAsNullable = polsrFrtPrc, PolsrFrtAsNullable = polsrFrt, PolsrReptypeCodeAsNullable = polsrReptypeCode };
            // This runs after the caller's values and before attaching, so anything it writes is
            // in the row when Rows.Add validates it.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
            // On a constraint failure the exception leaves the method, and no wrapper is returned.
            Table.Rows.Add(row);
            // The wrapper shares the attached row, so later edits through it change the table
            // directly.
            return rw;
        }

        #endregion

        #region "propriétés"

        /// <summary>
        /// The public setter replaces the table without the name check that the constructor
        /// applies.
        /// </summary>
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
