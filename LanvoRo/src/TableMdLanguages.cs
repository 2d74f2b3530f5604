/*
 * Gives access to a DataTable that must be named md_languages and appends rows with Add. The
 * constructor falls back to DBC.GetTableTypeInstance for a null table and rejects any other name
 * with a technical PridalinException. Add fills a detached row via RowMdLanguages, runs
 * SetPridalinDefaultValuesIfNull, then adds it to Table.
 */
using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je klasa za pristup scheme tabeli md.md_languages
    ///</summary>
    public class TableMdLanguages
    {
        #region Constructors
        /// <summary>
        ///TableMdLanguages(DataTable table)
        /// </summary>
        public TableMdLanguages(DataTable table)
        {
            // A null argument is replaced by the "md_languages" instance, which is then
            // name-checked like a supplied table.
            if (table == null)
                table = DBC.GetTableTypeInstance("md_languages");
            if (!table.TableName.Equals("md_languages"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "md_languages"));
            Table = table;
        }

        /// <summary>
        /// Table is left null, so Add throws NullReferenceException until it is assigned.
        /// </summary>
        public TableMdLanguages()
        {
        }

        public RowMdLanguages Add(string lngLanguageCode, string lngL1, string lngL2, string lngL3, string lngConst)
        {

            DataRow dataRow = Table.NewRow();
            // Only L2 and L3 map null to DBNull.Value. Code, L1 and const use plain setters.
            RowMdLanguages row =
                new RowMdLanguages(dataRow)
                        {
                                LngLanguageCode = lngLanguageCode,
                                LngL1 = lngL1,
                                LngL2AsNullable = lngL2,
                                LngL3AsNullable = lngL3,
                                LngConst = lngConst
                        };
            // Runs after the caller's values are written and before Rows.Add, so the row joins the
            // table only after this step.
            dataRow.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(dataRow);
            return row;
        }
        #endregion
        #region Properties
        private System.Data.DataTable _table;
        public System.Data.DataTable Table
        {
            get { return _table; }
            set { _table = value; }
        }
        #endregion

    }
}
