/*
 * Holds a table of rows with their shared currency and scheme and a file result, and builds a
 * suffix from the scheme and currency.
 */
namespace SepaSharp
{
    using System.Data;

    public class SepaRoutedFile
    {

        private string currency;
        private SepaScheme scheme;
        private DataTable rows;
        private SepaFileResult result;

        public string Currency
        {
            get
            {
                return this.currency;
            }
            set
            {
                this.currency = value;
            }
        }

        public SepaScheme Scheme
        {
            get
            {
                return this.scheme;
            }
            set
            {
                this.scheme = value;
            }
        }

        public DataTable Rows
        {
            get
            {
                return this.rows;
            }
            set
            {
                this.rows = value;
            }
        }

        public SepaFileResult Result
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }

        /// <summary>
        /// The Cops scheme gives "COPS_" plus the currency, for example "COPS_EUR". Every other
        /// scheme gives "COM_", for example "COM_EUR". A null currency leaves only the prefix,
        /// because C# concatenation treats null as an empty string.
        /// </summary>
        public string FileSuffix
        {
            get
            {
                return (this.Scheme == SepaScheme.Cops ? "COPS_" : "COM_") + this.Currency;
            }
        }
    }
}
