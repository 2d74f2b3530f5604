namespace LanvoRo
{
    //---------------------------------------------------------
    public class PolicyOperationHelper
    {
        //------------------------------------------------------------------------------
        /// <summary>
        /// Is the operation a quotation
        /// </summary>
        /// <param name="operation">Operation</param>
        /// <returns>Returns true if quotation</returns>
        //------------------------------------------------------------------------------
        public static bool IsQuotation(PolicyOperation operation)
        {
            // Each helper looks the operation up in DBC.PolicyOperationsDict and tests only the
            // act it maps to. The operation must be present there.
            return DBC.PolicyOperationsDict[operation].Equals(PolicyAct.QUOT);
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Is the operation an amendment
        /// </summary>
        /// <param name="operation">Operation</param>
        /// <returns>Returns true if amendment</returns>
        //------------------------------------------------------------------------------
        public static bool IsAmendment(PolicyOperation operation)
        {
            // Only these six acts count as amendments. QUOT, POL and RENEW never do, so
            // IsAmendment and IsRenew never both return true.
            switch(DBC.PolicyOperationsDict[operation])
            {
                case PolicyAct.AMADM:
                case PolicyAct.AMEND:
                case PolicyAct.REGUL:
                case PolicyAct.REINST:
                case PolicyAct.RESIL:
                case PolicyAct.SUSP:
                    return true;
            }
            return false;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Is the operation a renew
        /// </summary>
        /// <param name="operation">Operation</param>
        /// <returns>Returns true if renew</returns>
        //------------------------------------------------------------------------------
        public static bool IsRenew(PolicyOperation operation)
        {
            return DBC.PolicyOperationsDict[operation].Equals(PolicyAct.RENEW);
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Is the operation a subscription
        /// </summary>
        /// <param name="operation">Operation</param>
        /// <returns>Returns true if subscription</returns>
        //------------------------------------------------------------------------------
        public static bool IsSubscription(PolicyOperation operation)
        {
            return DBC.PolicyOperationsDict[operation].Equals(PolicyAct.POL);
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Is the operation a subscription or a quotation
        /// </summary>
        /// <param name="operation">Operation</param>
        /// <returns>Returns true if subscription or quotation</returns>
        //------------------------------------------------------------------------------
        public static bool IsQuotationOrSubscription(PolicyOperation operation)
        {
            // Short-circuits, so the second lookup runs only when the act is not QUOT.
            return IsQuotation(operation) || IsSubscription(operation);
        }
    }
}
