namespace SolvoRio.Framework.Common
{
    /// <summary>
    /// The zip helper service that BSLog registers in ZipHelper.Helper. No member of it is called
    /// in this library, so it declares none.
    /// </summary>
    public interface IZipHelper
    {
    }
}
