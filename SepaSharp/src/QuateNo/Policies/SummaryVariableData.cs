namespace QuateNo.Policies
{
    /// <summary>
    /// A variable of a policy or risk in the renewal summary (SummaryPolicyData, SummaryRiskData).
    /// </summary>
    class SummaryVariableData
    {
    }
}
