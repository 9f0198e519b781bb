using System;
using System.Collections.Generic;

namespace Dorvania.Connector.Installer
{
    /// <summary>
    /// An ordered list of installer step types.
    /// </summary>
    public interface IInstallerStepCollection : IEnumerable<Type>
    {
        int Count { get; }
    }
}
