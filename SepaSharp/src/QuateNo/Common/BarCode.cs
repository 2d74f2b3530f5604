namespace QuateNo.Common
{
    /// <summary>
    /// The bar code of a client's document: the client id and the document id, ten digits each,
    /// then a check digit (Luhn) over the twenty, so that a scanned code can be checked and read back.
    /// </summary>
    public class BarCode
    {
        public string Encrypt(int clientId, int documentId)
        {
            string digits = clientId.ToString("D10") + documentId.ToString("D10");
            return digits + CheckDigit(digits);
        }

        /// <summary>
        /// Luhn: from the right, every second digit doubled (less 9 above 9), and the digit that
        /// brings the sum to a multiple of 10.
        /// </summary>
        private static int CheckDigit(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int digit = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 0)
                {
                    digit *= 2;
                    if (digit > 9)
                        digit -= 9;
                }
                sum += digit;
            }
            return (10 - sum % 10) % 10;
        }
    }
}
