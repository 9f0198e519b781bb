namespace Dorvania.Connector.Logging
{
    /// <summary>
    /// A logger whose entries are named after <typeparamref name="T"/>.
    /// </summary>
    public interface ILogger<T> : ILogger
    {
    }
}
