/*
 * Gives the XAML designer a fixed LicenseEntryViewModel with progress, status and error fields all
 * filled in. With these values the layout can be seen without running an install. Only the config
 * from an InstallerConfigBuilder for ConnectorTypeInfo.Test is real. The constructor just stores
 * the null install sequence and tracker factory and reads the config for the name and images.
 */
using System.Diagnostics.CodeAnalysis;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Gui;
using Dorvania.Connector.Settings;
using Dorvania.Connector.Utilities;

namespace Dorvania.Connector.Installer.Gui
{
    [ExcludeFromCodeCoverage]
    public static class DesignData
    {
        /// <summary>
        /// The key is in GUID form, so it passes the Guid.TryParse check in InstallButtonEnabled.
        /// Progress is set to 35 of 100 and is determinate. HasError is set together with
        /// ShowProgress, so both the progress and error states are present at once.
        /// </summary>
        public static readonly LicenseEntryViewModel LicenseEntryViewModel = new LicenseEntryViewModel(null
            , new InstallerConfigBuilder(ConnectorTypeInfo.Test, null).Build()
            , null
        )
        {
            LicenseKey = "96E432F0-CDA5-461D-A33F-6B41142B2104"
            , ShowProgress = true
            , ProgressMaximum = 100
            , CurrentProgress = 35
            , ProgressIndeterminate = false
            , CurrentStatus = "Copying files... "
            , HasError = true
            , ErrorTitle = "There was an error installing FooAccounts"
            , ErrorMessage = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Nunc efficitur feugiat urna at varius. Quisque non risus ac purus scelerisque faucibus quis id lectus. Nunc sed semper sapien, non dapibus est. Suspendisse eros dui, rutrum a feugiat sit amet, aliquam vitae felis. Suspendisse luctus justo porta sagittis vestibulum. Orci varius natoque penatibus et magnis dis parturient montes, nascetur ridiculus mus. Aenean laoreet, lectus venenatis iaculis varius, arcu justo auctor eros, sed lobortis ex ipsum vel enim. Sed dignissim enim risus, tempor vestibulum orci sodales at. Proin dapibus sit amet ipsum nec pharetra. Aenean nec ante ac libero mollis ullamcorper sed tincidunt nisi. Maecenas volutpat laoreet laoreet. Class aptent taciti sociosqu ad litora torquent per conubia nostra, per inceptos himenaeos."
        };
    }
}
