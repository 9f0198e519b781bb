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

        void Add<T>() where T : IInstallerStep;

        void Add(Type stepType);

        void AddAfter<TExisting, TNew>() where TExisting : IInstallerStep where TNew : IInstallerStep;

        void AddBefore<TExisting, TNew>() where TExisting : IInstallerStep where TNew : IInstallerStep;

        void Remove<TExisting>() where TExisting : IInstallerStep;

        void Replace<TExisting, TNew>() where TExisting : IInstallerStep where TNew : IInstallerStep;

        void Clear();
    }
}
