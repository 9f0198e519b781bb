/*
 * Option buttons close this dialog, and the clicked option's value becomes the view model's
 * Result.
 */
using System.Windows;

namespace Dorvania.Connector.Utilities.Wpf.Dialogs
{
	public partial class OptionDialogView : Window
	{
		public OptionDialogView()
		{
			InitializeComponent();
		}

		private void Option_Click(object sender, RoutedEventArgs e)
		{
			// The chosen option's value is the dialog's result.
			((OptionDialogViewModel)DataContext).Result = ((OptionDialogOption)((FrameworkElement)sender).DataContext).Value;
			// Closes the window, so ShowDialog returns true.
			DialogResult = true;
		}
	}
}
