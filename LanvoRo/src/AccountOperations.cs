/*
 * Defines two integer-backed account operation codes, IS and P, numbered 0 and 1.
 */
namespace LanvoRo
{
    public enum AccountOperations : int
    {
        IS,
        P
    }
}
