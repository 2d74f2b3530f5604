namespace SepaSharp
{
    /// <summary>
    /// What happens to a row that can't be debited (no IBAN or no BIC for the debtor).
    /// </summary>
    public enum InvalidRowHandling
    {
        /// <summary>
        /// The row is reported in Errors, so the whole file is refused.
        /// </summary>
        Fail,

        /// <summary>
        /// The row is left out of the file and reported in Warnings.
        /// </summary>
        Skip
    }

    /// <summary>
    /// Settings of a direct-debit generation, set by the caller of SepaRouter.GenerateDirectDebits.
    /// </summary>
    public class SepaDirectDebitOptions
    {

        private bool batchBooking = true;
        private bool forceRcur;
        private string debtorCountryCode;
        private InvalidRowHandling invalidRows = InvalidRowHandling.Fail;

        /// <summary>
        /// Written as BtchBookg of each payment block: true asks the bank for one booking per block,
        /// false for one booking per debit.
        /// </summary>
        public bool BatchBooking
        {
            get
            {
                return this.batchBooking;
            }
            set
            {
                this.batchBooking = value;
            }
        }

        /// <summary>
        /// True issues every debit with sequence type RCUR, whatever the row's SeqTp column says.
        /// </summary>
        public bool ForceRcur
        {
            get
            {
                return this.forceRcur;
            }
            set
            {
                this.forceRcur = value;
            }
        }

        /// <summary>
        /// Country (ISO 3166 alpha-2) written in each debtor's postal address; null or empty writes
        /// no address.
        /// </summary>
        public string DebtorCountryCode
        {
            get
            {
                return this.debtorCountryCode;
            }
            set
            {
                this.debtorCountryCode = value;
            }
        }

        public InvalidRowHandling InvalidRows
        {
            get
            {
                return this.invalidRows;
            }
            set
            {
                this.invalidRows = value;
            }
        }
    }
}
