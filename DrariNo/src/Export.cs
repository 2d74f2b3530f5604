/*
 * Builds an export DataSet from several parts: one DataTable per table listed in md_tables_export,
 * an ExportHeader table describing the server and the export, and then data added by ExcelFiles,
 * ReportFiles and Routines. DoExport is the entry point and runs these steps in that order on a
 * single DataSet. Most listed tables are read whole. Actor-related tables leave out rows tied to
 * actors whose act_type_code equals ActorsTypes.Legal. pr_families_variables is ordered so that
 * rows without a parent come first.
 */
using System;
using System.Collections.Generic;
using LanvoRo;
using System.Data;
using System.Security.Principal;

namespace DrariNo
{
    public class Export
    {
        /// <summary>
        /// Each listed table becomes a DataTable named after it, in md_tables_export row order. A
        /// name listed twice makes Tables.Add throw, because DataSet table names must be unique.
        /// </summary>
        public DataSet  ReadParamsToDataSet(DBDatabase Database)
        {
            DataSet result = new DataSet();


            List<string> tables = new List<string>();
            string sql = " select * from {0}";

            sql = string.Format(sql, "md_tables_export");

            DataTable dt = Database.ExecuteDataTable(sql);
            
            string tableName;
            DataTable tbl;
            
            foreach (DataRow row in dt.Rows)
            {
                tableName = row.AsString("tble_table_name");
                switch (tableName)
                {
                    case "act_actors":
                        // Actors of the Legal type are left out. The other actor tables below join
                        // back to act_actors to leave out rows belonging to the same actors.
                        sql = @"	select aa.* 
										from {0} aa
										where {1} <> '{2}'";
                        sql = string.Format(sql, "act_actors"
                            , "act_type_code", ActorsTypes.Legal);
                        break;

                    case "adr_addresses":
                        sql = @"	select aa.* 
										from {0} aa
											inner join {1} on {2} = {3}
											inner join {4} on {5} = {6}
										where {7} <> '{8}'";
                        // Addresses are reached through the link table, so an address linked to
                        // several non-Legal actors appears once per link.
                        sql = string.Format(sql, "adr_addresses"
                            , "act_actors_addresses"
                            , "adr_address_id"
                            , "adra_address_id"
                            , "act_actors"
                            , "act_actor_id"
                            , "adra_actor_id"
                            , "act_type_code", ActorsTypes.Legal);
                        break;

                    case "act_actors_addresses":
                        sql = @"	select aa.* 
										from {0} aa
											inner join {1} on {2} = {3}
										where {4} <> '{5}'";
                        sql = string.Format(sql, "act_actors_addresses"
                            , "act_actors"
                            , "act_actor_id"
                            , "adra_actor_id"
                            , "act_type_code", ActorsTypes.Legal);
                        break;

                    case "act_cpl":
                        sql = @"	select aa.* 
										from {0} aa
											inner join {1} on {2} = {3}
										where {4} <> '{5}'";
                        sql = string.Format(sql, "act_cpl"
                            , "act_actors"
                            , "act_actor_id"
                            , "acpl_actor_id"
                            , "act_type_code", ActorsTypes.Legal);
                        break;
                    case "act_accounts":
                        sql = @"	select aa.* 
										from {0} aa
											inner join {1} on {2} = {3}
										where {4} <> '{5}'";
                        sql = string.Format(sql, "act_accounts"
                            , "act_actors"
                            , "act_actor_id"
                            , "acc_actor_id"
                            , "act_type_code", ActorsTypes.Legal);
                        break;

                    case "pr_families_variables":
                        // Rows with a null parent code sort as 0 and the rest as 1, so top-level
                        // rows come before rows that have a parent.
                        sql = string.Format("select * from {0} order by case when {1} is null then convert(int,0) else convert(int,1) end asc"
                            , tableName, "pfv_variable_code__parent");
                        break;

                    default:
                        sql = string.Format("select * from {0}", tableName);
                        break;
                }


                tbl = Database.ExecuteDataTable(sql);
                // The table is renamed to its md_tables_export name, so later steps can find it by
                // that name.
                tbl.TableName = tableName;
                result.Tables.Add(tbl);
            }

            return result;
        }


        /// <summary>
        /// ВЫгрузка в DataSet всей информации.
        /// </summary>
        /// <param name="Database"></param>
        /// <param name="exportID"></param>
        /// <returns></returns>
        public DataSet DoExport(DBDatabase Database, int exportID, string excelFilesBasePath, string reportFilesBasePath)
        {
            // Tables are read first. The header, the files and the routines are then added to the
            // same DataSet.
            DataSet result = ReadParamsToDataSet(Database);
            //Добавление информации о сервере.
            AddInfoTable(Database, result, exportID);

            //Выгрузка всех файлов ФО
            ExcelFiles.LoadAllExportExcelFiles(result, excelFilesBasePath);

            ReportFiles.LoadAllExportReportFiles(result, reportFilesBasePath);

            //выгрузка процедур и функций
            Routines.LoadToDataSet(Database, result);

            return result;
        }

        /// <summary>
        /// Добавление описательной информации к DataSet выгрузки
        /// </summary>
        /// <param name="Database"></param>
        /// <param name="exportDataSet"></param>
        private void AddInfoTable(DBDatabase Database, DataSet exportDataSet, int exportID)
        {
            // A header table with a single row describing where and when the export was made.
            DataTable dt = new DataTable("ExportHeader");
            dt.Columns.Add(new DataColumn("SqlServerName", typeof(string)));
            dt.Columns.Add(new DataColumn("SqlServerVersion", typeof(string)));
            dt.Columns.Add(new DataColumn("SqlDatabaseName", typeof(string)));
            dt.Columns.Add(new DataColumn("WorkstationName", typeof(string)));
            dt.Columns.Add(new DataColumn("AisVersion", typeof(string)));
            dt.Columns.Add(new DataColumn("FileName", typeof(string)));
            dt.Columns.Add(new DataColumn("Timestamp", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("UtcTimestamp", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("ExportID", typeof(int)));

            DataRow NewRow = dt.AddEmptyRow(false);
            // A single local timestamp feeds both the Timestamp column and the file name, so the
            // two agree. UtcTimestamp is read separately.
            DateTime dtTimeStamp = DateTime.Now;
            NewRow["SqlServerName"] = Database.DBConnection.DataSource;
            NewRow["SqlServerVersion"] = Database.DBConnection.ServerVersion;
            NewRow["SqlDatabaseName"] = Database.DBConnection.Database;
            NewRow["WorkstationName"] = GetWorkstationName();
            NewRow["AisVersion"] = "";
            NewRow["Timestamp"] = dtTimeStamp;
            NewRow["UtcTimestamp"] = DateTime.UtcNow;

            // The export ID is zero-padded to five digits, so ID 42 gives a name that starts with
            // "00042_" and ends with "_CP.bin.zip".
            string fileName = string.Format("{0:00000}_{1}_CP.bin.zip", exportID, dtTimeStamp.ToString("yyyyMMddhhmmss"), Database.DBConnection.Database);
            NewRow["FileName"] = fileName;
            NewRow["ExportID"] = exportID;

            exportDataSet.Tables.Add(dt);
        }

        /// <summary>
        /// If MachineName throws, the current Windows account name is used instead, and if that
        /// also fails the result is an empty string.
        /// </summary>
        private string GetWorkstationName()
        {
            string result = "";
            try
            {
                result = System.Environment.MachineName;
            }
            catch
            {
                try
                {
                    result = WindowsIdentity.GetCurrent().Name.ToString();
                }
                catch { }
            }
            return result;
        }
    }
}
