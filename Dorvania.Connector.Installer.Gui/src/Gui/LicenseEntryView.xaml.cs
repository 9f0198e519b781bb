using System.Windows;

namespace Dorvania.Connector.Installer.Gui
{
    public partial class LicenseEntryView : Window
    {
        public LicenseEntryView()
        {
            // The view model asks to close the window through its WindowShouldClose flag.
            DataContextChanged += (_, e) =>
            {
                if (e.NewValue is LicenseEntryViewModel viewModel)
                {
                    viewModel.PropertyChanged += (__, args) =>
                    {
                        if (args.PropertyName == nameof(LicenseEntryViewModel.WindowShouldClose) && viewModel.WindowShouldClose)
                        {
                            // The flag may be set from the install's worker thread.
                            Dispatcher.BeginInvoke(new System.Action(Close));
                        }
                    };
                }
            };

            // Generated from the XAML; it builds the visual tree and its bindings.
            InitializeComponent();
        }
    }
}
