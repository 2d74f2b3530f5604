namespace MelvoRix.Word
{
    /// <summary>
    /// Printer settings of a Word document export.
    /// </summary>
    public class PridalinWordPrinterSettings
    {
    }
}
