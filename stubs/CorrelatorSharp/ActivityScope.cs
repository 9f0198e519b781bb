// Stand-in for the CorrelatorSharp package (no registry here serves it): the ambient activity scope
// whose id travels in the correlation headers. Only the members this project calls.
using System;
using System.Threading;

namespace CorrelatorSharp
{
    public sealed class ActivityScope : IDisposable
    {
        private static readonly AsyncLocal<ActivityScope?> CurrentScope = new AsyncLocal<ActivityScope?>();

        private readonly ActivityScope? _parent;

        private ActivityScope(string name, string id, ActivityScope? parent)
        {
            Name = name;
            Id = id;
            _parent = parent;
        }

        public static ActivityScope? Current => CurrentScope.Value;

        public string Id { get; }

        public string? ParentId => _parent?.Id;

        public string Name { get; }

        public static ActivityScope New(string name)
        {
            var scope = new ActivityScope(name, Guid.NewGuid().ToString(), CurrentScope.Value);
            CurrentScope.Value = scope;
            return scope;
        }

        public void Dispose()
        {
            if (CurrentScope.Value == this)
            {
                CurrentScope.Value = _parent;
            }
        }
    }

    public static class Headers
    {
        public const string CorrelationId = "X-Correlation-Id";

        public const string CorrelationParentId = "X-Correlation-Parent-Id";

        public const string CorrelationName = "X-Correlation-Name";
    }
}
