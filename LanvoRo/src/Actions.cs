/*
 * Defines three integer-backed action codes, A, C and L, with implicit values 0 to 2.
 */
namespace LanvoRo
{
    public enum Actions : int
    {
        A,
        C,
        L
    }
}
