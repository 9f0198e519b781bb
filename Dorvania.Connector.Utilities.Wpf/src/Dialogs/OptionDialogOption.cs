namespace Dorvania.Connector.Utilities.Wpf.Dialogs
{
	/// <summary>
	/// One button of an option dialog and the value it answers with.
	/// </summary>
	public class OptionDialogOption
	{
		public OptionDialogOption(string text, object? value)
		{
			Text = text;
			Value = value;
		}

		public string Text { get; }

		public object? Value { get; }

		public bool IsDefault { get; set; }
	}
}
