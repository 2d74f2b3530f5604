/*
 * Wraps the ADO.NET DataTables of six invoice-related tables, and the DataRows of five of them, in
 * typed classes. Each Table class either takes a caller's table and checks its exact name, or gets
 * one from DBC.GetTableTypeInstance, and then builds rows through Add. Add creates a detached row
 * with NewRow, wraps it, writes each argument through the row wrapper's setters, calls
 * SetPridalinDefaultValuesIfNull, and only then attaches the row with Rows.Add. Row wrappers hold
 * no values of their own: every get and set goes straight to the wrapped DataRow, so two wrappers
 * over one row see each other's writes. Decimal and date columns have both a plain property and an
 * AsNullable property over the same column, and the nullable setter writes DBNull.Value for null.
 */
namespace LanvoRo
{
    #region acc_invoices_operations

    /// <summary>
    /// Table wrapper for acc_invoices_operations; Add builds its rows through the
    /// RowAccInvoicesOperations wrapper and sets seven columns from the arguments.
    /// </summary>
    public class TableAccInvoicesOperations
    {
        #region Instanciation

        /// <summary>
        /// Backing store for Table. It stays null after the parameterless constructor until a
        /// caller assigns Table, and Add dereferences it without a check.
        /// </summary>
        private System.Data.DataTable m_Table;

        /// <summary>
        /// NB : si la table passée en parametre est nulle, la table est instanciée au type typé de ce module. 
        /// Sinon, la table passée en paramètre est utilisée.
        /// </summary>
        /// <param name="table"></param>
        public TableAccInvoicesOperations(System.Data.DataTable table)
        {
            // A null argument is replaced by whatever DBC.GetTableTypeInstance returns for this
            // name, and that result still goes through the name check below.
            if (table == null) table = DBC.GetTableTypeInstance("acc_invoices_operations");

            // string.Equals with one argument is ordinal and case-sensitive, so a table named
            // ACC_INVOICES_OPERATIONS or one with a trailing space is rejected with a technical
            // PridalinException.
            if (!table.TableName.Equals("acc_invoices_operations"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_operations"));

            // Assigned only after both the fallback and the check, so when the check throws,
            // m_Table is left null.
            Table = table;
        }

        /// <summary>
        /// Leaves Table null: the caller must assign Table before calling Add, or Table.NewRow
        /// throws a NullReferenceException.
        /// </summary>
        public TableAccInvoicesOperations()
        {
            // La table est instanciée à l'extérieur de la classe
        }

        /// <summary>
        /// The setter stores any table, including null or one with another name, without the check
        /// the other constructor makes; keeping the right table here is up to the caller.
        /// </summary>
        public System.Data.DataTable Table
        {
            get { return m_Table; }
            set { m_Table = value; }
        }


        #endregion

        #region Row instanciation

        /// <summary>
        /// Ajoute une ligne à la table.
        /// </summary>
        /// <returns>Ligne nouvellement insérée</returns>
        /// <remarks>Les valeurs par défaut sont affectées automatiquement.</remarks>
        public RowAccInvoicesOperations Add(int invopInvoiceId, System.DateTime invopOperationUtcDate, string invopOperationCode, string invopUserCode, string invopObs, int invopBranchId, string invopDepartmentCode)
        {
            // NewRow returns a row with this table's columns but detached from it, so the writes
            // below do not show in Table.Rows until the Add at the end.
            System.Data.DataRow newDataRow = Table.NewRow();
            RowAccInvoicesOperations row = new LanvoRo.RowAccInvoicesOperations(newDataRow);
            row.InvopInvoiceId = invopInvoiceId;
            row.InvopOperationUtcDate = invopOperationUtcDate;
            row.InvopOperationCode = invopOperationCode;
            row.InvopUserCode = invopUserCode;
            // Obs is the only argument written through an AsNullable setter; the other six go
            // through the plain setters.
            row.InvopObsAsNullable = invopObs;
            row.InvopBranchId = invopBranchId;
            row.InvopDepartmentCode = invopDepartmentCode;
            // Runs after every caller value is written and before the row is attached, so the
            // default pass sees the caller's values and the row enters the table already filled.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(newDataRow);

            // Attaching comes last; if the table's constraints reject the row, Rows.Add throws
            // here, the row stays out of the table and no wrapper is returned.
            Table.Rows.Add(newDataRow);
            // The returned wrapper shares newDataRow, so later property writes on it change the
            // row that is now in Table.
            return row;
        }

        #endregion
    }

    #endregion

    #region acc_invoices_policies_variables

    /// <summary>
    /// Typed view of one acc_invoices_policies_variables row: three int id columns and eight
    /// decimal columns, each decimal column having a plain property and an AsNullable one.
    /// </summary>
    public class RowAccInvoicesPoliciesVariables
    {
        #region Instanciation

        /// <summary>
        /// Backing store for Row; it is null after the parameterless constructor, and any setter
        /// called before Row is assigned throws a NullReferenceException on the indexer.
        /// </summary>
        private System.Data.DataRow m_Row;

        /// <summary>
        /// Virtual like every property in these row classes, so a subclass can override where reads
        /// and writes go.
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get { return m_Row; }
            set { m_Row = value; }
        }

        /// <summary>
        /// Keeps a reference to the caller's row without copying it or checking which table it
        /// belongs to, so writes land in that DataRow.
        /// </summary>
        public RowAccInvoicesPoliciesVariables(System.Data.DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// Leaves Row null; a caller using this constructor assigns Row before touching any column
        /// property.
        /// </summary>
        public RowAccInvoicesPoliciesVariables()
        {
            // Pas de nouvelle instance de ligne pour l'instant
        }

        #endregion

        public virtual int InvpolvInvoiceId
        {
            get
            {
                // Reads through the ValueInt extension with 0 passed as the fallback; the setter
                // stores the int boxed into the column as given.
                return Row.ValueInt("invpolv_invoice_id", 0);
            }

            set
            {
                this.Row["invpolv_invoice_id"] = value;
            }
        }
        public virtual int InvpolvPolicySituationId
        {
            get
            {
                // Same int pattern as the invoice id: fallback 0 on read, direct write with no
                // range check.
                return Row.ValueInt("invpolv_policy_situation_id", 0);
            }

            set
            {
                this.Row["invpolv_policy_situation_id"] = value;
            }
        }
        public virtual int InvpolvVariableId
        {
            get
            {
                return Row.ValueInt("invpolv_variable_id", 0);
            }

            set
            {
                this.Row["invpolv_variable_id"] = value;
            }
        }
        /// <summary>
        /// Plain view of invpolv_coef_reduction: passes 0 as the fallback to ValueDecimal, while
        /// InvpolvCoefReductionAsNullable reads the same column through AsNullableDecimal.
        /// </summary>
        public virtual decimal InvpolvCoefReduction
        {
            get
            {
                return Row.ValueDecimal("invpolv_coef_reduction", 0);
            }

            set
            {
                this.Row["invpolv_coef_reduction"] = value;
            }
        }
        public virtual decimal? InvpolvCoefReductionAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_coef_reduction");
            }

            set
            {
                // Null becomes DBNull.Value, the DataRow marker for an empty column; for example,
                // 0.15m stores 0.15, while null stores DBNull, and in Add the default pass then
                // sees that DBNull.
                if (!value.HasValue)
                    this.Row["invpolv_coef_reduction"] = System.DBNull.Value;
                else
                    this.Row["invpolv_coef_reduction"] = value;
            }
        }
        /// <summary>
        /// Second of the eight plain/AsNullable decimal pairs; a write through either property
        /// replaces the value the other one reads.
        /// </summary>
        public virtual decimal InvpolvTf
        {
            get
            {
                return Row.ValueDecimal("invpolv_tf", 0);
            }

            set
            {
                this.Row["invpolv_tf"] = value;
            }
        }
        public virtual decimal? InvpolvTfAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_tf");
            }

            set
            {
                // Same null-to-DBNull rule as the coefficient setter; HasValue is tested so a
                // nullable with a value is stored as that decimal.
                if (!value.HasValue)
                    this.Row["invpolv_tf"] = System.DBNull.Value;
                else
                    this.Row["invpolv_tf"] = value;
            }
        }
        /// <summary>
        /// Plain decimal view of invpolv_taxes, with 0 as the fallback passed to ValueDecimal.
        /// </summary>
        public virtual decimal InvpolvTaxes
        {
            get
            {
                return Row.ValueDecimal("invpolv_taxes", 0);
            }

            set
            {
                this.Row["invpolv_taxes"] = value;
            }
        }
        public virtual decimal? InvpolvTaxesAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_taxes");
            }

            set
            {
                if (!value.HasValue)
                    this.Row["invpolv_taxes"] = System.DBNull.Value;
                else
                    this.Row["invpolv_taxes"] = value;
            }
        }
        /// <summary>
        /// Plain decimal view of invpolv_ti; the setter does no arithmetic and does not check this
        /// column against invpolv_tf or invpolv_taxes.
        /// </summary>
        public virtual decimal InvpolvTi
        {
            get
            {
                return Row.ValueDecimal("invpolv_ti", 0);
            }

            set
            {
                this.Row["invpolv_ti"] = value;
            }
        }
        public virtual decimal? InvpolvTiAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_ti");
            }

            set
            {
                if (!value.HasValue)
                    this.Row["invpolv_ti"] = System.DBNull.Value;
                else
                    this.Row["invpolv_ti"] = value;
            }
        }
        /// <summary>
        /// Commission columns follow the same pairing; the plain setter always writes a number and
        /// never writes DBNull.
        /// </summary>
        public virtual decimal InvpolvCommissionTf
        {
            get
            {
                return Row.ValueDecimal("invpolv_commission_tf", 0);
            }

            set
            {
                this.Row["invpolv_commission_tf"] = value;
            }
        }
        public virtual decimal? InvpolvCommissionTfAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_commission_tf");
            }

            set
            {
                if (!value.HasValue)
                    this.Row["invpolv_commission_tf"] = System.DBNull.Value;
                else
                    this.Row["invpolv_commission_tf"] = value;
            }
        }
        /// <summary>
        /// Plain view of invpolv_commission_taxes, with 0 as the fallback to ValueDecimal.
        /// </summary>
        public virtual decimal InvpolvCommissionTaxes
        {
            get
            {
                return Row.ValueDecimal("invpolv_commission_taxes", 0);
            }

            set
            {
                this.Row["invpolv_commission_taxes"] = value;
            }
        }
        public virtual decimal? InvpolvCommissionTaxesAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_commission_taxes");
            }

            set
            {
                if (!value.HasValue)
                    this.Row["invpolv_commission_taxes"] = System.DBNull.Value;
                else
                    this.Row["invpolv_commission_taxes"] = value;
            }
        }
        /// <summary>
        /// Plain view of invpolv_commission_ti; like the other commission columns, it is not
        /// computed here from the tf and taxes columns.
        /// </summary>
        public virtual decimal InvpolvCommissionTi
        {
            get
            {
                return Row.ValueDecimal("invpolv_commission_ti", 0);
            }

            set
            {
                this.Row["invpolv_commission_ti"] = value;
            }
        }
        public virtual decimal? InvpolvCommissionTiAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_commission_ti");
            }

            set
            {
                if (!value.HasValue)
                    this.Row["invpolv_commission_ti"] = System.DBNull.Value;
                else
                    this.Row["invpolv_commission_ti"] = value;
            }
        }
        /// <summary>
        /// The value is stored as given, with no scaling or range check, so 12.5 and 0.125 are both
        /// kept unchanged and their meaning is left to the callers.
        /// </summary>
        public virtual decimal InvpolvCommissionPercent
        {
            get
            {
                return Row.ValueDecimal("invpolv_commission_percent", 0);
            }

            set
            {
                this.Row["invpolv_commission_percent"] = value;
            }
        }
        public virtual decimal? InvpolvCommissionPercentAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolv_commission_percent");
            }

            set
            {
                // Last of the null-to-DBNull setters in this class; in Add each of the eight
                // decimal arguments passes through a setter like this one.
                if (!value.HasValue)
                    this.Row["invpolv_commission_percent"] = System.DBNull.Value;
                else
                    this.Row["invpolv_commission_percent"] = value;
            }
        }
    }

    /// <summary>
    /// Table wrapper for acc_invoices_policies_variables, using the same construct, check and Add
    /// sequence as the operations table.
    /// </summary>
    public class TableAccInvoicesPoliciesVariables
    {
        #region Instanciation

        private System.Data.DataTable m_Table;

        /// <summary>
        /// NB : si la table passée en parametre est nulle, la table est instanciée au type typé de ce module. 
        /// Sinon, la table passée en paramètre est utilisée.
        /// </summary>
        /// <param name="table"></param>
        public TableAccInvoicesPoliciesVariables(System.Data.DataTable table)
        {
            // Null falls back to the table DBC returns for this name, and that table then goes
            // through the same name check.
            if (table == null) table = DBC.GetTableTypeInstance("acc_invoices_policies_variables");

            // Exact, case-sensitive name match; any other table name throws a technical
            // PridalinException.
            if (!table.TableName.Equals("acc_invoices_policies_variables"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_policies_variables"));

            // Reached only when the name matched, so a table set by this constructor always
            // carries this exact name.
            Table = table;
        }

        /// <summary>
        /// Leaves Table null; assign Table before calling Add.
        /// </summary>
        public TableAccInvoicesPoliciesVariables()
        {
            // La table est instanciée à l'extérieur de la classe
        }

        /// <summary>
        /// Unlike the constructor, the setter accepts a table of any name.
        /// </summary>
        public System.Data.DataTable Table
        {
            get { return m_Table; }
            set { m_Table = value; }
        }


        #endregion

        #region Row instanciation

        /// <summary>
        /// Ajoute une ligne à la table.
        /// </summary>
        /// <returns>Ligne nouvellement insérée</returns>
        /// <remarks>Les valeurs par défaut sont affectées automatiquement.</remarks>
        public RowAccInvoicesPoliciesVariables Add(int invpolvInvoiceId, int invpolvPolicySituationId, int invpolvVariableId, decimal? invpolvCoefReduction, decimal? invpolvTf, decimal? invpolvTaxes, decimal? invpolvTi, decimal? invpolvCommissionTf, decimal? invpolvCommissionTaxes, decimal? invpolvCommissionTi, decimal? invpolvCommissionPercent)
        {
            // Detached row with this table's columns; it joins Table.Rows only at the Add below.
            System.Data.DataRow newDataRow = Table.NewRow();
            RowAccInvoicesPoliciesVariables row = new LanvoRo.RowAccInvoicesPoliciesVariables(newDataRow);
            // The three int ids are always written, so their columns never hold DBNull after this
            // method.
            row.InvpolvInvoiceId = invpolvInvoiceId;
            row.InvpolvPolicySituationId = invpolvPolicySituationId;
            row.InvpolvVariableId = invpolvVariableId;
            // All eight decimal arguments go through AsNullable setters, so each null argument
            // becomes DBNull.Value in its column.
            row.InvpolvCoefReductionAsNullable = invpolvCoefReduction;
            row.InvpolvTfAsNullable = invpolvTf;
            row.InvpolvTaxesAsNullable = invpolvTaxes;
            row.InvpolvTiAsNullable = invpolvTi;
            row.InvpolvCommissionTfAsNullable = invpolvCommissionTf;
            row.InvpolvCommissionTaxesAsNullable = invpolvCommissionTaxes;
            row.InvpolvCommissionTiAsNullable = invpolvCommissionTi;
            row.InvpolvCommissionPercentAsNullable = invpolvCommissionPercent;
            // Applied after every argument is written and before attaching, the same order as in
            // the other Add methods.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(newDataRow);

            // Constraint violations surface here as exceptions, and the row is then not in the
            // table.
            Table.Rows.Add(newDataRow);
            // The wrapper returned here shares newDataRow with the table.
            return row;
        }

        #endregion
    }

    #endregion

    #region acc_invoices_policies_variables_commission_taxes

    /// <summary>
    /// Typed view of one acc_invoices_policies_variables_commission_taxes row: four int id columns
    /// and one decimal tax value with plain and nullable views.
    /// </summary>
    public class RowAccInvoicesPoliciesVariablesCommissionTaxes
    {
        #region Instanciation

        /// <summary>
        /// Backing store for Row; null until a row is given, and setters called before that throw a
        /// NullReferenceException.
        /// </summary>
        private System.Data.DataRow m_Row;

        public virtual System.Data.DataRow Row
        {
            get { return m_Row; }
            set { m_Row = value; }
        }

        /// <summary>
        /// Wraps the caller's row by reference, with no check of its table or columns.
        /// </summary>
        public RowAccInvoicesPoliciesVariablesCommissionTaxes(System.Data.DataRow row)
        {
            Row = row;
        }

        public RowAccInvoicesPoliciesVariablesCommissionTaxes()
        {
            // Pas de nouvelle instance de ligne pour l'instant
        }

        #endregion

        /// <summary>
        /// Int id with 0 as the fallback on read and a direct boxed write.
        /// </summary>
        public virtual int InvpolvctInvoiceId
        {
            get
            {
                return Row.ValueInt("invpolvct_invoice_id", 0);
            }

            set
            {
                this.Row["invpolvct_invoice_id"] = value;
            }
        }
        public virtual int InvpolvctPolicySituationId
        {
            get
            {
                return Row.ValueInt("invpolvct_policy_situation_id", 0);
            }

            set
            {
                this.Row["invpolvct_policy_situation_id"] = value;
            }
        }
        public virtual int InvpolvctVariableId
        {
            get
            {
                return Row.ValueInt("invpolvct_variable_id", 0);
            }

            set
            {
                this.Row["invpolvct_variable_id"] = value;
            }
        }
        /// <summary>
        /// Fourth int id of this row, handled like the other three.
        /// </summary>
        public virtual int InvpolvctTaxId
        {
            get
            {
                return Row.ValueInt("invpolvct_tax_id", 0);
            }

            set
            {
                this.Row["invpolvct_tax_id"] = value;
            }
        }
        /// <summary>
        /// Plain view of invpolvct_tax_value with 0 as the fallback; the AsNullable view below
        /// reads and writes the same column.
        /// </summary>
        public virtual decimal InvpolvctTaxValue
        {
            get
            {
                return Row.ValueDecimal("invpolvct_tax_value", 0);
            }

            set
            {
                this.Row["invpolvct_tax_value"] = value;
            }
        }
        public virtual decimal? InvpolvctTaxValueAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolvct_tax_value");
            }

            set
            {
                // Null writes DBNull.Value; for example, a tax value of 3.2m is stored as 3.2.
                if (!value.HasValue)
                    this.Row["invpolvct_tax_value"] = System.DBNull.Value;
                else
                    this.Row["invpolvct_tax_value"] = value;
            }
        }
    }

    /// <summary>
    /// Table wrapper for acc_invoices_policies_variables_commission_taxes, built the same way as
    /// the other Table classes.
    /// </summary>
    public class TableAccInvoicesPoliciesVariablesCommissionTaxes
    {
        #region Instanciation

        private System.Data.DataTable m_Table;

        /// <summary>
        /// NB : si la table passée en parametre est nulle, la table est instanciée au type typé de ce module. 
        /// Sinon, la table passée en paramètre est utilisée.
        /// </summary>
        /// <param name="table"></param>
        public TableAccInvoicesPoliciesVariablesCommissionTaxes(System.Data.DataTable table)
        {
            // Null falls back to DBC.GetTableTypeInstance for this name; the result is checked
            // below like a caller's table.
            if (table == null) table = DBC.GetTableTypeInstance("acc_invoices_policies_variables_commission_taxes");

            // Exact, case-sensitive name match; otherwise a technical PridalinException is thrown.
            if (!table.TableName.Equals("acc_invoices_policies_variables_commission_taxes"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_policies_variables_commission_taxes"));

            Table = table;
        }

        public TableAccInvoicesPoliciesVariablesCommissionTaxes()
        {
            // La table est instanciée à l'extérieur de la classe
        }

        /// <summary>
        /// The setter skips the name check the constructor makes.
        /// </summary>
        public System.Data.DataTable Table
        {
            get { return m_Table; }
            set { m_Table = value; }
        }


        #endregion

        #region Row instanciation

        /// <summary>
        /// Ajoute une ligne à la table.
        /// </summary>
        /// <returns>Ligne nouvellement insérée</returns>
        /// <remarks>Les valeurs par défaut sont affectées automatiquement.</remarks>
        public RowAccInvoicesPoliciesVariablesCommissionTaxes Add(int invpolvctInvoiceId, int invpolvctPolicySituationId, int invpolvctVariableId, int invpolvctTaxId, decimal? invpolvctTaxValue)
        {
            // Detached until the Rows.Add at the end of this method.
            System.Data.DataRow newDataRow = Table.NewRow();
            RowAccInvoicesPoliciesVariablesCommissionTaxes row = new LanvoRo.RowAccInvoicesPoliciesVariablesCommissionTaxes(newDataRow);
            row.InvpolvctInvoiceId = invpolvctInvoiceId;
            row.InvpolvctPolicySituationId = invpolvctPolicySituationId;
            row.InvpolvctVariableId = invpolvctVariableId;
            row.InvpolvctTaxId = invpolvctTaxId;
            // The only nullable argument; null becomes DBNull.Value, while the four ids are always
            // written.
            row.InvpolvctTaxValueAsNullable = invpolvctTaxValue;
            // Runs after the caller's values are in the row and before the row joins the table.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(newDataRow);

            // Attaching last means a rejected row never appears in Table.Rows.
            Table.Rows.Add(newDataRow);
            return row;
        }

        #endregion
    }

    #endregion

    #region acc_invoices_policies_variables_introducers

    /// <summary>
    /// Typed view of one acc_invoices_policies_variables_introducers row: four int ids, a decimal
    /// value with both views, and a bool that has only a plain property.
    /// </summary>
    public class RowAccInvoicesPoliciesVariablesIntroducers
    {
        #region Instanciation

        /// <summary>
        /// Backing store for Row; setters throw a NullReferenceException until it is set.
        /// </summary>
        private System.Data.DataRow m_Row;

        public virtual System.Data.DataRow Row
        {
            get { return m_Row; }
            set { m_Row = value; }
        }

        /// <summary>
        /// Keeps the caller's row by reference with no check.
        /// </summary>
        public RowAccInvoicesPoliciesVariablesIntroducers(System.Data.DataRow row)
        {
            Row = row;
        }

        public RowAccInvoicesPoliciesVariablesIntroducers()
        {
            // Pas de nouvelle instance de ligne pour l'instant
        }

        #endregion

        public virtual int InvpolviInvoiceId
        {
            get
            {
                return Row.ValueInt("invpolvi_invoice_id", 0);
            }

            set
            {
                this.Row["invpolvi_invoice_id"] = value;
            }
        }
        public virtual int InvpolviPolicySituationId
        {
            get
            {
                return Row.ValueInt("invpolvi_policy_situation_id", 0);
            }

            set
            {
                this.Row["invpolvi_policy_situation_id"] = value;
            }
        }
        public virtual int InvpolviVariableId
        {
            get
            {
                return Row.ValueInt("invpolvi_variable_id", 0);
            }

            set
            {
                this.Row["invpolvi_variable_id"] = value;
            }
        }
        /// <summary>
        /// Introducer id, read with 0 as the fallback and written directly.
        /// </summary>
        public virtual int InvpolviIntroducerId
        {
            get
            {
                return Row.ValueInt("invpolvi_introducer_id", 0);
            }

            set
            {
                this.Row["invpolvi_introducer_id"] = value;
            }
        }
        /// <summary>
        /// Plain view of invpolvi_value; InvpolviValueAsNullable below shares the same column.
        /// </summary>
        public virtual decimal InvpolviValue
        {
            get
            {
                return Row.ValueDecimal("invpolvi_value", 0);
            }

            set
            {
                this.Row["invpolvi_value"] = value;
            }
        }
        public virtual decimal? InvpolviValueAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolvi_value");
            }

            set
            {
                // Null becomes DBNull.Value; a value such as 40m is stored as 40.
                if (!value.HasValue)
                    this.Row["invpolvi_value"] = System.DBNull.Value;
                else
                    this.Row["invpolvi_value"] = value;
            }
        }
        /// <summary>
        /// ValueBool gets false as its fallback; with no AsNullable form, this wrapper has no way
        /// to write DBNull to the column.
        /// </summary>
        public virtual bool InvpolviCommissionSharingDeduced
        {
            get
            {
                return Row.ValueBool("invpolvi_commission_sharing_deduced", false);
            }

            set
            {
                this.Row["invpolvi_commission_sharing_deduced"] = value;
            }
        }
    }

    /// <summary>
    /// Table wrapper for acc_invoices_policies_variables_introducers, built the same way as the
    /// other Table classes.
    /// </summary>
    public class TableAccInvoicesPoliciesVariablesIntroducers
    {
        #region Instanciation

        private System.Data.DataTable m_Table;

        /// <summary>
        /// NB : si la table passée en parametre est nulle, la table est instanciée au type typé de ce module. 
        /// Sinon, la table passée en paramètre est utilisée.
        /// </summary>
        /// <param name="table"></param>
        public TableAccInvoicesPoliciesVariablesIntroducers(System.Data.DataTable table)
        {
            // Null falls back to the table DBC returns for this name, and that table is checked
            // like any other.
            if (table == null) table = DBC.GetTableTypeInstance("acc_invoices_policies_variables_introducers");

            // Exact, case-sensitive name match; otherwise a technical PridalinException is thrown.
            if (!table.TableName.Equals("acc_invoices_policies_variables_introducers"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_policies_variables_introducers"));

            Table = table;
        }

        public TableAccInvoicesPoliciesVariablesIntroducers()
        {
            // La table est instanciée à l'extérieur de la classe
        }

        /// <summary>
        /// The setter stores any table, including null, without the name check.
        /// </summary>
        public System.Data.DataTable Table
        {
            get { return m_Table; }
            set { m_Table = value; }
        }


        #endregion

        #region Row instanciation

        /// <summary>
        /// Ajoute une ligne à la table.
        /// </summary>
        /// <returns>Ligne nouvellement insérée</returns>
        /// <remarks>Les valeurs par défaut sont affectées automatiquement.</remarks>
        public RowAccInvoicesPoliciesVariablesIntroducers Add(int invpolviInvoiceId, int invpolviPolicySituationId, int invpolviVariableId, int invpolviIntroducerId, decimal? invpolviValue, bool invpolviCommissionSharingDeduced)
        {
            // Detached row; nothing shows in Table.Rows until the end of this method.
            System.Data.DataRow newDataRow = Table.NewRow();
            RowAccInvoicesPoliciesVariablesIntroducers row = new LanvoRo.RowAccInvoicesPoliciesVariablesIntroducers(newDataRow);
            row.InvpolviInvoiceId = invpolviInvoiceId;
            row.InvpolviPolicySituationId = invpolviPolicySituationId;
            row.InvpolviVariableId = invpolviVariableId;
            row.InvpolviIntroducerId = invpolviIntroducerId;
            // The decimal value is the only argument that can be null and then becomes
            // DBNull.Value.
            row.InvpolviValueAsNullable = invpolviValue;
            // The bool is always written, so after Add this column holds true or false, never
            // DBNull.
            row.InvpolviCommissionSharingDeduced = invpolviCommissionSharingDeduced;
            // Default pass after all arguments are written and before attaching.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(newDataRow);

            // A constraint failure throws here and leaves the row out of the table.
            Table.Rows.Add(newDataRow);
            return row;
        }

        #endregion
    }

    #endregion

    #region acc_invoices_policies_variables_taxes

    /// <summary>
    /// Typed view of one acc_invoices_policies_variables_taxes row, with the same layout as the
    /// commission-taxes row under the invpolvt_ prefix: four int ids and a decimal tax value.
    /// </summary>
    public class RowAccInvoicesPoliciesVariablesTaxes
    {
        #region Instanciation

        /// <summary>
        /// Backing store for Row; null after the parameterless constructor.
        /// </summary>
        private System.Data.DataRow m_Row;

        public virtual System.Data.DataRow Row
        {
            get { return m_Row; }
            set { m_Row = value; }
        }

        /// <summary>
        /// Wraps the caller's row by reference, with no check of its table.
        /// </summary>
        public RowAccInvoicesPoliciesVariablesTaxes(System.Data.DataRow row)
        {
            Row = row;
        }

        public RowAccInvoicesPoliciesVariablesTaxes()
        {
            // Pas de nouvelle instance de ligne pour l'instant
        }

        #endregion

        public virtual int InvpolvtInvoiceId
        {
            get
            {
                return Row.ValueInt("invpolvt_invoice_id", 0);
            }

            set
            {
                this.Row["invpolvt_invoice_id"] = value;
            }
        }
        public virtual int InvpolvtPolicySituationId
        {
            get
            {
                return Row.ValueInt("invpolvt_policy_situation_id", 0);
            }

            set
            {
                this.Row["invpolvt_policy_situation_id"] = value;
            }
        }
        public virtual int InvpolvtVariableId
        {
            get
            {
                return Row.ValueInt("invpolvt_variable_id", 0);
            }

            set
            {
                this.Row["invpolvt_variable_id"] = value;
            }
        }
        /// <summary>
        /// Tax id, read with 0 as the fallback and written directly.
        /// </summary>
        public virtual int InvpolvtTaxId
        {
            get
            {
                return Row.ValueInt("invpolvt_tax_id", 0);
            }

            set
            {
                this.Row["invpolvt_tax_id"] = value;
            }
        }
        /// <summary>
        /// Plain view of invpolvt_tax_value, with 0 as the fallback; the nullable view below uses
        /// the same column.
        /// </summary>
        public virtual decimal InvpolvtTaxValue
        {
            get
            {
                return Row.ValueDecimal("invpolvt_tax_value", 0);
            }

            set
            {
                this.Row["invpolvt_tax_value"] = value;
            }
        }
        public virtual decimal? InvpolvtTaxValueAsNullable
        {
            get
            {
                return Row.AsNullableDecimal("invpolvt_tax_value");
            }

            set
            {
                // Null writes DBNull.Value; any decimal, including 0, is stored as given.
                if (!value.HasValue)
                    this.Row["invpolvt_tax_value"] = System.DBNull.Value;
                else
                    this.Row["invpolvt_tax_value"] = value;
            }
        }
    }

    /// <summary>
    /// Table wrapper for acc_invoices_policies_variables_taxes, built the same way as the other
    /// Table classes.
    /// </summary>
    public class TableAccInvoicesPoliciesVariablesTaxes
    {
        #region Instanciation

        private System.Data.DataTable m_Table;

        /// <summary>
        /// NB : si la table passée en parametre est nulle, la table est instanciée au type typé de ce module. 
        /// Sinon, la table passée en paramètre est utilisée.
        /// </summary>
        /// <param name="table"></param>
        public TableAccInvoicesPoliciesVariablesTaxes(System.Data.DataTable table)
        {
            // Null falls back to DBC.GetTableTypeInstance for this name before the check.
            if (table == null) table = DBC.GetTableTypeInstance("acc_invoices_policies_variables_taxes");

            // Exact, case-sensitive name match; otherwise a technical PridalinException is thrown.
            if (!table.TableName.Equals("acc_invoices_policies_variables_taxes"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_policies_variables_taxes"));

            Table = table;
        }

        public TableAccInvoicesPoliciesVariablesTaxes()
        {
            // La table est instanciée à l'extérieur de la classe
        }

        /// <summary>
        /// The setter makes no name check.
        /// </summary>
        public System.Data.DataTable Table
        {
            get { return m_Table; }
            set { m_Table = value; }
        }


        #endregion

        #region Row instanciation

        /// <summary>
        /// Ajoute une ligne à la table.
        /// </summary>
        /// <returns>Ligne nouvellement insérée</returns>
        /// <remarks>Les valeurs par défaut sont affectées automatiquement.</remarks>
        public RowAccInvoicesPoliciesVariablesTaxes Add(int invpolvtInvoiceId, int invpolvtPolicySituationId, int invpolvtVariableId, int invpolvtTaxId, decimal? invpolvtTaxValue)
        {
            // Detached row, attached only at the end of this method.
            System.Data.DataRow newDataRow = Table.NewRow();
            RowAccInvoicesPoliciesVariablesTaxes row = new LanvoRo.RowAccInvoicesPoliciesVariablesTaxes(newDataRow);
            row.InvpolvtInvoiceId = invpolvtInvoiceId;
            row.InvpolvtPolicySituationId = invpolvtPolicySituationId;
            row.InvpolvtVariableId = invpolvtVariableId;
            row.InvpolvtTaxId = invpolvtTaxId;
            // The single nullable argument; null becomes DBNull.Value.
            row.InvpolvtTaxValueAsNullable = invpolvtTaxValue;
            // Same order as the other Add methods: defaults after the caller's values, before
            // attaching.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(newDataRow);

            // Throws on a constraint violation, and the row then stays out of Table.Rows.
            Table.Rows.Add(newDataRow);
            return row;
        }

        #endregion
    }

    #endregion

    #region acc_invoices_risks_situations

    /// <summary>
    /// Typed view of one acc_invoices_risks_situations row: two int ids and two date columns, each
    /// date having a plain DateTime property and a DateTime? property.
    /// </summary>
    public class RowAccInvoicesRisksSituations
    {
        #region Instanciation

        /// <summary>
        /// Backing store for Row; setters throw a NullReferenceException until it is assigned.
        /// </summary>
        private System.Data.DataRow m_Row;

        public virtual System.Data.DataRow Row
        {
            get { return m_Row; }
            set { m_Row = value; }
        }

        /// <summary>
        /// Keeps the caller's row by reference without checking it.
        /// </summary>
        public RowAccInvoicesRisksSituations(System.Data.DataRow row)
        {
            Row = row;
        }

        public RowAccInvoicesRisksSituations()
        {
            // Pas de nouvelle instance de ligne pour l'instant
        }

        #endregion

        public virtual int InvrisInvoiceId
        {
            get
            {
                return Row.ValueInt("invris_invoice_id", 0);
            }

            set
            {
                this.Row["invris_invoice_id"] = value;
            }
        }
        /// <summary>
        /// Risk situation id, read with 0 as the fallback and written directly.
        /// </summary>
        public virtual int InvrisRiskSituationId
        {
            get
            {
                return Row.ValueInt("invris_risk_situation_id", 0);
            }

            set
            {
                this.Row["invris_risk_situation_id"] = value;
            }
        }
        public virtual System.DateTime InvrisStartDate
        {
            get
            {
                // The fallback passed to ValueDateTime is a null DateTime?, not DateTime.MinValue,
                // yet the property returns a plain DateTime; to tell an empty column apart, read
                // InvrisStartDateAsNullable, whose type can carry null.
                return Row.ValueDateTime("invris_start_date", default(System.DateTime?));
            }

            set
            {
                // Stores the DateTime as given; this setter does no conversion or check.
                this.Row["invris_start_date"] = value;
            }
        }
        public virtual System.DateTime? InvrisStartDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("invris_start_date");
            }

            set
            {
                // Null writes DBNull.Value, and a value is stored as the DateTime it holds.
                if (!value.HasValue)
                    this.Row["invris_start_date"] = System.DBNull.Value;
                else
                    this.Row["invris_start_date"] = value;
            }
        }
        /// <summary>
        /// End date is written independently of the start date; no ordering between the two is
        /// enforced anywhere in this class.
        /// </summary>
        public virtual System.DateTime InvrisEndDate
        {
            get
            {
                return Row.ValueDateTime("invris_end_date", default(System.DateTime?));
            }

            set
            {
                this.Row["invris_end_date"] = value;
            }
        }
        public virtual System.DateTime? InvrisEndDateAsNullable
        {
            get
            {
                return Row.AsNullableDateTime("invris_end_date");
            }

            set
            {
                // Same null-to-DBNull rule as the start date.
                if (!value.HasValue)
                    this.Row["invris_end_date"] = System.DBNull.Value;
                else
                    this.Row["invris_end_date"] = value;
            }
        }
    }

    /// <summary>
    /// Table wrapper for acc_invoices_risks_situations, built the same way as the other Table
    /// classes.
    /// </summary>
    public class TableAccInvoicesRisksSituations
    {
        #region Instanciation

        private System.Data.DataTable m_Table;

        /// <summary>
        /// NB : si la table passée en parametre est nulle, la table est instanciée au type typé de ce module. 
        /// Sinon, la table passée en paramètre est utilisée.
        /// </summary>
        /// <param name="table"></param>
        public TableAccInvoicesRisksSituations(System.Data.DataTable table)
        {
            // Null falls back to the table DBC returns for this name, which is then checked below.
            if (table == null) table = DBC.GetTableTypeInstance("acc_invoices_risks_situations");

            // Exact, case-sensitive name match; otherwise a technical PridalinException is thrown.
            if (!table.TableName.Equals("acc_invoices_risks_situations"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "acc_invoices_risks_situations"));

            Table = table;
        }

        public TableAccInvoicesRisksSituations()
        {
            // La table est instanciée à l'extérieur de la classe
        }

        /// <summary>
        /// The setter accepts any table without the constructor's check.
        /// </summary>
        public System.Data.DataTable Table
        {
            get { return m_Table; }
            set { m_Table = value; }
        }


        #endregion

        #region Row instanciation

        /// <summary>
        /// Ajoute une ligne à la table.
        /// </summary>
        /// <returns>Ligne nouvellement insérée</returns>
        /// <remarks>Les valeurs par défaut sont affectées automatiquement.</remarks>
        public RowAccInvoicesRisksSituations Add(int invrisInvoiceId, int invrisRiskSituationId, System.DateTime? invrisStartDate, System.DateTime? invrisEndDate)
        {
            // Detached row, added to the table only at the end of this method.
            System.Data.DataRow newDataRow = Table.NewRow();
            RowAccInvoicesRisksSituations row = new LanvoRo.RowAccInvoicesRisksSituations(newDataRow);
            row.InvrisInvoiceId = invrisInvoiceId;
            row.InvrisRiskSituationId = invrisRiskSituationId;
            // Both dates go through AsNullable setters, so a null start or end date becomes
            // DBNull.Value, while the two ids are always written.
            row.InvrisStartDateAsNullable = invrisStartDate;
            row.InvrisEndDateAsNullable = invrisEndDate;
            // Defaults are applied after the dates are written, so a date passed by the caller is
            // already in the row when this runs.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(newDataRow);

            // Attaching last; if the row is rejected here, it never enters Table.Rows.
            Table.Rows.Add(newDataRow);
            // The returned wrapper edits the same row that is now in the table.
            return row;
        }

        #endregion
    }
    #endregion
}
