/*
 * Creates option dialog builders that all share one owner window, by default the application's
 * main window as it was when the service was constructed.
 */
using System.Windows;

namespace Dorvania.Connector.Utilities.Wpf
{
	public class DialogService : IDialogService
	{
		private readonly Window _owner;

		public DialogService()
		{
			_owner = Application.Current?.MainWindow;
		}

		public DialogService(Window owner)
		{
			_owner = owner;
		}
		
		public IOptionDialogBuilder<T> OptionDialogBuilder<T>()
		{
			return new OptionDialogBuilder<T>(_owner);
		}
	}
}
