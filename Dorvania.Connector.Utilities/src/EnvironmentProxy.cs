/*
 * Ends the whole process with exit code 0.
 */
using System;

namespace Dorvania.Connector.Utilities
{
    public sealed class EnvironmentProxy : IEnvironmentProxy
    {
        public void Exit() => Environment.Exit(0);
    }
}
