namespace SolvoRio.Framework.ZipHelper
{
    /// <summary>
    /// The zip helper that BSLog.InjectServices registers. Nothing calls a zip member yet, so it
    /// holds none.
    /// </summary>
    public class SharpZipZipHelper : Common.IZipHelper
    {
    }
}
