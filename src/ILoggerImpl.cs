namespace SolvoRio.Framework.Logging
{
    /// <summary>
    /// An inner logger: the logging members of ILogHelper plus its own set-up and tear-down.
    /// </summary>
    public interface ILoggerImpl : Common.ILogHelper
    {
        bool Init(string logconfigfilename);
        bool destory();
        string getType();
    }
}
