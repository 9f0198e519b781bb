using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;

namespace Dorvania.Connector.Utilities.Wpf
{
	/// <summary>
	/// Sets a view's DataContext from XAML: <c>wpf:ViewModelLocator.ViewModelType="{x:Type vm:SomeViewModel}"</c>
	/// resolves the view model from the service provider kept in the application resources.
	/// </summary>
	public static class ViewModelLocator
	{
		public const string ApplicationServiceProviderResourceKey = "ApplicationServiceProvider";

		public static readonly DependencyProperty ViewModelTypeProperty = DependencyProperty.RegisterAttached(
			"ViewModelType", typeof(Type), typeof(ViewModelLocator), new PropertyMetadata(null, OnViewModelTypeChanged));

		public static Type GetViewModelType(DependencyObject element) => (Type)element.GetValue(ViewModelTypeProperty);

		public static void SetViewModelType(DependencyObject element, Type value) => element.SetValue(ViewModelTypeProperty, value);

		private static void OnViewModelTypeChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
		{
			if (DesignerProperties.GetIsInDesignMode(element) || !(element is FrameworkElement view) || !(e.NewValue is Type viewModelType)
				|| !(Application.Current?.Resources[ApplicationServiceProviderResourceKey] is IServiceProvider services))
			{
				return;
			}

			var viewModel = services.GetRequiredService(viewModelType);
			// Resolved here, on the UI thread, so the dialog service finds its owner window.
			if (viewModel is IRequireDialogService requireDialogService)
			{
				requireDialogService.DialogService = services.GetRequiredService<IDialogService>();
			}

			view.DataContext = viewModel;
		}
	}
}
