using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using LanvoRo;
using TalmeRex;

namespace MelvoRix.Word
{
    /// <summary>
    /// A region of the document, the part between the merge fields TableStart:name and
    /// TableEnd:name, repeated once per row of its data; or the unnamed region that holds the
    /// fields outside any region. The name may carry keywords: name/Filter=.../OrderBy=.../Limit=from,to.
    /// </summary>
    internal class PridalinWordDocumentRegion
    {
        /// <summary>
        /// The name of the region without its keywords, e.g. "Risk_2"; the name of its table in the data set.
        /// </summary>
        public string RegionName { get; set; }

        /// <summary>
        /// The merge field name that starts the region, e.g. "TableStart:Risk_2/Filter=...".
        /// </summary>
        public string RegionText { get; set; }

        /// <summary>
        /// The RegionText of the region that holds this one; null at the top.
        /// </summary>
        public string ParentRegionText { get; set; }

        /// <summary>
        /// The key of the region's query: the name up to its first "_".
        /// </summary>
        public string QueryKey { get; set; }

        /// <summary>
        /// What follows the query key in the name, so that one query can feed several regions.
        /// </summary>
        public string QueryUniqueID { get; set; }

        /// <summary>
        /// A DataView row filter on the region's data, e.g. "Risk_ris_amount > 0".
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// A DataView sort on the region's data, e.g. "Risk_ris_amount DESC".
        /// </summary>
        public string SortExpression { get; set; }

        public bool IsChildRegion { get; set; }

        /// <summary>
        /// The rows kept, from and to, counted from 1 in the filtered and sorted data; null keeps all.
        /// </summary>
        public Tuple<int, int> Limit { get; set; }

        /// <summary>
        /// The queries whose columns the region shows, by key; the region's own query first.
        /// </summary>
        public CaseInsenzitiveStringDictionary<PridalinWordDocumentQuery> Queries { get; private set; }

        /// <summary>
        /// The function fields of the region, by the name of the region they compute, then by field name.
        /// </summary>
        public Dictionary<string, Dictionary<string, PridalinWordField>> FunctionFields { get; private set; }

        /// <summary>
        /// The relations of the region's data with the data of its parent or child regions.
        /// </summary>
        public List<PridalinWordDocumentRegionDataRelation> DataRelations { get; private set; }

        /// <summary>
        /// The data of the region, made by JoinAllQueriesTables.
        /// </summary>
        public DataTable FilteredAndSortedDataTable { get; private set; }

        public PridalinWordDocumentRegion()
        {
            Queries = new CaseInsenzitiveStringDictionary<PridalinWordDocumentQuery>();
            FunctionFields = new Dictionary<string, Dictionary<string, PridalinWordField>>();
            DataRelations = new List<PridalinWordDocumentRegionDataRelation>();
        }

        /// <summary>
        /// A copy of the region as the document's analysis left it, without data nor relations.
        /// </summary>
        public PridalinWordDocumentRegion(PridalinWordDocumentRegion source)
            : this()
        {
            RegionName = source.RegionName;
            RegionText = source.RegionText;
            ParentRegionText = source.ParentRegionText;
            QueryKey = source.QueryKey;
            QueryUniqueID = source.QueryUniqueID;
            Filter = source.Filter;
            SortExpression = source.SortExpression;
            IsChildRegion = source.IsChildRegion;
            Limit = source.Limit;

            foreach (KeyValuePair<string, PridalinWordDocumentQuery> query in source.Queries)
                Queries.Add(query.Key, new PridalinWordDocumentQuery(query.Value));

            foreach (KeyValuePair<string, Dictionary<string, PridalinWordField>> functionFields in source.FunctionFields)
                FunctionFields.Add(functionFields.Key, new Dictionary<string, PridalinWordField>(functionFields.Value));
        }

        /// <summary>
        /// Joins the data of the region's queries into one table named as the region: the rows of
        /// the first query, each with the rows of the next queries that match it on the model's
        /// relations between them, or with every row of a query that has no relation with the
        /// ones before. Then the Filter, OrderBy and Limit of the region apply.
        /// </summary>
        public void JoinAllQueriesTables()
        {
            DataTable joinedTable = null;
            List<PridalinWordDocumentQuery> joinedQueries = new List<PridalinWordDocumentQuery>();

            foreach (PridalinWordDocumentQuery query in Queries.Values)
            {
                if (joinedTable == null)
                    joinedTable = Join(new DataTable(), query.DataTable, new List<Tuple<string, string>>());
                else
                    joinedTable = Join(joinedTable, query.DataTable, GetRelationColumns(joinedQueries, query));
                joinedQueries.Add(query);
            }

            if (joinedTable == null)
                joinedTable = new DataTable();

            DataTable table = new DataView(joinedTable, Filter, SortExpression, DataViewRowState.CurrentRows).ToTable(RegionName);

            if (Limit != null)
            {
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    if (i + 1 < Limit.Item1 || i + 1 > Limit.Item2)
                        table.Rows.RemoveAt(i);
                }
            }

            FilteredAndSortedDataTable = table;
        }

        /// <summary>
        /// The column pairs (column of the joined queries, column of the query) of the model's
        /// relations between the query and its parent or children among the joined queries.
        /// </summary>
        private static List<Tuple<string, string>> GetRelationColumns(List<PridalinWordDocumentQuery> joinedQueries, PridalinWordDocumentQuery query)
        {
            List<Tuple<string, string>> columns = new List<Tuple<string, string>>();

            foreach (PridalinWordDocumentQuery joinedQuery in joinedQueries)
            {
                if (query.ParentTTQuery != null && query.ParentTTQuery.Key.Equals(joinedQuery.Key, StringComparison.OrdinalIgnoreCase) && query.TTQuery.DataRelations != null)
                {
                    foreach (TTQueryRelation relation in query.TTQuery.DataRelations)
                        columns.Add(Tuple.Create(relation.ParentFieldName, relation.ChildFieldName));
                }
                else if (joinedQuery.ParentTTQuery != null && joinedQuery.ParentTTQuery.Key.Equals(query.Key, StringComparison.OrdinalIgnoreCase) && joinedQuery.TTQuery.DataRelations != null)
                {
                    foreach (TTQueryRelation relation in joinedQuery.TTQuery.DataRelations)
                        columns.Add(Tuple.Create(relation.ChildFieldName, relation.ParentFieldName));
                }
            }

            return columns;
        }

        /// <summary>
        /// Every pair of rows of the two tables whose relation columns hold the same values, as
        /// one row with the columns of both (plain columns: values only).
        /// </summary>
        private static DataTable Join(DataTable left, DataTable right, List<Tuple<string, string>> relationColumns)
        {
            DataTable joinedTable = new DataTable();

            foreach (DataColumn column in left.Columns)
                joinedTable.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataColumn column in right.Columns)
            {
                if (!joinedTable.Columns.Contains(column.ColumnName))
                    joinedTable.Columns.Add(column.ColumnName, column.DataType);
            }

            // The first table is taken as it is: joined with one empty row.
            IEnumerable<DataRow> leftRows = left.Columns.Count == 0 ? new[] { left.NewRow() } : left.Rows.Cast<DataRow>();

            foreach (DataRow leftRow in leftRows)
            {
                foreach (DataRow rightRow in right.Rows)
                {
                    if (!relationColumns.All(c => SameValue(leftRow[c.Item1], rightRow[c.Item2])))
                        continue;

                    DataRow row = joinedTable.NewRow();
                    foreach (DataColumn column in left.Columns)
                        row[column.ColumnName] = leftRow[column];
                    foreach (DataColumn column in right.Columns)
                        row[column.ColumnName] = rightRow[column];
                    joinedTable.Rows.Add(row);
                }
            }

            return joinedTable;
        }

        private static bool SameValue(object leftValue, object rightValue)
        {
            return string.Equals(Convert.ToString(leftValue, CultureInfo.InvariantCulture), Convert.ToString(rightValue, CultureInfo.InvariantCulture));
        }
    }
}
