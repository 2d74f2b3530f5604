/*
 * Saves one dynamic form. The input is verified, then within one transaction the single dyn_forms
 * row is written, every stored used-field row for that form code is deleted, and the sent
 * used-field rows are written in their place. After commit, the form row is read back from
 * dyn_forms and returned.
 */
using System;
using System.Collections.Generic;
using System.Data;

using LanvoRo;

namespace QuateNo.Dyn
{
    internal class BODyn : IAisBusinessObject
    {

        #region IAisBusinessObject Members

        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
            {
                return Save(db, cmd.DataSet);
            }
        }

        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
        }

        #endregion

        private AisBOResult Save(DBDatabase db, DataSet dsInput)
        {
            // Verification runs before the transaction starts, so bad input is rejected before any
            // write.
            VerifyData(db, dsInput);
            DataTable dtForms = dsInput.Tables["dyn_forms"];
            string frmCode = dtForms.Rows[0].AsString("frm_form_code");

            db.BeginTransaction();
            dtForms.UpdateToServer(db, false, true);
            // Delete-then-insert replaces the whole field list. If the input has no
            // dyn_forms_used_fields table, the form is left with no used fields.
            string sql = string.Format("delete from {0} where {1} = {2}", "dyn_forms_used_fields", "frmuf_form_code", ToSqlLiteral(frmCode));
            int cntd = db.ExecuteNonQuery(sql);
            if (dsInput.Tables.Contains("dyn_forms_used_fields"))
                dsInput.Tables["dyn_forms_used_fields"].UpdateToServer(db, false, true);
            db.CommitTransaction();

            sql = string.Format("SELECT * FROM {0} WHERE {1} = {2}",
                "dyn_forms", "frm_form_code", ToSqlLiteral(frmCode));
            DataSet dsReturn = new DataSet() { Tables = { db.ExecuteDataTable(sql) } };


            return new AisBOResult(dsReturn);
        }

        private static string ToSqlLiteral(string value)
        {
            // Wraps the value in single quotes and doubles any embedded quote, so a'b becomes
            // 'a''b'. Null becomes an empty quoted string.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Requires a dyn_forms table with exactly one row. Used-field names are all checked
        /// against the table named in the first field row, and the names the procedure returns are
        /// joined with semicolons into the error.
        /// </summary>
        private void VerifyData(DBDatabase db, DataSet dsInput)
        {
            if (!dsInput.Tables.Contains("dyn_forms"))
                throw new PridalinException(LanvoRoErrorTypesEnum.Input, "ERR_INVALID_DATA", string.Format("DataTable {0} is missing !", "dyn_forms"));

            if (!(dsInput.Tables["dyn_forms"].Rows.Count == 1))
                throw new PridalinException(LanvoRoErrorTypesEnum.Input, "ERR_INVALID_DATA", string.Format("Save one form only !"));

            if (dsInput.Tables.Contains("dyn_forms_used_fields"))
            {
                DataTable dtFieldnames = dsInput.Tables["dyn_forms_used_fields"];
                if (dtFieldnames.Rows.Count > 0)
                {

                    List<string> lstFieldNames = dtFieldnames.GetListFromColumn("frmuf_field_name");
                    string tabName = dtFieldnames.Rows[0].AsString("frmuf_table_name");

                    DataTable dtNames = UserDefinedTableType.FromArray(UserDefinedTableTypes.AisStringNvarcharArray, lstFieldNames.ToArray());
                    DataTable dtResult = db.ExecuteDataTableStoredProcedure("p_dyn_verify_fields_by_table_ais_name",
                        new string[] { "table_name", "fields" }, new object[] { tabName, dtNames });

                    // ak neexistuju rovno throw chybu 
                    if (dtResult.Rows.Count > 0)
                    {
                        List<string> lstWrongFields = dtResult.GetListFromColumn("name");
                        throw new PridalinException(LanvoRoErrorTypesEnum.Input, "ERR_INVALID_DATA", string.Join(";", lstWrongFields));
                    }
                }
            }
        }

    }


}
