using System.Windows;

namespace Dorvania.Connector.Installer.Gui
{
    public partial class LicenseEntryView : Window
    {
        public LicenseEntryView()
        {
            // Generated from the XAML; it builds the visual tree and its bindings.
            InitializeComponent();
        }
    }
}
