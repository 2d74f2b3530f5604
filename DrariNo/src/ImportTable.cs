/*
 * Works out which rows of an export table must be added to, updated in or deleted from a
 * destination table, matching rows by the export table's primary key. The constructor fixes the
 * key columns, the columns both tables share and an optional row-version column. FindRowsToImport
 * then passes every export row through AddRowToImport, which fills ImportAddEditDataTable, and
 * afterwards writes to ImportDeleteDataTable the keys of destination rows that no export row
 * carried. Two private dictionaries record the export rows already handled and their composite
 * keys, and the delete pass depends on the second one being complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LanvoRo;

namespace DrariNo
{
    public class ImportTable
    {


        public string RowVerColumnName
        {
            get;
            private set;
        }
        public bool HasRowVerColumn
        {
            get;
            private set;
        }

        public List<string> ColumnsToIgnore
        {
            get;
            private set;
        }

        public DataTable ExportDataTable
        {
            get;
            private set;
        }
        public DataTable DestinationDataTable
        {
            get;
            private set;
        }
        public DataTable ImportAddEditDataTable
        {
            get;
            private set;
        }
        public DataTable ImportDeleteDataTable
        {
            get;
            private set;
        }

        private String[] PrimaryKeyFieldsNames
        {
            get;
            set;
        }

        public List<string> ExportDestinationCommonColumns
        {
            get;
            private set;            
        }

        /// <summary>
        /// Maps an export row index to its row, and AddRowToImport skips any index already present.
        /// </summary>
        Dictionary<int, DataRow> 
            _exportDataTableTreatedRows = new Dictionary<int, DataRow>();
        /// <summary>
        /// Maps a composite key string to its export row index and raw key values, though the
        /// delete pass only tests whether the key exists.
        /// </summary>
        CaseInsenzitiveStringDictionary<Dictionary<int, object[]>>
            _exportDataTablePrimaryKeysValues = new CaseInsenzitiveStringDictionary<Dictionary<int, Object[]>>();
        

        /// <summary>
        /// Destination rows are looked up with Rows.Find using the export key values in the export
        /// key's column order. The destination table therefore needs a primary key over the same
        /// columns in the same order. Shared columns are matched by exact, case-sensitive name.
        /// </summary>
        public ImportTable(
            DataTable exportDataTable, DataTable destinationDataTable,
            DataTable importAddEditDataTable, DataTable importDeleteDataTable)
        {
            ExportDataTable = exportDataTable;
            DestinationDataTable = destinationDataTable;
            ImportAddEditDataTable = importAddEditDataTable;
            ImportDeleteDataTable = importDeleteDataTable;
            
            PrimaryKeyFieldsNames = exportDataTable.PrimaryKey.AsEnumerable().Cast<DataColumn>().Select(dc => dc.ColumnName).ToArray();

            ExportDestinationCommonColumns =
                exportDataTable.Columns.Cast<DataColumn>().AsEnumerable().Select(dc => dc.ColumnName)
                    .Intersect(destinationDataTable.Columns.Cast<DataColumn>().AsEnumerable().Select(dc => dc.ColumnName)).ToList();

            // The first add/edit column whose name ends with _rowver, ignoring case, becomes the
            // row-version column, and RowVerColumnName stays null when none matches.
            foreach(DataColumn addEditColumn in ImportAddEditDataTable.Columns)
            {
                if (addEditColumn.ColumnName.EndsWith("_rowver", StringComparison.OrdinalIgnoreCase))
                {
                    RowVerColumnName = addEditColumn.ColumnName;
                    break;
                }
            }

            HasRowVerColumn = false;
            if (!String.IsNullOrEmpty(RowVerColumnName))
            {
                // The row-version column is dropped from the shared columns, so it is neither
                // compared with nor copied from the export row. AddRowToImport fills it from the
                // destination row instead.
                if (ExportDestinationCommonColumns.Contains(RowVerColumnName))
                {
                    ExportDestinationCommonColumns.Remove(RowVerColumnName);
                }
                HasRowVerColumn = true;
            }
        }

        
        /// <summary>
        /// All export rows must be processed before the delete pass, because a destination row
        /// survives only if its composite key was recorded there. Delete rows carry only the
        /// primary key columns.
        /// </summary>
        public void FindRowsToImport() 
        {
            for (int exportRowIndex = 0; exportRowIndex < ExportDataTable.Rows.Count; exportRowIndex++)
            {
                DataRow exportDataRow = ExportDataTable.Rows[exportRowIndex];
                AddRowToImport(exportDataRow, exportRowIndex);
            }

            // For each row in destination, look if it exists in a new row stored in _exportDataTablePrimaryKeysValues
            foreach (DataRow destinationRow in DestinationDataTable.Rows)
            {
                object[] keyValues = new Object[PrimaryKeyFieldsNames.Length];
                for (int keyNamesIndex = 0; keyNamesIndex < PrimaryKeyFieldsNames.Length; keyNamesIndex++)
                {
                    keyValues[keyNamesIndex] = destinationRow[PrimaryKeyFieldsNames[keyNamesIndex]];
                }
                string compositeKey = GetCompositeKeyFromObjectArray(keyValues);
                if (!_exportDataTablePrimaryKeysValues.ContainsKey(compositeKey))
                {
                    DataRow importDeleteDataRow = ImportDeleteDataTable.NewRow();
                    foreach (string keyColName in PrimaryKeyFieldsNames)
                    {
                        importDeleteDataRow[keyColName] = destinationRow[keyColName];
                    }
                    ImportDeleteDataTable.Rows.Add(importDeleteDataRow);
                }                
            }
        }


        /// <summary>
        /// Wraps each value's ToString() in pipes and joins them, so keys {12, "A"} give "|12||A|".
        /// DBNull gives empty text, producing "||".
        /// </summary>
        private string GetCompositeKeyFromObjectArray(object[] arr) 
        {
            string compositeKey = "";
            foreach (object val in arr)
            {
                compositeKey += String.Format("|{0}|", val.ToString());
            }

            return compositeKey;
        }
        

        /// <summary>
        /// Classifies one export row. It is Added when the destination has no row with its key,
        /// Modified when HasSameDataInCols reports a difference over the shared columns, and
        /// otherwise Unchanged, in which case nothing is written. The index and composite key are
        /// recorded in every case, and FindRowsToImport ignores the returned state.
        /// </summary>
        private  DataRowState AddRowToImport(
            DataRow exportDataRow, int exportRowIndex)
        {

            DataRowState importOperation = DataRowState.Unchanged;
            if (!_exportDataTableTreatedRows.ContainsKey(exportRowIndex))
            {
                object[] keyValues = new Object[PrimaryKeyFieldsNames.Length];
                for(int keyNamesIndex=0; keyNamesIndex < PrimaryKeyFieldsNames.Length; keyNamesIndex++)
                {
                    keyValues[keyNamesIndex] = exportDataRow[PrimaryKeyFieldsNames[keyNamesIndex]];
                }
                string compositeKey = GetCompositeKeyFromObjectArray(keyValues);

                _exportDataTablePrimaryKeysValues.Add(compositeKey,
                    new Dictionary<int, object[]>(1) { { exportRowIndex, keyValues } });

                DataRow destinationRow = DestinationDataTable.Rows.Find(keyValues);
                if (destinationRow == null)
                {
                    importOperation = DataRowState.Added;
                }
                else
                {
                    if (!destinationRow.HasSameDataInCols(exportDataRow, ExportDestinationCommonColumns))
                    {
                        importOperation = DataRowState.Modified;
                    }
                }

                if (importOperation!= DataRowState.Unchanged)
                {

                    DataRow addEditDataRow = ImportAddEditDataTable.NewRow();
                    
                    switch (importOperation)
                    {
                        case DataRowState.Modified:
                            //In order to use the concurrency control, add the old row to ImportTable
                            foreach (string columnName in ExportDestinationCommonColumns)
                            {
                                addEditDataRow[columnName] = destinationRow[columnName];

                            }
                            if (HasRowVerColumn)
                            {
                                addEditDataRow[RowVerColumnName] = destinationRow[RowVerColumnName];
                            }
                            ImportAddEditDataTable.Rows.Add(addEditDataRow);
                            // Accepting the row here makes the destination values its Original
                            // version. Overwriting with export values below then leaves it
                            // Modified, with the export data as Current, so an update can compare
                            // against what the destination held.
                            addEditDataRow.AcceptChanges();
                            foreach (string columnName in ExportDestinationCommonColumns)
                            {
                                addEditDataRow[columnName] = exportDataRow[columnName];

                            }
                            // The row-version value is the destination's in both the Original and
                            // Current versions, so an update can check it against the stored row.
                            if (HasRowVerColumn)
                            {
                                addEditDataRow[RowVerColumnName] = destinationRow[RowVerColumnName];
                            }
                            break;
                        case DataRowState.Added:
                            // Only shared columns are set, other add/edit columns keep their
                            // defaults, and the row stays in Added state.
                            foreach (string columnName in ExportDestinationCommonColumns)
                            {
                                addEditDataRow[columnName] = exportDataRow[columnName];
                            }
                            ImportAddEditDataTable.Rows.Add(addEditDataRow);
                            break;
                    }
                } // if importOperation!= DataRowState.Unchanged)
                _exportDataTableTreatedRows.Add(exportRowIndex, exportDataRow);
            } // if (!_exportDataTableTreatedRows.ContainsKey(exportRowIndex))
            return importOperation;
        }


    } //ImportTable
}
