/*
 * Declares an empty public class with no members in the LanvoRo namespace.
 */
namespace LanvoRo {
    public class PridalinEnums {
    }
}
