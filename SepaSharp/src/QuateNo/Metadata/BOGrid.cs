/*
 * Builds a DataSet of grid data from metadata rows. Execute first gathers the distinct grid names
 * from the command items and reads all their md_grids rows in one query. It then goes through the
 * items again. For each one it either runs the stored procedure named in grd_sql, or selects from
 * the grid's value table with a WHERE clause built from the item's fields. GetGridName turns an
 * item's extra text into a grid name, and GetParams turns its fields into parameter names, values
 * and that WHERE text. Each table is named after the item's extra string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoRo;
using System.Data;

namespace QuateNo.Metadata
{
    public class BOGrid : IAisBusinessObject
    {
        /// <summary>
        /// An item whose grid has no md_grids row adds no table, so the DataSet can hold fewer
        /// tables than there are items.
        /// </summary>
        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            DataSet ds = new DataSet();
            DataStorage dsGrids = null;
            // filter collects a comma-separated list of quoted grid names that becomes the IN list
            // of the metadata query.
            string filter = "", gridName = "";
            string sql = "";
            
            DataStorage paramsGrid = null;
            List<string> paramsGridName = new List<string>();
            List<object> paramsGridValues = new List<object>();
            // Keeps each grid name once in the IN list, even when several items point to the same
            // grid.
            List<string> loadedGrids = new List<string>();

            if (cmd.HasItems)
            {
                foreach (LanvoRo_CmdItem item in cmd.items)
                {
                    gridName = GetGridName(item.extra);
                    if (!loadedGrids.Contains(gridName))
                    {
                        loadedGrids.Add(gridName);
                        if (filter.Length > 0) filter += ",";
                        // Single quotes are doubled, so a name O'X becomes 'O''X' inside the SQL
                        // literal. An item with an empty extra adds ''.
                        filter += "'" + gridName.Replace("'", "''") + "'";
                    }
                }
            }
            // Without items there is no grid to read.
            if (!cmd.HasItems)
                return new AisBOResult(ds);
            sql = string.Format("SELECT * FROM md_grids where grd_grid_name in ({0})", filter);
            DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig);
            try
            {
                // grd_grid_name is passed as the key column, and the loop below relies on it when
                // it looks rows up by grid name.
                dsGrids = HelperDataStorage.GetAllRowsData(Database, sql, null, null, new string[] { "grd_grid_name" });
                // This second pass goes over every item again, so items that share a grid each get
                // their own table.
                foreach (LanvoRo_CmdItem item in cmd.items)
                {
                    gridName = GetGridName(item.extra);

                    if (dsGrids.ContainsKey(gridName))
                    {
                        DataStorage grdItem = dsGrids.AsDataStorage(gridName);
                        string sqlStored = grdItem.AsString("grd_sql");
                        if (!string.IsNullOrEmpty(sqlStored))
                        {
                            // On the stored-procedure path the prefix is empty, so parameter names
                            // are the field names after their first underscore, and paramsWhere is
                            // not used.
                            paramsGrid = GetParams(item, "");
                            var dtStored = Database.ExecuteDataTable(sqlStored, paramsGrid.AsStringArray("paramsNames"), paramsGrid.AsObjectArray("paramsValues"), CommandType.StoredProcedure);
                            // The table takes the full extra text, such as a.b rather than b.
                            // DataSet.Tables.Add throws when a table of that name is already
                            // present, so two items with the same extra fail here.
                            dtStored.TableName = item.extra;
                            ds.Tables.Add(dtStored);
                        }
                        else
                        {
                            string strValueFieldName = grdItem.AsString("grd_value_field_name");
                            string strValueTableName = grdItem.AsString("grd_value_table_name");
                            // Takes the value field's text up to and including its first
                            // underscore, so pol_number gives pol_. A name without an underscore
                            // gives an empty prefix, because IndexOf returns -1.
                            string strValuePrefixField = strValueFieldName.Substring(0, strValueFieldName.IndexOf('_') + 1);
                            paramsGrid = GetParams(item, strValuePrefixField);
                            string paramsWhere = paramsGrid.AsString("paramsWhere");
                            if (!string.IsNullOrEmpty(paramsWhere))
                                paramsWhere = " where " + paramsWhere;
                            // The table name comes from the metadata row. Only the WHERE text is
                            // built from the item's fields.
                            sql = string.Format("select * from {0} {1}", strValueTableName, paramsWhere);
                            var dt = Database.ExecuteDataTable(sql, paramsGrid.AsStringArray("paramsNames"), paramsGrid.AsObjectArray("paramsValues"), CommandType.Text);
                            dt.TableName = item.extra;
                            ds.Tables.Add(dt);
                        }
                    }
            }
            }
            finally
            {
                if (Database != null)
                    Database.Dispose();
            }

            return new AisBOResult(ds);
        }
        /// <summary>
        /// Returns the part after the first dot: "a.b" gives "b" and "a.b.c" also gives "b". Text
        /// without a dot comes back as it is, and null or empty gives "".
        /// </summary>
        private string GetGridName(string extra)
        {
            if(string.IsNullOrEmpty(extra))
                return "";
            else if (extra.Contains('.'))
            {
                var vGridName = extra.Split('.');
                return vGridName[1];
            }
            else
                return extra;
        }
        /// <summary>
        /// For field grd_number__from with prefix pol_, the text after the first underscore is
        /// number__from. With the prefix added it becomes pol_number__from, and cutting at "__"
        /// leaves pol_number. Fields with an empty name are skipped.
        /// </summary>
        private DataStorage GetParams(LanvoRo_CmdItem item, string prefixReplace)
        {
            List<string> paramsGridName = new List<string>();
            List<object> paramsGridValues = new List<object>();
            string paramsWhere = "";
            string fieldName = "";
            DataStorage dsParams = new DataStorage();
            
            if (item.fields != null)
            {
                for (int i = 0; i < item.fields.Count; i++)
                {
                    if (!string.IsNullOrEmpty(item.fields[i].f))
                    {
                        fieldName = item.fields[i].f;
                        if (fieldName.Contains('_'))
                            fieldName = fieldName.Substring(fieldName.IndexOf('_') + 1);
                        fieldName = prefixReplace + fieldName;
                        if (fieldName.Contains("__"))
                            fieldName = fieldName.Substring(0, fieldName.IndexOf("__"));
                        // Only names made of letters, digits and underscores reach the SQL text.
                        // Names with any other character are dropped, as is every repeat after the
                        // first, along with its value.
                        if (fieldName.All(ch => char.IsLetterOrDigit(ch) || ch == '_') && !paramsGridName.Contains(fieldName))
                        {
                            paramsGridName.Add(fieldName);
                            paramsGridValues.Add(item.fields[i].v_object);
                            if (paramsWhere.Length > 0) paramsWhere += " and ";
                            // A value of '%' matches every row. For pol_number the condition is
                            // (@pol_number = '%' OR pol_number = @pol_number), and the conditions
                            // are joined with and.
                            paramsWhere += string.Format("(@{0} = '%' OR {0} = @{0})", fieldName);
                        }
                    }
                }
            }
            // The names and values arrays are filled together, so they pair by index.
            dsParams.Add("paramsNames", paramsGridName.ToArray());
            dsParams.Add("paramsValues", paramsGridValues.ToArray());
            dsParams.Add("paramsWhere", paramsWhere); 

            return dsParams;
        }

        /// <summary>
        /// Makes no checks, so every command goes straight to Execute.
        /// </summary>
        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
            
        }

    }
}
