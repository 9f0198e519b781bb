/*
 * Stores each handler together with the SynchronizationContext it was added under, and Invoke
 * calls each one on that context: synchronously if it matches the caller's, by Post if it differs,
 * or on the thread pool if none was captured.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

#nullable enable

namespace Dorvania.Connector.Utilities.Wpf
{
	public class ContextAwareEventHandlerCollection<T>
		where T: System.Delegate
	{
		public int Count => _handlers.Count;

		private readonly object _mutex = new object();
		private readonly List<(T handler, SynchronizationContext? context)> _handlers = new List<(T, SynchronizationContext?)>();

		public void Add(T handler)
		{
			// Captures the caller's context, so a handler added on the UI thread later runs on the
			// UI thread.
			Add(handler, SynchronizationContext.Current);
		}
		
		public void Add(T handler, SynchronizationContext? context)
		{
			if (handler is null) { throw new System.ArgumentNullException(nameof(handler)); }

			lock (_mutex)
			{
				_handlers.Add((handler, context));
			}
		}
		
		public void Remove(T handler)
		{
			lock (_mutex)
			{
				// Removes the last subscription of the handler, as removing from a multicast delegate does.
				var index = _handlers.FindLastIndex(x => x.handler == handler);
				if (index >= 0)
				{
					_handlers.RemoveAt(index);
				}
			}
		}

		public void Invoke(System.Action<T> action)
		{
			Invoke((h, _) => action(h), 0);
		}

		public void Invoke<TArg>(System.Action<T, TArg> action, TArg arg)
		{
			List<(T handler, SynchronizationContext? context)> handlers;
			lock (_mutex)
			{
				// Invoke works on a copy taken under the lock, so handlers added or removed during
				// a pass do not change that pass.
				handlers = new List<(T, SynchronizationContext?)>(_handlers);
			}

			foreach (var (handler, context) in handlers)
			{
				// Matching by reference also covers a null context when the caller has none, so
				// such handlers run synchronously.
				if (context == SynchronizationContext.Current)
				{
					action(handler, arg);
				}
				else if (context != null)
				{
					// Post returns at once, so Invoke can return before these handlers have run.
					context.Post(state =>
					{
						var (h, a) = (ValueTuple<T, TArg>) state;
						action(h, a);
					}, (handler, arg));
				}
				else
				{
					// Unknown sync context? just queue the work to be processed on the threadpool
					ThreadPool.QueueUserWorkItem(state =>
					{
						var (h, a) = (ValueTuple<T, TArg>)state;
						action(h, a);
					}, (handler, arg));
				}
			}
		}
	}
}
