using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;

namespace QuateNo {
	/// <summary>
	/// values kept by the server for the whole process
	/// </summary>
	public static class AisCache {
		/// <summary>
		/// ids of the tables keyed by one number of their own, handed out by the server. The first
		/// id asked for a table follows the greatest id the table holds; each later one is the next
		/// number. NextId and InsertRowWithIdentity share the counter of a table, so their ids never
		/// collide. The greatest id is read on a connection of its own, and an id once given is not
		/// given again: a rollback of the caller leaves a gap in the numbering.
		/// </summary>
		public static class TableIdentity {
			private static readonly object _lock = new object();
			// last id handed out, by table
			private static readonly Dictionary<string, int> _lastIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

			/// <summary>
			/// true when the table is keyed by one int column that refers to no other table, as
			/// md_tables and md_fields describe it (DBC_PK_FK.TablesKeys)
			/// </summary>
			/// <param name="tableName"></param>
			/// <returns></returns>
			public static bool HasIdentity(string tableName) {
				return !string.IsNullOrEmpty(IdentityColumn(tableName));
			}

			/// <summary>
			/// the next id of the table
			/// </summary>
			/// <param name="tableName"></param>
			/// <returns></returns>
			public static int NextId(string tableName) {
				return NextId(tableName, 1);
			}

			/// <summary>
			/// reserves count ids following each other and returns the first one
			/// </summary>
			/// <param name="tableName"></param>
			/// <param name="count"></param>
			/// <returns></returns>
			public static int NextId(string tableName, int count) {
				lock (_lock) {
					int lastId;
					if (!_lastIds.TryGetValue(tableName, out lastId))
						lastId = MaxId(tableName);
					_lastIds[tableName] = lastId + count;
					return lastId + 1;
				}
			}

			/// <summary>
			/// the next id of the table, also written into the column of the row
			/// </summary>
			/// <param name="tableName"></param>
			/// <param name="row"></param>
			/// <param name="columnName"></param>
			/// <returns></returns>
			public static int NextId(string tableName, DataRow row, string columnName) {
				int id = NextId(tableName);
				row[columnName] = id;
				return id;
			}

			/// <summary>
			/// inserts the row with the next id of the table, on the caller's connection and
			/// transaction. The id is written into the row before the insert, so the child rows
			/// related to it follow, and into the other columns given (an empty name gives none),
			/// for example the lettering of an account that letters itself.
			/// </summary>
			/// <param name="db"></param>
			/// <param name="row"></param>
			/// <param name="tableName"></param>
			/// <param name="idColumnName"></param>
			/// <param name="sameIdColumnName">column that gets the same id</param>
			/// <param name="otherSameIdColumnName">another column that gets the same id</param>
			/// <returns>the id</returns>
			public static int InsertRowWithIdentity(DBDatabase db, DataRow row, string tableName, string idColumnName, string sameIdColumnName = null, string otherSameIdColumnName = null) {
				int id = NextId(tableName, row, idColumnName);
				if (!string.IsNullOrEmpty(sameIdColumnName))
					row[sameIdColumnName] = id;
				if (!string.IsNullOrEmpty(otherSameIdColumnName))
					row[otherSameIdColumnName] = id;

				db.InsertDataRow(row, tableName);
				return id;
			}

			/// <summary>
			/// the column of the table's ids, "" when the table has none
			/// </summary>
			private static string IdentityColumn(string tableName) {
				TableKeys keys;
				if (!DBC_PK_FK.TablesKeys.TryGetValue(tableName, out keys) || keys.PrimaryKey.Value.Count != 1)
					return "";
				string column = keys.PrimaryKey.Value[0];
				// A key that refers to another table takes the id of its parent row.
				if (DBC.GetTableTypeInstance(tableName).Columns[column].DataType != typeof(int)
					|| keys.ForeignKeys.Values.Any(k => k.Fields.Any(f => f.Key.Equals(column, StringComparison.OrdinalIgnoreCase))))
					return "";
				return column;
			}

			/// <summary>
			/// the greatest id the table holds, 0 when it is empty
			/// </summary>
			private static int MaxId(string tableName) {
				using (DBDatabase db = new DBDatabase(PridalinConfigurationSection_Databases.GetDefaultConfig())) {
					object maxId = db.ExecuteScalar(string.Format("select max([{0}]) from [{1}]", IdentityColumn(tableName), tableName));
					return maxId == DBNull.Value ? 0 : Convert.ToInt32(maxId);
				}
			}
		}

		private static readonly object _stringsLock = new object();
		// md_strings rows by str_string_name
		private static DataRowDictByKey<string> _strings;
		// atrn_payment_code of the monthly payments
		private static string _paymentModeMP;

		/// <summary>
		/// the text of the md_strings key in the user's language (str_l1, str_l2 or str_l3), else
		/// str_lx, else the key itself. md_strings is read once for the whole process.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="user"></param>
		/// <returns></returns>
		public static string String(string key, AisUser user) {
			lock (_stringsLock) {
				if (_strings == null) {
					using (DBDatabase db = new DBDatabase(PridalinConfigurationSection_Databases.GetDefaultConfig()))
						_strings = db.ExecuteDataTable("select * from md_strings").ToDataRowDictByKey<string>("str_string_name");
				}
			}

			DataRow row;
			if (!_strings.TryGetValue(key, out row))
				return key;
			string text = row.ValueString("str_" + user.Language.ToString(), "");
			if (string.IsNullOrEmpty(text))
				text = row.ValueString("str_lx", "");
			return string.IsNullOrEmpty(text) ? key : text;
		}

		/// <summary>
		/// the payment mode of the monthly payments: the nm_payment_modes row flagged
		/// pmt_monthly_payment, read once on the caller's connection
		/// </summary>
		/// <param name="db"></param>
		/// <returns></returns>
		public static string PaymentModeMP(DBDatabase db) {
			if (_paymentModeMP == null) {
				object code = db.ExecuteScalar("select pmt_payment_code from nm_payment_modes where pmt_monthly_payment = 1");
				if (code != null && code != DBNull.Value)
					_paymentModeMP = code.ToString();
			}
			return _paymentModeMP;
		}
	}
}
