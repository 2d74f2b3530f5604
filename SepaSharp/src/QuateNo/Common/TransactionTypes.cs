namespace QuateNo.Common {
	/// <summary>
	/// types of a transaction (acc_transactions.atrn_type_code, nm_transactions_types)
	/// </summary>
	public enum TransactionTypes {
		/// <summary>
		/// payment of an invoice
		/// </summary>
		P,
		/// <summary>
		/// sum kept on account, as an advance
		/// </summary>
		S
	}
}
