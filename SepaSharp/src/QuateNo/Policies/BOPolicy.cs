/*
 * Dispatches policy commands by cmd.op. Calculation, validation and renewal are handed to their
 * own classes, and deleting the last situation runs a stored procedure here. Each of these four
 * opens a DBDatabase that is disposed when its call returns. PolicyTransferWithStatus,
 * PolicyExtObjectGet and every other operation return null.
 */
using System.Data;
using LanvoRo;
using QuateNo.TablesAndRows;

namespace QuateNo.Policies
{
    public class BOPolicy : IAisBusinessObject
    {
        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult result = null;

            switch (cmd.op)
            {
                case LanvoRoCmdOperationTypesEnum.CALCUL:
                    BOPolicyCalcul policyCalcul = new BOPolicyCalcul();
                    using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        result = policyCalcul.Calcul(Database, cmd, customData);
                    }
                    break;
                case LanvoRoCmdOperationTypesEnum.VALIDATE:
                    BOPolicyValidate policyValidate = new BOPolicyValidate();
                    using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        result = policyValidate.Validate(Database, cmd, customData);
                    }
                    break;
                case LanvoRoCmdOperationTypesEnum.RENEW:
                    BOPolicyRenew policyRenew = new BOPolicyRenew();
                    using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        result = policyRenew.Renew(Database, cmd, customData);
                    }
                    break;
                case LanvoRoCmdOperationTypesEnum.PolicyDeleteLastSituation:
                    using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        result = DeleteSituation(Database, cmd.DataSet);
                    }
                    break;
                // These cases do no work, and Execute returns null for them.
                case LanvoRoCmdOperationTypesEnum.PolicyTransferWithStatus:
                    break;
                case LanvoRoCmdOperationTypesEnum.PolicyExtObjectGet:
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Neither the RENEW case nor the default does anything, so no command is rejected here.
        /// </summary>
        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
            switch (cmd.op)
            {
                case LanvoRoCmdOperationTypesEnum.RENEW:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Reads id from the first row of the first table. For id 42 it calls
        /// p_policy_delete_last_situation_by_id with policy_situation_id = 42, and the table it
        /// returns is the only table of a new DataSet.
        /// </summary>
        private AisBOResult DeleteSituation(DBDatabase db, DataSet ds)
        {
            int id = ds.Tables[0].Rows[0].AsInt("id");

            // The commit comes only after the procedure returns. If the procedure throws,
            // CommitTransaction is not reached.
            db.BeginTransaction();
            DataTable dtResult = db.ExecuteDataTableStoredProcedure("p_policy_delete_last_situation_by_id", new string[] { "policy_situation_id" }, new object[] { id });
            db.CommitTransaction();

            AisBOResult result = new AisBOResult() { DataSet = new DataSet() };
            result.DataSet.Tables.Add(dtResult);

            return result;
        }
    }
}
