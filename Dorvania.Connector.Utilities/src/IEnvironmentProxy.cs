/*
 * Interface exposing a single parameterless Exit method.
 */
namespace Dorvania.Connector.Utilities
{
    public interface IEnvironmentProxy
    {
        void Exit();
    }
}
