/*
 * Base for view models: PropertyChanged subscribers are kept in a
 * ContextAwareEventHandlerCollection, so each is notified on the synchronization context it
 * subscribed from, and SetAndRaise stores a new value and notifies only when it actually changed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Dorvania.Connector.Utilities.Wpf
{
	public abstract class ViewModelBase : INotifyPropertyChanged, IRequireDialogService
	{
		private readonly ContextAwareEventHandlerCollection<PropertyChangedEventHandler> _propertyChangedHandlers = new ContextAwareEventHandlerCollection<PropertyChangedEventHandler>();
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add => _propertyChangedHandlers.Add(value);
			remove => _propertyChangedHandlers.Remove(value);
		}

		/// <summary>
		/// Must be assigned from outside before use; nothing here sets it.
		/// </summary>
		public IDialogService DialogService { get; set; } = null!;

		protected T SetAndRaise<T>(ref T field, in T value, [CallerMemberName] string? propertyName = null)
		{
			// Example: field "a" and an equal but separate string "a" fail ReferenceEquals, then
			// Equals returns true, so nothing is raised; null to null is caught by
			// ReferenceEquals; null to non-null raises.
			if (!ReferenceEquals(field, value) && (field == null || !field.Equals(value)))
			{
				field = value;
				RaisePropertyChanged(propertyName);
			}

			return value;
		}
		
		protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
		{
			var args = new PropertyChangedEventArgs(propertyName);
			// Handlers from other contexts are posted, so they may run after this returns.
			_propertyChangedHandlers.Invoke(handler => handler(this, args));
		}
	}
}
