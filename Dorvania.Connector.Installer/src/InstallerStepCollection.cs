/*
 * Ordered list of installer step types in which each type appears at most once. A linked list
 * keeps the run order, and a dictionary maps each type to its list node, so positional inserts,
 * removals and duplicate checks need no scan. Mutating methods lock the list and check every
 * precondition before changing anything, so a rejected call leaves the collection unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dorvania.Connector.Utilities;

namespace Dorvania.Connector.Installer
{
    public class InstallerStepCollection : IInstallerStepCollection
    {
        private readonly Dictionary<Type, LinkedListNode<Type>> _dict = new Dictionary<Type, LinkedListNode<Type>>();
        private readonly LinkedList<Type> _list = new LinkedList<Type>();

        public int Count => _list.Count;

        /// <summary>
        /// The generic constraint already guarantees that the type is a step, so the runtime check
        /// in Add(Type) is skipped.
        /// </summary>
        public void Add<T>() where T : IInstallerStep => AddInternal(typeof(T));

        public void Add(Type stepType)
        {
            if (!typeof(IInstallerStep).IsAssignableFrom(stepType))
            {
                throw new ArgumentException($"The given type '{stepType.FullName}' is not assignable to the type {typeof(IInstallerStep).FullName}");
            }

            AddInternal(stepType);
        }

        private void AddInternal(Type stepType)
        {
            lock (_list)
            {
                // Adding a type that is already present fails through ThrowHelpers with an
                // InvalidOperationException.
                RequireNone(stepType);
                var node = _list.AddLast(stepType);
                _dict.Add(stepType, node);
            }
        }

        public void AddAfter<TExisting, TNew>() where TExisting : IInstallerStep where TNew : IInstallerStep
        {
            lock (_list)
            {
                RequireNone<TNew>();
                var existing = RequireStep<TExisting>();

                // For steps A, B, AddAfter<A, C> gives A, C, B.
                var newNode = _list.AddAfter(existing, typeof(TNew));
                _dict.Add(typeof(TNew), newNode);
            }
        }

        public void AddBefore<TExisting, TNew>() where TExisting : IInstallerStep where TNew : IInstallerStep
        {
            lock (_list)
            {
                RequireNone<TNew>();
                var existing = RequireStep<TExisting>();

                // For steps A, B, AddBefore<B, C> gives A, C, B.
                var newNode = _list.AddBefore(existing, typeof(TNew));
                _dict.Add(typeof(TNew), newNode);
            }
        }

        public void Remove<TExisting>() where TExisting : IInstallerStep
        {
            lock (_list)
            {
                var node = RequireStep<TExisting>();
                _list.Remove(node);
                _dict.Remove(typeof(TExisting));
            }
        }

        public void Replace<TExisting, TNew>() where TExisting : IInstallerStep where TNew : IInstallerStep
        {
            lock (_list)
            {
                RequireNone<TNew>();
                var existingNode = RequireStep<TExisting>();
                // Inserting after the old node and then removing it puts the new type in the old
                // position; for A, B, C, Replace<B, D> gives A, D, C.
                var node = _list.AddAfter(existingNode, typeof(TNew));
                _dict.Add(typeof(TNew), node);
                _list.Remove(existingNode);
                _dict.Remove(typeof(TExisting));
            }
        }

        public void Clear()
        {
            // Both structures are emptied together so that the dictionary keeps no nodes from the
            // cleared list.
            _list.Clear();
            _dict.Clear();
        }

        /// <summary>
        /// Enumerates in run order. A LinkedList enumerator throws if the collection changes during
        /// enumeration.
        /// </summary>
        public IEnumerator<Type> GetEnumerator() => _list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void RequireNone<T>() => RequireNone(typeof(T));

        private void RequireNone(Type stepType)
        {
            if (_dict.ContainsKey(stepType))
            {
                ThrowHelpers.ThrowInvalidOperationException($"A step of type {stepType.FullName} has already been added to this collection.");
            }
        }

        private LinkedListNode<Type> RequireStep<T>() => RequireStep(typeof(T));

        private LinkedListNode<Type> RequireStep(Type stepType)
        {
            if (!_dict.TryGetValue(stepType, out var node))
            {
                ThrowHelpers.ThrowInvalidOperationException($"No step of type {stepType.FullName} exists in this collection.");
            }

            return node;
        }
    }
}
