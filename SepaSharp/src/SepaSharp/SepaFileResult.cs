namespace SepaSharp
{
    using System.Collections.Generic;
    using System.Data;
    using SepaSharp.Pain008V02;

    /// <summary>
    /// One generated direct-debit file: the pain.008.001.02 document of the debits kept, the
    /// messages, and the rows left out with their reason. Errors make the file unusable; Warnings
    /// don't.
    /// </summary>
    public class SepaFileResult
    {

        private Document document;
        private List<string> errors = new List<string>();
        private List<string> warnings = new List<string>();
        private List<SepaExcludedRow> excludedRows = new List<SepaExcludedRow>();

        /// <summary>
        /// Null when no row could be debited.
        /// </summary>
        public Document Document
        {
            get
            {
                return this.document;
            }
            set
            {
                this.document = value;
            }
        }

        public List<string> Errors
        {
            get
            {
                return this.errors;
            }
        }

        public List<string> Warnings
        {
            get
            {
                return this.warnings;
            }
        }

        public List<SepaExcludedRow> ExcludedRows
        {
            get
            {
                return this.excludedRows;
            }
        }

        /// <summary>
        /// True when the file holds no debit, so there is nothing to save.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return this.document == null;
            }
        }
    }

    /// <summary>
    /// A source row that was not put in the file, and why (French text, shown to the user).
    /// </summary>
    public class SepaExcludedRow
    {

        private DataRow row;
        private string reason;

        public SepaExcludedRow(DataRow row, string reason)
        {
            this.row = row;
            this.reason = reason;
        }

        public DataRow Row
        {
            get
            {
                return this.row;
            }
        }

        public string Reason
        {
            get
            {
                return this.reason;
            }
        }
    }
}
