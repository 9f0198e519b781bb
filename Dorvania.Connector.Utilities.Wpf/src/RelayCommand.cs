/*
 * Adapts delegates to WPF's ICommand: execution and the optional executability test come from
 * constructor delegates, and CanExecuteChanged is raised whenever CommandManager.RequerySuggested
 * fires, so bound controls re-check CanExecute.
 */
using System;
using System.Windows.Input;

namespace Dorvania.Connector.Utilities.Wpf
{
	public class RelayCommand : System.Windows.Input.ICommand
	{
		private readonly System.Func<object?, bool>? _canExecute;
		private readonly System.Action<object?> _execute;
		
		public event System.EventHandler? CanExecuteChanged;

		public RelayCommand(System.Action execute) :
			this(null, execute)
		{
		}

		/// <summary>
		/// Parameterless delegates are wrapped to ignore the command parameter; a null canExecute
		/// stays null, so the command is always executable.
		/// </summary>
		public RelayCommand(System.Func<bool>? canExecute, System.Action execute) :
			this(canExecute == null ? null as System.Func<object?, bool> : _ => canExecute(), _ => execute())
		{
		}
		
		public RelayCommand(System.Action<object?> execute) :
			this(null, execute)
		{
		}
		
		public RelayCommand(System.Func<object?, bool>? canExecute, System.Action<object?> execute)
		{
			_canExecute = canExecute;
			_execute = execute;
			// RequerySuggested is a static event, so the subscription is made once per command
			// instance and never removed here.
			CommandManager.RequerySuggested += CommandManager_RequerySuggested;
		}
		
		private void CommandManager_RequerySuggested(object? sender, System.EventArgs e)
		{
			// We want to inform relay commands the manager requested re-evaulation of CanExecute.
			CanExecuteChanged?.Invoke(this, e);
		}
		
		public bool CanExecute(object? parameter)
		{
			if (_canExecute == null)
			{
				return true;
			}

			return _canExecute(parameter);
		}

		public void Execute(object? parameter)
		{
			_execute(parameter);
		}
	}
}
