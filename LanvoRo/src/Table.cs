/*
 * Wraps the ADO.NET DataTables for "usr_users" and "usr_users_options" in typed table and row
 * classes, and adds plain holders for primary and foreign key metadata. A table wrapper takes a
 * DataTable, or gets one from DBC when given null, and rejects any table with another TableName.
 * Each Add method builds a detached row with NewRow, fills it through a row wrapper's typed
 * setters, applies defaults to columns still null, and only then appends it. The returned wrapper
 * shares that same DataRow with the table, so later property writes change the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LanvoRo
{
    // TableUsrUsers
    public class TableUsrUsers
    {
        private DataTable _table;
        public DataTable Table { get { return _table; } set { _table = value; } }

        /// <summary>
        /// A null argument is replaced by the instance DBC returns for "usr_users". The name check
        /// is exact and case-sensitive, so a table named "USR_USERS" throws a technical
        /// PridalinException.
        /// </summary>
        public TableUsrUsers(DataTable table)
        {
            if (table == null) table = DBC.GetTableTypeInstance("usr_users");
            if (!table.TableName.Equals("usr_users")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "usr_users"));
            _table = table;
        }

        /// <summary>
        /// Leaves the table null, so Table must be assigned before Add is called.
        /// </summary>
        public TableUsrUsers()
        {

        }

        public RowUsrUsers Add(string usrUserCode, string usrProfilCode, string usrName, string usrPwd
            , string usrMail, string usrCultureCode, short? usrIdle, bool usrFreeze, bool usrSys
            , DateTime usrDateSetup, string usrActionCodeFn, string usrActionCodeFnr
            , string usrActionCodeCs, string usrActionCodeCt, string usrDictionaryCode
            , int? usrIntroducerId, bool usrModifyProtectedFields, bool usrAllowPartialPayment, bool usrDelegationAllowInvoiceUnitRate)
        {
            // NewRow gives a row with this table's columns that is not yet in Rows, so a setter
            // that throws leaves the table unchanged.
            DataRow row = Table.NewRow();

            RowUsrUsers rowUsrUsers = new RowUsrUsers(row)
            {
                UsrUserCode = usrUserCode
                ,
                UsrProfilCode = usrProfilCode
                ,
                UsrName = usrName
                ,
                UsrPwdAsNullable = usrPwd
                ,
                UsrMailAsNullable = usrMail
                ,
                UsrCultureCode = usrCultureCode
                ,
                UsrIdleAsNullable = usrIdle
                ,
                UsrFreeze = usrFreeze
                ,
                UsrSys = usrSys
                ,
                UsrDateSetup = usrDateSetup
                ,
                UsrActionCodeFn = usrActionCodeFn
                ,
                UsrActionCodeFnr = usrActionCodeFnr
                ,
                UsrActionCodeCs = usrActionCodeCs
                ,
                UsrActionCodeCt = usrActionCodeCt
                ,
                UsrDictionaryCodeAsNullable = usrDictionaryCode
                ,
                UsrIntroducerIdAsNullable = usrIntroducerId
                ,
                UsrModifyProtectedFields = usrModifyProtectedFields
                ,
                UsrAllowPartialPayment = usrAllowPartialPayment
                ,
                UsrDelegationAllowInvoiceUnitRate = usrDelegationAllowInvoiceUnitRate
            };

            // Runs after the setters, so only columns the arguments left null, such as a null
            // usrPwd, get defaults before the row is added.
            row.SetPridalinDefaultValuesIfNull();

            // The row joins the table only now; the returned wrapper keeps a reference to this
            // same row.
            Table.Rows.Add(row);

            return rowUsrUsers;
        }
    }

    // RowUsrUsersOptions
    public class RowUsrUsersOptions
    {
        private DataRow _row;
        /// <summary>
        /// Virtual, so a subclass can supply the row in another way; every property below reads and
        /// writes through it.
        /// </summary>
        public virtual DataRow Row { get { return _row; } set { _row = value; } }

        public RowUsrUsersOptions(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// Leaves Row null, so Row must be set before any property is read or written.
        /// </summary>
        public RowUsrUsersOptions()
        {
        }

        /// <summary>
        /// The getters pass a fallback ("" or false) to the helper for when no usable value is
        /// stored. The setters write the value into the column unchanged.
        /// </summary>
        public virtual string UsroUserCode { get { return Row.ValueString("usro_user_code", ""); } set { Row["usro_user_code"] = value; } }
        public virtual bool UsroOptMnuDblClick { get { return Row.ValueBool("usro_opt_mnu_dbl_click", false); } set { Row["usro_opt_mnu_dbl_click"] = value; } }
        public virtual bool UsroOptFindShowDet { get { return Row.ValueBool("usro_opt_find_show_det", false); } set { Row["usro_opt_find_show_det"] = value; } }
        public virtual bool UsroDoNotShowComboCode { get { return Row.ValueBool("usro_do_not_show_combo_code", false); } set { Row["usro_do_not_show_combo_code"] = value; } }
    }

    // TableUsrUsersOptions
    public class TableUsrUsersOptions
    {
        private DataTable _table;
        public DataTable Table { get { return _table; } set { _table = value; } }

        public TableUsrUsersOptions(DataTable table)
        {
            if (table == null) table = DBC.GetTableTypeInstance("usr_users_options");
            if (!table.TableName.Equals("usr_users_options")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "usr_users_options"));
            _table = table;
        }

        public TableUsrUsersOptions()
        {

        }

        /// <summary>
        /// Follows the same order as TableUsrUsers.Add: detached row, typed setters, defaults for
        /// remaining nulls, then append.
        /// </summary>
        public RowUsrUsersOptions Add(string usroUserCode, bool usroOptMnuDblClick, bool usroOptFindShowDet, bool usroDoNotShowComboCode)
        {
            DataRow row = Table.NewRow();

            RowUsrUsersOptions rowUsrUsersOptions = new RowUsrUsersOptions(row)
            {
                UsroUserCode = usroUserCode
                ,
                UsroOptMnuDblClick = usroOptMnuDblClick
                ,
                UsroOptFindShowDet = usroOptFindShowDet
                ,
                UsroDoNotShowComboCode = usroDoNotShowComboCode
            };

            row.SetPridalinDefaultValuesIfNull();

            Table.Rows.Add(row);

            return rowUsrUsersOptions;
        }
    }

    // PrimaryKey and ForeignKey
    public class TableKeys
    {
        /// <summary>
        /// KeyValuePair is a struct, so until it is assigned, both its key and its list are null.
        /// </summary>
        private KeyValuePair<string, List<string>> _primaryKey;
        public KeyValuePair<string, List<string>> PrimaryKey { get { return _primaryKey; } set { _primaryKey = value; } }

        /// <summary>
        /// Stays null until assigned; nothing here creates the dictionary.
        /// </summary>
        private Dictionary<string, ForeignKey> _foreignKeys;
        public Dictionary<string, ForeignKey> ForeignKeys { get { return _foreignKeys; } set { _foreignKeys = value; } }
    }

    public class ForeignKey
    {
        private string _tableName;
        public string TableName { get { return _tableName; } set { _tableName = value; } }

        private string _constraintName;
        public string ConstraintName { get { return _constraintName; } set { _constraintName = value; } }

        /// <summary>
        /// A list of string pairs. It stays null until assigned, and it may hold several pairs for
        /// one constraint.
        /// </summary>
        private List<KeyValuePair<string, string>> _fields;
        public List<KeyValuePair<string, string>> Fields { get { return _fields; } set { _fields = value; } }
    }
}
