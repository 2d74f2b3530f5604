/*
 * Builds an AisExcel wrapper from a workbook template and attaches the values of the actors that
 * its complement names point to. GetAisExcel opens the workbook. CplAisActorFields.Init then
 * gathers the fields each prefix needs, collects actor ids from the matching columns of the input
 * dataset, and reads every requested field in one query on act_actors, with joins chosen by field
 * prefix. The result is split into one CplFieldsAisActorTable per prefix, each keyed by
 * act_actor_id, and the whole set is stored in the workbook's Tag.
 */
using LanvoRo;
using MelvoRix.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;

namespace QuateNo.Policies
{
    public class AisExcelFactory
    {
        static private Action<String> pw;

        /// <summary>
        /// Relative paths resolve under the root templates folder. Path.Combine returns the second
        /// argument unchanged when it is rooted, so an absolute path passes through as is.
        /// </summary>
        public static AisExcel GetAisExcel(string productCode, string excelFilePath, DBDatabase Database, DataSet inputDataSet)
        {
            excelFilePath = System.IO.Path.Combine(RessourcesFactory.GetBasePath(TalmeRex.FileSystemBasePathType.RootTemplatesFolderPath), excelFilePath);

            bool Modifed = false;
            PridalinExcelWorkBook wb = MelvoRix.Excel.PridalinExcelWorkBookFactory.GetWorkBook(excelFilePath, out Modifed, true);

            AisExcel Excel = new AisExcel(wb);
            // The linked actors' values are loaded from each call's dataset, whose actors they are.
            CplAisActorFields cplFields = new CplAisActorFields();
            cplFields.Init(Excel, Database, inputDataSet);
            // Callers reach the per-prefix actor tables through Tag, which is set only after Init
            // has filled them.
            Excel.Tag = cplFields;
            return Excel;
        }


    }
    /// <summary>
    /// Holds, per complement prefix, the field names the sheets ask for and the actor value tables
    /// loaded for them. The three ParentActorsFor sets sort prefixes into client, policy and risk
    /// groups by their acpl_, pcpl_ and rcpl_ start.
    /// </summary>
    internal class CplAisActorFields
    {

        /// <summary>
        /// Raw query result: act_actor_id plus every requested field. It stays null when no
        /// complement names exist, because Init returns early, and Clone does not carry it over.
        /// </summary>
        public DataTable AllActorsValuesTable { get; private set; }

        public CaseInsenzitiveStringDictionary<CaseInsenzitiveStringHashSet> ParentFields { get; set; }
        public CaseInsenzitiveStringDictionary<CplFieldsAisActorTable> ParentActorsTables { get; set; }
        public CaseInsenzitiveStringHashSet ParentActorsForClients { get; set; }
        public CaseInsenzitiveStringHashSet ParentActorsForPolicies { get; set; }
        public CaseInsenzitiveStringHashSet ParentActorsForRisks { get; set; }

        public CplAisActorFields()
        {
            ParentFields = new CaseInsenzitiveStringDictionary<CaseInsenzitiveStringHashSet>();
            ParentActorsTables = new CaseInsenzitiveStringDictionary<CplFieldsAisActorTable>();
            ParentActorsForClients = new CaseInsenzitiveStringHashSet();
            ParentActorsForPolicies = new CaseInsenzitiveStringHashSet();
            ParentActorsForRisks = new CaseInsenzitiveStringHashSet();
        }

        /// <summary>
        /// Copies the field sets, prefix groups and per-prefix tables, and each table is copied
        /// again by CplFieldsAisActorTable.Clone. AllActorsValuesTable is not copied, so it stays
        /// null in the clone.
        /// </summary>
        public CplAisActorFields Clone()
        {
            CplAisActorFields r = new CplAisActorFields();
            foreach (var key in ParentFields.Keys)
            {
                CaseInsenzitiveStringHashSet fieldsList = ParentFields[key];
                CaseInsenzitiveStringHashSet fieldsListCopy = fieldsList.Clone();
                r.ParentFields.Add(key, fieldsListCopy);
            }

            foreach (var key in ParentActorsTables.Keys)
            {
                CplFieldsAisActorTable cplFieldsAisActorTable = ParentActorsTables[key];
                r.ParentActorsTables.Add(key, cplFieldsAisActorTable.Clone());
            }
            r.ParentActorsForClients = ParentActorsForClients.Clone();
            r.ParentActorsForPolicies = ParentActorsForPolicies.Clone();
            r.ParentActorsForRisks = ParentActorsForRisks.Clone();
            return r;
        }

        private void PrepareCplActorExcelNames(AisExcel excel)
        {
            CaseInsenzitiveStringHashSet fieldHashSet;
            // Every complement name on every sheet adds its FieldName under its Prefix. The sets
            // merge repeats, so two names with prefix acpl_agent and field cli_name leave one
            // entry.
            foreach (var sh in excel.AisSheets.Values)
            {
                foreach (var name in sh.CplActorExcelNames.Values)
                {
                    if (!ParentFields.ContainsKey(name.Prefix))
                    {
                        fieldHashSet = new CaseInsenzitiveStringHashSet();
                        ParentFields.Add(name.Prefix, fieldHashSet);
                    }
                    else
                    {
                        fieldHashSet = ParentFields[name.Prefix];
                    }
                    if (!fieldHashSet.Contains(name.FieldName))
                    {
                        fieldHashSet.Add(name.FieldName);
                    }

                }
            }

            // Prefixes starting with none of the three markers join no group here, but Init throws
            // on them.
            foreach (var key in ParentFields.Keys)
            {
                if (key.StartsWith("acpl_", StringComparison.OrdinalIgnoreCase))
                {
                    ParentActorsForClients.Add(key);
                }
                else if (key.StartsWith("pcpl_", StringComparison.OrdinalIgnoreCase))
                {
                    ParentActorsForPolicies.Add(key);
                }
                else if (key.StartsWith("rcpl_", StringComparison.OrdinalIgnoreCase))
                {
                    ParentActorsForRisks.Add(key);
                }
            }
        }

        public void Init(AisExcel excel, DBDatabase Database, DataSet data)
        {
            DataTable tbl = null;

            int actor_id;
            List<Int32> actorIdsList = new List<int>();
            DataTable actorIdsTable = null;



            PrepareCplActorExcelNames(excel);

            // With no complement names there is nothing to query, and ParentActorsTables stays
            // empty.
            if (ParentFields.Count == 0) return;

            IEnumerable<String> joinedFields = Enumerable.Empty<String>();
            foreach (var key in ParentFields.Keys)
            {
                // Each prefix is itself a column of actor ids in a source table. Client prefixes
                // read act_cpl, or act_clients when the dataset lacks act_cpl. Risk prefixes fall
                // back from ris_cpl to ris_risks_situations. Policy prefixes need pol_cpl to be
                // present.
                if (key.StartsWith("acpl_", StringComparison.OrdinalIgnoreCase))
                {
                    if (data.Tables.Contains("act_cpl"))
                        tbl = data.Tables["act_cpl"];
                    else
                        tbl = data.Tables["act_clients"];
                }
                else if (key.StartsWith("pcpl_", StringComparison.OrdinalIgnoreCase))
                {
                    tbl = data.Tables["pol_cpl"];
                }
                else if (key.StartsWith("rcpl_", StringComparison.OrdinalIgnoreCase))
                {
                    if (data.Tables.Contains("ris_cpl"))
                        tbl = data.Tables["ris_cpl"];
                    else
                        tbl = data.Tables["ris_risks_situations"];
                }
                else
                    throw new Exception(String.Format("Field {0} not found in complement tables", key));


                foreach (DataRow r in tbl.Rows)
                {
                    // Null ids are skipped and each id is listed once. The column must exist in
                    // tbl and hold Int32 values, or IsNull or Field throws.
                    if (!r.IsNull(key))
                    {
                        actor_id = r.Field<Int32>(key);
                        if (!actorIdsList.Contains(actor_id))
                        {
                            actorIdsList.Add(actor_id);
                        }
                    }
                }
                // Fields of all prefixes are merged so that one query serves every prefix.
                joinedFields = joinedFields.Union(ParentFields[key]);
            }

            String sql = @"
                            select {0}
                            from act_actors
                                inner join @actors_ids on id = act_actor_id
                            ";

            CaseInsenzitiveStringDictionary<String> addedPrefixes = new CaseInsenzitiveStringDictionary<string>();
            // Example: fields adr_city, adr_zip and cli_name add one join to adr_addresses and one
            // to act_clients, because addedPrefixes records each prefix once. A field matching
            // none of the ten prefixes adds no join and must come from act_actors itself.
            foreach (var fld in joinedFields)
            {
                sql += AddJoinTable(fld, "adr_", addedPrefixes);
                sql += AddJoinTable(fld, "acpl_", addedPrefixes);
                sql += AddJoinTable(fld, "bk_", addedPrefixes);
                sql += AddJoinTable(fld, "br_", addedPrefixes);
                sql += AddJoinTable(fld, "cie_", addedPrefixes);
                sql += AddJoinTable(fld, "int_", addedPrefixes);
                sql += AddJoinTable(fld, "trt_", addedPrefixes);
                sql += AddJoinTable(fld, "cli_", addedPrefixes);
                sql += AddJoinTable(fld, "rec_", addedPrefixes);
                sql += AddJoinTable(fld, "tent_", addedPrefixes);
            }

            // {0} becomes the select list with act_actor_id first, so the example gives
            // act_actor_id,adr_city,adr_zip,cli_name.
            sql = String.Format(sql, "act_actor_id," + String.Join(",", joinedFields.ToArray<string>()));

            // The collected ids go as one table parameter with a single int column id, which the
            // query joins to act_actor_id.
            actorIdsTable = new DataTable("type_table_id");
            actorIdsTable.Columns.Add("id", typeof(int));

            foreach (var id in actorIdsList)
            {
                DataRow row = actorIdsTable.NewRow();
                actorIdsTable.Rows.Add(row);
                row["id"] = id;
            }

            AllActorsValuesTable = Database.ExecuteDataTable(sql, new string[] { "@actors_ids" }, new object[] { actorIdsTable }, CommandType.Text);

            // Each prefix gets its own projection of the shared result, named after the prefix.
            // Column 0 is act_actor_id, followed by that prefix's fields. All rows are kept, since
            // ToTable is called with distinct set to false.
            foreach (var key in ParentFields.Keys)
            {
                String[] columns = new string[ParentFields[key].Count + 1];
                columns[0] = "act_actor_id";
                ParentFields[key].CopyTo(columns, 1);
                DataTable t = AllActorsValuesTable.DefaultView.ToTable(key, false, columns);
                CplFieldsAisActorTable cplFieldsAisActorTable = new CplFieldsAisActorTable(key, "act_actor_id", t);
                ParentActorsTables.Add(key, cplFieldsAisActorTable);

            }
        }

        /// <summary>
        /// Returns the join text for a prefix only the first time a field with that prefix is seen.
        /// Later calls and non-matching fields return an empty string. The address join is an inner
        /// join, so actors without a matching address row drop out of the result; the other tables
        /// use left joins and give nulls.
        /// </summary>
        private string AddJoinTable(String fieldName, String prefix, CaseInsenzitiveStringDictionary<String> addedPrefixes)
        {
            String r = "";
            if (fieldName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                if (!addedPrefixes.ContainsKey(prefix))
                {
                    addedPrefixes.Add(prefix, "");
                    if (prefix.Equals("adr_"))
                        r = " inner join adr_addresses on act_address_id = adr_address_id ";
                    else if (prefix.Equals("acpl_"))
                        r = " left join act_cpl on act_actor_id = acpl_actor_id ";
                    else if (prefix.Equals("bk_"))
                        r = " left join act_banks on act_actor_id = bk_actor_id ";
                    else if (prefix.Equals("br_"))
                        r = " left join act_branches on act_actor_id = br_actor_id ";
                    else if (prefix.Equals("cie_"))
                        r = " left join act_cies on act_actor_id = cie_actor_id ";
                    else if (prefix.Equals("int_"))
                        r = " left join act_introducers on act_actor_id = int_actor_id ";
                    else if (prefix.Equals("trt_"))
                        r = " left join act_treaties on act_actor_id = trt_actor_id ";
                    else if (prefix.Equals("cli_"))
                        r = " left join act_clients on act_actor_id = cli_actor_id ";
                    else if (prefix.Equals("rec_"))
                        r = " left join act_recovery_agents on act_actor_id = rec_actor_id ";
                    else if (prefix.Equals("tent_"))
                        r = " left join act_tax_entities on act_actor_id = tent_actor_id ";
                }
            }
            return r;
        }

    }

    /// <summary>
    /// Keeps its own copy of one prefix's table, together with a lookup of its rows by the key
    /// column.
    /// </summary>
    internal class CplFieldsAisActorTable
    {
        public string FieldsPrefix { get; private set; }
        public string KeyFieldName { get; private set; }
        public DataTable Table { get; private set; }
        public LanvoRo.DataRowDictByKey<Int32> RowDictBykey { get; private set; }

        public CplFieldsAisActorTable(string fieldsPrefix, string keyFieldName, DataTable table)
        {
            this.FieldsPrefix = fieldsPrefix;
            this.KeyFieldName = keyFieldName;
            // A null table leaves Table and RowDictBykey null.
            if (table != null)
            {
                Table = table.Copy();
                RowDictBykey = Table.ToDataRowDictByKey<int>(keyFieldName, false);
            }
        }

        /// <summary>
        /// Passes the current Table through the constructor, which copies it again and rebuilds the
        /// lookup.
        /// </summary>
        public CplFieldsAisActorTable Clone()
        {
            return new CplFieldsAisActorTable(FieldsPrefix, KeyFieldName, Table);
        }
    }
}
