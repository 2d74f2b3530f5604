/*
 * Saves an input data dump sent by the client. Header rows without a positive id get a new id from
 * the identity cache and are marked Added, while existing headers are marked unchanged. Every
 * object row gets a new id, and each history row gets a new id with its object reference remapped
 * to the new object id. Headers, objects and history are written in one transaction, followed by a
 * stored procedure that receives every header id. Copies of the header rows and, if present, the
 * history rows are returned.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;

using LanvoRo;


namespace QuateNo.Dump
{
    internal class BOInputDataDump : IAisBusinessObject
    {

        #region IAisBusinessObject Members

        AisBOResult IAisBusinessObject.Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult boResult = new AisBOResult();

            // Any other op returns the empty result without running Save.
            switch (cmd.op)
            {
                case LanvoRoCmdOperationTypesEnum.PolLoadInputDataDump:
                    boResult.DataSet = Save(cmd, customData);
                    break;
            }
            return boResult;
        }

        private DataSet Save(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            DataSet dsReturn = new DataSet();

            using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
            {
                DataSet dsInput = cmd.DataSet;

                dsInput.SetTablesForeignKeys();

                DataTable dtHeader = dsInput.Tables["input_data_dump_header"];
                // Clone copies only the schema. These copies exist because a DataTable can belong
                // to just one DataSet, and the returned set needs tables that dsInput does not
                // own.
                DataTable dtHeaderMerge = dtHeader.Clone();
                DataTable dtHistory = dsInput.Tables.Contains("input_data_dump_history") == false ? null : dsInput.Tables["input_data_dump_history"];
                DataTable dtHistoryMerge = dtHistory == null ? null : dtHistory.Clone();
                DataTable dtObjects = dsInput.Tables.Contains("obj_objects") == false ? null : dsInput.Tables["obj_objects"];

                List<int> lstHeaderIds = new List<int>();

                int headerKey;
                foreach (DataRow r in dsInput.Tables["input_data_dump_header"].Rows)
                {
                    headerKey = r.AsInt("iddh_header_id");
                    // An id of zero or below marks the header as new.
                    if (headerKey < 1)
                    {
                        headerKey = AisCache.TableIdentity.NextId("input_data_dump_header", r, "iddh_header_id");
                        r.SetRowsState(DataRowState.Added);
                    }
                    else
                    {
                        // AcceptChanges makes the row Unchanged, so UpdateToServer sends nothing
                        // for it. Its id still goes to the last-update procedure.
                        r.AcceptChanges();
                    }
                    dtHeaderMerge.ImportRow(r);
                    // Duplicate header ids are passed to the procedure once.
                    if (!lstHeaderIds.Contains(headerKey))
                        lstHeaderIds.Add(headerKey);
                }

                // objects ids je na klientovi nastavene ale na BO nie, tiez sa nastavuje new key + nacachuje
                Dictionary<int, int> dictObjectsIds = new Dictionary<int, int>();
                if (dtObjects != null)
                {
                    foreach (DataRow r in dtObjects.Rows)
                    {
                        int objKey = r.AsInt("obj_object_id");
                        // Each object gets a new id whatever its client-side id is. The old-to-new
                        // pair is kept so history rows can be remapped, and two object rows with
                        // the same client id make Dictionary.Add throw.
                        int newKey = AisCache.TableIdentity.NextId("obj_objects", r, "obj_object_id");
                        dictObjectsIds.Add(objKey, newKey);
                        r.SetRowsState(DataRowState.Added);
                    }
                    // v dictonary zaznamenany klient object id mapping to new one - render data na cache strane
                    // na table name nezalezi - kedze nebude aktualizaca tak nepouziju presnosti co DB vyzaduje
                    // iba zmenit table name na vw__obj_objects_insert aby sa nepouzili triggre - v tomto pripade sa nemeni status_record_code
                    dtObjects.TableName = "vw__obj_objects_insert";
                }

                if (dtHistory != null)
                {
                    foreach (DataRow r in dtHistory.Rows)
                    {
                        int hstKey = AisCache.TableIdentity.NextId("input_data_dump_history", r, "iddhh_history_id");
                        // replace objects id cez TKeysConversion dictionary Object
                        if ((!r.IsNull("iddhh_object_id")))
                        {
                            int objKey = r.AsInt("iddhh_object_id");
                            // A history object id with no object row in this dump throws
                            // KeyNotFoundException.
                            r["iddhh_object_id"] = dictObjectsIds[objKey];
                        }
                        r.SetRowsState(DataRowState.Added);

                        // The row is imported after the remap and the state change, so the
                        // returned copy shows the new object id and the Added state.
                        dtHistoryMerge.ImportRow(r);
                    }
                }

                dsInput.RemoveRelationsAndKeys();

                DataTable dtHeaderIds = UserDefinedTableType.FromArray(UserDefinedTableTypes.AisInt32Array, lstHeaderIds.ToArray());
                // The writes run in a fixed order inside one transaction: headers, then objects,
                // then history.
                db.BeginTransaction();
                DataTable dtHeaderRv = dtHeader.UpdateToServer(db, false, true);
                DataTable dtAudit;
                if (dtObjects != null)
                {
                    dtAudit = dtObjects.UpdateToServer(db, false, true);
                }
                DataTable dtHistoryRv;
                if (dtHistory != null)
                {
                    dtHistoryRv = dtHistory.UpdateToServer(db, false, true);
                }
                // The procedure gets every header id from the input, both new and unchanged.
                int cnt = db.ExecuteNonQueryStoredProcedure("p_input_data_dump_header_set_last_update",
                    new string[] { "header_ids" }, new object[] { dtHeaderIds });

                db.CommitTransaction();

                dsReturn.Tables.Add(dtHeaderMerge);
                if (dtHistoryMerge != null)
                    dsReturn.Tables.Add(dtHistoryMerge);
            }

            return dsReturn;
        }

        void IAisBusinessObject.VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {

        }

        #endregion

    }
}
