/*
 * Wraps one DataRow of the md_languages table: a language code, captions and a lng_const column.
 * Reads use ValueString and AsNullableString. Writes go straight into the row, with the AsNullable
 * setters mapping null to DBNull.Value. Key is the language code itself.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LanvoRo
{
    /// <summary>
    ///Ovo je wrap za jedan red tabele md.md_languages
    ///</summary>
    public class RowMdLanguages:IRowForDict
    {
        #region Constructors
        /// <summary>
        ///RowMdLanguages(System.Data.DataRow
        ///Konstruktor na osnovu datarow ulaza.
        ///</summary>
        public RowMdLanguages(System.Data.DataRow row)
        {
            // Holds the caller's DataRow by reference; writes through this wrapper change that
            // row.
            Row = row;
        }
        /// <summary>
        ///RowMdLanguages()
        ///</summary>
        public RowMdLanguages()
        {
        }
        #endregion
        #region Properties
        private System.Data.DataRow _row;
        /// <summary>
        /// Each property reads Row on every access. Setters throw NullReferenceException while it
        /// is null.
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }
        #endregion

        #region Wrap properties
        // 1.
        public virtual string LngLanguageCode
        {
            get { return Row.ValueString("lng_language_code"); }
            set { Row["lng_language_code"] = value; }
        }
        // 2.
        public virtual string LngL1
        {
            get { return Row.ValueString("lng_l1"); }
            set { Row["lng_l1"] = value; }
        }
        // 2.1.
        public virtual string LngLx
        {
            get { return Row.ValueString("lng_lx"); }
            set { Row["lng_lx"] = value; }
        }
        // 3.
        public virtual string LngL2
        {
            get { return Row.ValueString("lng_l2"); }
            set { Row["lng_l2"] = value; }
        }
        public virtual string LngL2AsNullable
        {
            get { return Row.AsNullableString("lng_l2"); }
            set { if (value == null) Row["lng_l2"] = DBNull.Value; else Row["lng_l2"] = value; }
        }
        // 4.
        public virtual string LngL3
        {
            get { return Row.ValueString("lng_l3"); }
            set { Row["lng_l3"] = value; }
        }
        public virtual string LngL3AsNullable
        {
            get { return Row.AsNullableString("lng_l3"); }
            set { if (value == null) Row["lng_l3"] = DBNull.Value; else Row["lng_l3"] = value; }
        }
        // 5.
        public virtual string LngConst
        {
            // lng_const has only a plain accessor, so a null passed to TableMdLanguages.Add
            // reaches the indexer as null rather than DBNull.Value.
            get { return Row.ValueString("lng_const"); }
            set { Row["lng_const"] = value; }
        }
        #endregion

        public string Key
        {
            // Unlike the other wrappers' keys, this one is not lower-cased, so "EN" and "en" are
            // two different keys.
            get { return LngLanguageCode ; }
        }


    }
}
