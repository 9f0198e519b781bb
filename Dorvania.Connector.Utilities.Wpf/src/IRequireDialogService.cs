namespace Dorvania.Connector.Utilities.Wpf
{
	/// <summary>
	/// A view model that shows dialogs; the <see cref="ViewModelLocator"/> hands it its dialog service.
	/// </summary>
	public interface IRequireDialogService
	{
		IDialogService DialogService { get; set; }
	}
}
