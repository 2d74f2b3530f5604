namespace QuateNo.Policies
{
    /// <summary>
    /// Keys of the calculation's inputs and outputs: a risk is calculated for one formula.
    /// </summary>
    public static class InputOutputData
    {
        /// <summary>
        /// The key of a risk situation calculated for a formula, e.g. "12|F1".
        /// </summary>
        public static string RiskKey(int situationID, string formulaCode)
        {
            return string.Format("{0}|{1}", situationID, formulaCode);
        }
    }
}
