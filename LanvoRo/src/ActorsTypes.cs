/*
 * Defines fourteen integer-backed actor type codes, implicitly numbered from 0 (BNK) to 13
 * (CREDITOR); inserting or reordering a member changes the value of every member after it.
 */
namespace LanvoRo
{
    public enum ActorsTypes : int
    {
        BNK,
        BRA,
        CIE,
        CLI,
        GAR,
        INT,
        OTBC,
        REC,
        SUR,
        TAX,
        TIERS,
        TRT,
        Legal,
        CREDITOR
    }
}
