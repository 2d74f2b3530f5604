namespace QuateNo.Accounting.Invoices
{
    /// <summary>
    /// What the save of the invoices keeps about a policy situation, by situation id.
    /// </summary>
    public class PolicySituationInfo
    {
    }
}
