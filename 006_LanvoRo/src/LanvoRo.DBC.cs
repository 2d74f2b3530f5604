namespace LanvoRo
{
    public partial class DBC
    {
    }
}
