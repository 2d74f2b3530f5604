namespace SepaSharp
{
    /// <summary>
    /// Interbank scheme a direct-debit file is meant for. Cops (Compensation des Opérations du
    /// Pacifique Sud) carries the debits in XPF; Com (SEPA COM Pacifique) carries those in any other
    /// currency, i.e. euros exchanged with the SEPA zone.
    /// </summary>
    public enum SepaScheme
    {
        Cops,
        Com
    }
}
