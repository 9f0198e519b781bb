using System.Collections.ObjectModel;
using System.Linq;

namespace Dorvania.Connector.Utilities.Wpf.Dialogs
{
	/// <summary>
	/// What an option dialog shows, and the value of the option chosen.
	/// </summary>
	public class OptionDialogViewModel
	{
		public string? Title { get; set; }

		public string? Message { get; set; }

		public string? MessageDetail { get; set; }

		public ObservableCollection<OptionDialogOption> Options { get; } = new ObservableCollection<OptionDialogOption>();

		public OptionDialogOption? DefaultOption => Options.FirstOrDefault(x => x.IsDefault);

		public object? Result { get; set; }
	}
}
