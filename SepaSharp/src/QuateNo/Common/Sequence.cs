using System;
using System.Data;
using LanvoRo;

namespace QuateNo.Common {
	/// <summary>
	/// a number taken from a sequence
	/// </summary>
	public class SequenceNumber {
		/// <summary>
		/// the counter value taken
		/// </summary>
		public int Counter { get; set; }

		/// <summary>
		/// the number as it is written: the prefix then the counter padded with zeros to the length
		/// </summary>
		public string Number { get; set; }
	}

	/// <summary>
	/// numbering sequences (sq_sequences); their counters are kept in sq_sequences_counters, one
	/// row per sequence and branch
	/// </summary>
	public static class Sequence {
		/// <summary>
		/// takes the next number of the sequence. The counter row is read on the caller's
		/// connection and transaction and put, incremented (Modified, or Added for the first number
		/// of the sequence and branch), into the counters table given: the caller saves it in its
		/// own transaction, so a rollback gives the number back.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="sequenceCode">sq_sequences code</param>
		/// <param name="branchId">branch of the counter; -1 for the counter common to all branches</param>
		/// <param name="user">the user taking the number</param>
		/// <param name="prefix">text put before the counter, "" for none</param>
		/// <param name="length">the counter is padded with zeros to this length</param>
		/// <param name="counters">a sq_sequences_counters table that receives the counter row</param>
		/// <returns></returns>
		public static SequenceNumber GetNextNumber(DBDatabase db, string sequenceCode, int branchId, AisUser user, string prefix, int length, ref DataTable counters) {
			DataTable t = db.ExecuteDataTable("select * from sq_sequences_counters where sqc_sequence_code = @sequence_code and sqc_branch_id = @branch_id",
				new string[] { "sequence_code", "branch_id" }, new object[] { sequenceCode, branchId }, CommandType.Text);

			DataRow counter;
			if (t.Rows.Count > 0) {
				counters.ImportRow(t.Rows[0]);
				counter = counters.Rows[counters.Rows.Count - 1];
				counter.AcceptChanges();
				counter["sqc_counter"] = counter.AsInt("sqc_counter") + 1;
			}
			else {
				counter = counters.NewRow();
				counter["sqc_sequence_code"] = sequenceCode;
				counter["sqc_branch_id"] = branchId;
				counter["sqc_counter"] = 1;
				counters.Rows.Add(counter);
			}
			counter["sqc_user_code"] = user.Code;
			counter["sqc_operation_utc_date"] = DateTime.UtcNow;

			SequenceNumber number = new SequenceNumber();
			number.Counter = counter.AsInt("sqc_counter");
			number.Number = (prefix ?? string.Empty) + number.Counter.ToString().PadLeft(length, '0');
			return number;
		}
	}
}
