/*
 * Contract exposing one log path, which LogPathProvider in this library provides.
 */
namespace Dorvania.QuickbooksDesktop.Core.Services
{
    public interface ILogPathProvider
    {
        string Path { get; }
    }
}
