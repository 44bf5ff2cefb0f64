namespace SolvoRio.Framework.Logging
{
    /// <summary>
    /// The process-wide slot for the zip helper service. BSLog.InjectServices fills it.
    /// </summary>
    public static class ZipHelper
    {
        public static Common.IZipHelper Helper { get; set; }
    }
}
