/*
 * Backs the license entry window. It checks a license key, runs the install sequence on a
 * background task and shows its progress and errors through bindable properties. InstallCommand is
 * enabled only when no install is running and the key parses as a GUID. Install marks the run as
 * in progress, clears earlier errors, subscribes to a new progress tracker and starts
 * ExecuteInstall on the thread pool. Progress events update the bar, status and taskbar state; an
 * event that carries an error fills the error fields. When the task ends, OnInstallComplete
 * unsubscribes. It then either sets WindowShouldClose or shows the reported or default error.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shell;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;
using Dorvania.Connector.Utilities.Wpf;

namespace Dorvania.Connector.Installer.Gui
{
    public class LicenseEntryViewModel : ViewModelBase
    {
        /// <summary>
        /// Used only when the install fails without any progress event having reported its own
        /// error.
        /// </summary>
        internal const string DefaultErrorTitle = "An unexpected error has occurred";
        internal const string DefaultErrorDescription = "Please try again and, if the problem persists, contact support.";

        private readonly IInstallSequence? _installSequence;
        private readonly IProgressTrackerFactory _trackerFactory;

        /// <summary>
        /// Read by the cancel and install commands and by Install itself, and cleared by the
        /// continuation on a worker thread.
        /// </summary>
        private readonly Atomic<bool> _installInProgress = new Atomic<bool>();

        private ImageSource? _platformLogo;
        private ImageSource? _windowIcon;
        private string? _platformName;
        private string? _windowTitle;

        private string _licenseKey = string.Empty;
        private bool _showProgressBar;
        /// <summary>
        /// Stays at 100 until the first progress event supplies its own maximum.
        /// </summary>
        private double _progressMaximum = 100;
        private double _currentProgress;
        private bool _progressIndeterminate;
        private string _currentStatus = string.Empty;
        private string _errorTitle = string.Empty;
        private string _errorMessage = string.Empty;
        private bool _hasError;
        private bool _windowShouldClose;
        private string? _installButtonTooltip;
        private bool _flashTaskbar = true;
        private TaskbarItemProgressState _taskbarProgressState;

        public LicenseEntryViewModel(
            IInstallSequence? installSequence,
            IInstallerConfig config,
            IProgressTrackerFactory trackerFactory
        )
        {
            _platformName = config.PlatformName;
            // A PlatformName of "Foo" gives "Foo Connector"; a null name gives " Connector", since
            // concatenation treats null as empty.
            _windowTitle = config.PlatformName + " Connector";

            // Images are created only for URIs the config provides; otherwise logo and icon stay
            // null.
            if (config.PlatformBrandImageUri is Uri logoUri)
            {
                _platformLogo = new BitmapImage(logoUri);
            }

            if (config.PlatformIconUri is Uri iconUri)
            {
                _windowIcon = new BitmapImage(iconUri);
            }

            _installSequence = installSequence;
            _trackerFactory = trackerFactory;

            // Cancel is disabled while an install runs. Running it only sets WindowShouldClose,
            // which the view turns into closing the window.
            CancelCommand = new RelayCommand(_ => !_installInProgress.Get(), _ => WindowShouldClose = true);
            InstallCommand = new RelayCommand(InstallButtonEnabled, Install);
            // The copied text is the title, the message, a blank line and then the exception; a
            // null exception gives an empty last line.
            CopyErrorCommand = new RelayCommand(_ => Clipboard.SetText(string.Join(Environment.NewLine, ErrorTitle, ErrorMessage, string.Empty, ErrorException?.ToString())));
            // Dismissing clears the error state but does not start a new install.
            DismissErrorCommand = new RelayCommand(_ => ResetInstallation());
        }

        public System.Windows.Input.ICommand CancelCommand { get; }
        public System.Windows.Input.ICommand InstallCommand { get; }
        public System.Windows.Input.ICommand CopyErrorCommand { get; }
        public System.Windows.Input.ICommand DismissErrorCommand { get; }

        public bool WindowShouldClose
        {
            get => _windowShouldClose;
            set => SetAndRaise(ref _windowShouldClose, value);
        }

        public ImageSource? PlatformLogo
        {
            get => _platformLogo;
            set => SetAndRaise(ref _platformLogo, value);
        }

        public string? PlatformName
        {
            get => _platformName;
            set => SetAndRaise(ref _platformName, value);
        }

        public string? WindowTitle
        {
            get => _windowTitle;
            set => SetAndRaise(ref _windowTitle, value);
        }

        public ImageSource? WindowIcon
        {
            get => _windowIcon;
            set => SetAndRaise(ref _windowIcon, value);
        }

        public string LicenseKey
        {
            get => _licenseKey;
            set => SetAndRaise(ref _licenseKey, value);
        }

        public bool ShowProgress
        {
            get => _showProgressBar;
            set => SetAndRaise(ref _showProgressBar, value);
        }

        public double ProgressMaximum
        {
            get => _progressMaximum;
            set => SetAndRaise(ref _progressMaximum, value);
        }

        public double CurrentProgress
        {
            get => _currentProgress;
            set => SetAndRaise(ref _currentProgress, value);
        }

        public bool ProgressIndeterminate
        {
            get => _progressIndeterminate;
            set => SetAndRaise(ref _progressIndeterminate, value);
        }

        public string CurrentStatus
        {
            get => _currentStatus;
            set => SetAndRaise(ref _currentStatus, value);
        }

        public string ErrorTitle
        {
            get => _errorTitle;
            set => SetAndRaise(ref _errorTitle, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetAndRaise(ref _errorMessage, value);
        }

        public bool HasError
        {
            get => _hasError;
            set => SetAndRaise(ref _hasError, value);
        }

        public string? InstallButtonTooltip
        {
            get => _installButtonTooltip;
            // A whitespace-only tooltip is stored as null.
            set => SetAndRaise(ref _installButtonTooltip, string.IsNullOrWhiteSpace(value) ? null : value);
        }

        public bool FlashTaskbar
        {
            get => _flashTaskbar;
            set => SetAndRaise(ref _flashTaskbar, value);
        }

        public TaskbarItemProgressState TaskbarProgressState
        {
            get => _taskbarProgressState;
            private set => SetAndRaise(ref _taskbarProgressState, value);
        }

        /// <summary>
        /// A plain property that raises no change notice; it feeds the copy command.
        /// </summary>
        public Exception? ErrorException { get; private set; }

        /// <summary>
        /// The checks run in order, and each failing one sets a tooltip. For example, "abc" is not
        /// blank but fails TryParse, so it gets the format message.
        /// </summary>
        private bool InstallButtonEnabled()
        {
            if (_installInProgress.Get())
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(LicenseKey))
            {
                InstallButtonTooltip = "Please enter your license key";
                return false;
            }

            if (!Guid.TryParse(LicenseKey, out _))
            {
                InstallButtonTooltip = "The license key entered is incomplete or in an incorrect format";
                return false;
            }

            InstallButtonTooltip = null;

            return true;
        }

        private void Install()
        {
            if (_installInProgress.Get())
            {
                return;
            }

            _installInProgress.Set(true);

            var tracker = _trackerFactory.Create();
            // Clears any error from an earlier attempt and shows an indeterminate bar until the
            // first event arrives.
            ResetInstallation();
            ShowProgress = true;
            // Subscribing before the task starts means no progress event from the install is
            // missed.
            tracker.ProgressChanged += InstallCommand_ProgressChanged;

            // The key was already checked by InstallButtonEnabled, so Parse does not fail here.
            // The continuation runs whether the task succeeded or faulted.
            System.Threading.Tasks.Task
                .Run(() => _installSequence!.ExecuteInstall(Guid.Parse(LicenseKey), tracker, DialogService ?? new DialogService()))
                .ContinueWith(t => OnInstallComplete(t, tracker));
        }

        private void OnInstallComplete(System.Threading.Tasks.Task t, IProgressTracker tracker)
        {
            // Clearing the flag first lets the cancel and install commands work again.
            _installInProgress.Set(false);
            ShowProgress = false;
            tracker.ProgressChanged -= InstallCommand_ProgressChanged;

            // Success needs both no exception and no error reported through progress. An install
            // that finishes normally after reporting an error still shows that error.
            if (t.Exception == null && !HasError)
            {
                WindowShouldClose = true;
                return;
            }

            // A single inner exception is unwrapped; several stay as the AggregateException; ex is
            // null when only a progress event reported the error.
            var ex = t.Exception?.InnerExceptions?.Count == 1 ? t.Exception.InnerExceptions[0] : t.Exception;

            // An error already reported by a progress event is kept; defaults are filled in only
            // otherwise.
            if (!HasError)
            {
                ErrorTitle = DefaultErrorTitle;
                ErrorMessage = DefaultErrorDescription;
                ErrorException = ex;
                TaskbarProgressState = TaskbarItemProgressState.Error;
                HasError = true;
            }

            ShowProgress = false;
            FlashTaskbar = true;
        }

        private void ResetInstallation()
        {
            ProgressIndeterminate = true;
            ErrorTitle = ErrorMessage = string.Empty;
            ErrorException = null;
            CurrentStatus = string.Empty;
            TaskbarProgressState = TaskbarItemProgressState.None;
            HasError = false;
        }

        private void InstallCommand_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressMaximum = e.MaxProgress;
            CurrentProgress = e.Progress;
            // A negative Progress means indeterminate. For example, -1 makes the bar indeterminate
            // and sets the taskbar to Indeterminate unless an error is present.
            ProgressIndeterminate = e.Progress < 0;
            CurrentStatus = e.Status;
            TaskbarProgressState = e.Error != null ? TaskbarItemProgressState.Error
                : e.Progress < 0 ? TaskbarItemProgressState.Indeterminate
                : TaskbarItemProgressState.Normal;

            // Error breaks down into a title, details and an exception, which replace the current
            // error fields.
            if (e.Error is var (title, details, ex))
            {
                ErrorTitle = title;
                ErrorMessage = details;
                ErrorException = ex;
                HasError = true;
            }
        }
    }
}
