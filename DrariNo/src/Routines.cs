using System;
using System.Collections.Generic;
using System.Linq;
using LanvoRo;
using System.Data;

namespace DrariNo
{
    /// <summary>
    /// The database routines (stored procedures and functions): their source travels with the
    /// export, and the import creates again the routines that are new or whose source differs.
    /// </summary>
    public static class Routines
    {
        public const string TABLE_NAME = "routines";
        public const string NAME_COLUMN_NAME = "routine_name";
        public const string SCHEMA_COLUMN_NAME = "routine_schema";
        public const string TYPE_COLUMN_NAME = "routine_type";
        public const string DEFINITION_COLUMN_NAME = "routine_definition";

        private const string SQL_SELECT_ROUTINES = @"
                        select	routine_schema = ROUTINE_SCHEMA,
                                routine_name = ROUTINE_NAME,
                                routine_type = ROUTINE_TYPE,
                                routine_definition = OBJECT_DEFINITION(OBJECT_ID(ROUTINE_SCHEMA + '.' + ROUTINE_NAME))
                        from INFORMATION_SCHEMA.ROUTINES
                        order by ROUTINE_NAME";
        private const string SQL_DROP_ROUTINE = "drop {0} [{1}].[{2}]";

        /// <summary>
        /// Adds the routines table (schema, name, type, source) to the data set.
        /// </summary>
        public static void LoadToDataSet(DBDatabase Database, DataSet exportDataSet)
        {
            DataTable routinesDataTable = Database.ExecuteDataTable(SQL_SELECT_ROUTINES);
            routinesDataTable.TableName = TABLE_NAME;
            exportDataSet.Tables.Add(routinesDataTable);
        }

        /// <summary>
        /// Routines of the data set that are missing in the database, or whose source differs,
        /// are dropped if present and created from the exported source. Routines found only in
        /// the database are left as they are.
        /// </summary>
        public static void SaveFromDataSet(DBDatabase Database, DataSet exportDataSet)
        {
            Dictionary<string, DataRow> currentRoutines = Database.ExecuteDataTable(SQL_SELECT_ROUTINES).AsEnumerable()
                .ToDictionary(dr => dr.AsString(SCHEMA_COLUMN_NAME) + "." + dr.AsString(NAME_COLUMN_NAME), StringComparer.InvariantCultureIgnoreCase);

            foreach (DataRow routineRow in exportDataSet.Tables[TABLE_NAME].Rows)
            {
                string definition = routineRow.ValueString(DEFINITION_COLUMN_NAME, "");
                if (string.IsNullOrEmpty(definition)) continue;

                DataRow currentRoutine;
                if (currentRoutines.TryGetValue(routineRow.AsString(SCHEMA_COLUMN_NAME) + "." + routineRow.AsString(NAME_COLUMN_NAME), out currentRoutine))
                {
                    if (definition.Equals(currentRoutine.ValueString(DEFINITION_COLUMN_NAME, ""))) continue;
                    Database.ExecuteNonQuery(string.Format(SQL_DROP_ROUTINE, currentRoutine.AsString(TYPE_COLUMN_NAME), currentRoutine.AsString(SCHEMA_COLUMN_NAME), currentRoutine.AsString(NAME_COLUMN_NAME)));
                }
                Database.ExecuteNonQuery(definition);
            }
        }
    }
}
