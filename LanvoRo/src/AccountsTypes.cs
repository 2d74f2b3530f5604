/*
 * Defines eleven integer-backed account type codes, implicitly numbered from 0 (A) to 10 (CH).
 */
namespace LanvoRo
{
    public enum AccountsTypes : int
    {
        A,
        B,
        CB,
        CP,
        CR,
        CSD,
        I,
        P,
        PL,
        T,
        CH
    }
}
