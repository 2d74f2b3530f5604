/*
 * Wraps one DataRow of the "nm_smtp_servers" DataTable in typed properties for its code, L1, Lx,
 * L2, L3, host, username, password and port columns, and adds new rows through TableNmSmtpServers.
 * Getters read through DataRow extension helpers and setters write directly into the wrapped row,
 * so the wrapper keeps no state beyond the row reference. TableNmSmtpServers validates or obtains
 * its DataTable in the constructor. Add then fills a detached row through a RowNmSmtpServers
 * wrapper, applies SetPridalinDefaultValuesIfNull and attaches the row, returning the wrapper
 * bound to it. Unlike the movements row, this type implements no IRowForDict key.
 */
using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "nm_smtp_servers"
    /// </summary>
    public class RowNmSmtpServers
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowNmSmtpServers(DataRow row)
        {
            // Stores the reference only, so edits through this wrapper change the caller's DataRow
            // itself.
            Row = row;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public RowNmSmtpServers()
        {
        }

        #endregion

        #region "propriétés"

        /// <summary>
        /// Null after the parameterless constructor; the setters index Row directly, so Row must be
        /// assigned before writing any column.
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
        /// SmtpSmtpserverCode
        /// </summary>
        public virtual string SmtpSmtpserverCode
        {
            get
            {
                return Row.ValueString("smtp_smtpserver_code");
            }
            set
            {
                Row["smtp_smtpserver_code"] = value;
            }
        }

        /// <summary>
        /// SmtpL1
        /// </summary>
        public virtual string SmtpL1
        {
            get
            {
                return Row.ValueString("smtp_l1");
            }
            set
            {
                Row["smtp_l1"] = value;
            }
        }

        /// <summary>
        /// SmtpLx
        /// </summary>
        public virtual string SmtpLx
        {
            get
            {
                // Add has no parameter for smtp_lx, so on a new row this column keeps whatever
                // NewRow and SetPridalinDefaultValuesIfNull leave until a caller sets it.
                return Row.ValueString("smtp_lx");
            }
            set
            {
                Row["smtp_lx"] = value;
            }
        }

        /// <summary>
        /// SmtpL2
        /// </summary>
        public virtual string SmtpL2
        {
            get
            {
                return Row.ValueString("smtp_l2");
            }
            set
            {
                Row["smtp_l2"] = value;
            }
        }

        /// <summary>
        /// SmtpL2 nullable
        /// </summary>
        public virtual string SmtpL2AsNullable
        {
            get
            {
                // Reads the same column as SmtpL2; the setter maps a C# null to DBNull.Value, the
                // DataRow form of a database NULL.
                return Row.AsNullableString("smtp_l2");
            }
            set
            {
                if (value is null)
                    Row["smtp_l2"] = DBNull.Value;
                else
                    Row["smtp_l2"] = value;
            }
        }

        /// <summary>
        /// SmtpL3
        /// </summary>
        public virtual string SmtpL3
        {
            get
            {
                return Row.ValueString("smtp_l3");
            }
            set
            {
                Row["smtp_l3"] = value;
            }
        }

        /// <summary>
        /// SmtpL3 nullable
        /// </summary>
        public virtual string SmtpL3AsNullable
        {
            get
            {
                return Row.AsNullableString("smtp_l3");
            }
            set
            {
                // Add writes smtpL3 through this setter, so a null argument becomes DBNull.Value.
                if (value is null)
                    Row["smtp_l3"] = DBNull.Value;
                else
                    Row["smtp_l3"] = value;
            }
        }

        /// <summary>
        /// SmtpHost
        /// </summary>
        public virtual string SmtpHost
        {
            get
            {
                return Row.ValueString("smtp_host");
            }
            set
            {
                // Add writes the host and the username through their plain setters, passing the
                // arguments as given.
                Row["smtp_host"] = value;
            }
        }

        /// <summary>
        /// SmtpUsername
        /// </summary>
        public virtual string SmtpUsername
        {
            get
            {
                return Row.ValueString("smtp_username");
            }
            set
            {
                Row["smtp_username"] = value;
            }
        }

        /// <summary>
        /// SmtpPassword
        /// </summary>
        public virtual string SmtpPassword
        {
            get
            {
                return Row.ValueString("smtp_password");
            }
            set
            {
                Row["smtp_password"] = value;
            }
        }

        /// <summary>
        /// SmtpPassword nullable
        /// </summary>
        public virtual string SmtpPasswordAsNullable
        {
            get
            {
                // Add stores the password through this variant, so a null smtpPassword becomes
                // DBNull.Value rather than being handed to the row as a null reference.
                return Row.AsNullableString("smtp_password");
            }
            set
            {
                if (value is null)
                    Row["smtp_password"] = DBNull.Value;
                else
                    Row["smtp_password"] = value;
            }
        }

        /// <summary>
        /// SmtpPort
        /// </summary>
        public virtual int SmtpPort
        {
            get
            {
                // The getter goes through the ValueInt helper. Add passes smtpPort as a plain int,
                // so it always writes a number to this column.
                return Row.ValueInt("smtp_port");
            }
            set
            {
                Row["smtp_port"] = value;
            }
        }

        #endregion



    }



    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "nm_smtp_servers"
    /// </summary>
    public class TableNmSmtpServers
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary> 
        /// <param name="table">table</param>
        public TableNmSmtpServers(DataTable table)
        {
            // A null argument is replaced by the table DBC.GetTableTypeInstance returns for
            // "nm_smtp_servers".
            if (table is null)
                table = DBC.GetTableTypeInstance("nm_smtp_servers");

            // The comparison is ordinal and case-sensitive, so a table named "Nm_Smtp_Servers" is
            // rejected with a TECHNICAL PridalinException and Table stays unset.
            if (table.TableName.Equals("nm_smtp_servers") == false)
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "nm_smtp_servers"));

            // Table is assigned only after the name check passes.
            Table = table;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public TableNmSmtpServers()
        {
        }

        #endregion

        #region "méthodes"

        /// <summary>
        /// ajoute une nouvelle ligne à la table puis retourne un objet enveloppé pour simplifier l'accès aux données
        /// </summary>
        /// <param name="smtpSmtpserverCode">SmtpSmtpserverCode</param>
        /// <param name="smtpL1">SmtpL1</param>
        /// <param name="smtpL2">SmtpL2</param>
        /// <param name="smtpL3">SmtpL3</param>
        /// <param name="smtpHost">SmtpHost</param>
        /// <param name="smtpUsername">SmtpUsername</param>
        /// <param name="smtpPassword">SmtpPassword</param>
        /// <param name="smtpPort">SmtpPort</param>
        public LanvoRo.RowNmSmtpServers Add(string smtpSmtpserverCode, string smtpL1, string smtpL2, string smtpL3, string smtpHost, string smtpUsername, string smtpPassword, int smtpPort)
        {
            // The new row is detached until Rows.Add below. Table must already be set, so an
            // instance made with the parameterless constructor needs Table assigned first.
            var row = Table.NewRow();
            // For example, Add("S1", "A", null, null, "h", "u", null, 25) stores DBNull.Value in
            // smtp_l2, smtp_l3 and smtp_password and the boxed 25 in smtp_port, and leaves smtp_lx
            // untouched.
            var rw = new RowNmSmtpServers(row) { SmtpSmtpserverCode = smtpSmtpserverCode, SmtpL1 = smtpL1, SmtpL2AsNullable = smtpL2, SmtpL3AsNullable = smtpL3, SmtpHost = smtpHost, SmtpUsername = smtpUsername, SmtpPasswordAsNullable = smtpPassword, SmtpPort = smtpPort };
            // This runs once the caller's values are written and before attaching, so anything it
            // fills in is already in the row when the table validates it.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
            // If the table's constraints reject the row, the exception propagates and no wrapper
            // is returned.
            Table.Rows.Add(row);
            // The returned wrapper points at the attached row, so later property sets change the
            // table's data directly.
            return rw;
        }

        #endregion

        #region "propriétés"

        /// <summary>
        /// The public setter takes any DataTable and skips the name check made in the constructor.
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
