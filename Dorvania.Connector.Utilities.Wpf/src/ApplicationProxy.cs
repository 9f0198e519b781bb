/*
 * Wraps one WPF Application instance behind IApplicationProxy so hosting code can create,
 * configure, run and shut down WPF through an interface. Instantiate must run first: it creates
 * the Application and hooks its Startup event, and most instance members and all forwarded events
 * then go through the Application property, which throws until that has happened. The static WPF
 * helpers (streams, cookies, LoadComponent, ResourceAssembly) forward straight to the Application
 * class and work without an instance. Startup is the proxy's own event, raised from the wrapped
 * Application's Startup with the command-line arguments copied into ProxyStartupEventArgs.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Navigation;
using System.Windows.Resources;
using System.Windows.Threading;

namespace Dorvania.Connector.Utilities.Wpf
{
	/// <summary>
	/// Each forwarded event below adds or removes the handler on the wrapped instance through the
	/// Application getter, so subscribing before Instantiate throws.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class ApplicationProxy : IApplicationProxy
	{
		public event EventHandler Activated
		{
			add => Application.Activated += value;
			remove => Application.Activated -= value;
		}

		public event EventHandler Deactivated
		{
			add => Application.Deactivated += value;
			remove => Application.Deactivated -= value;
		}

		public event ExitEventHandler Exit
		{
			add => Application.Exit += value;
			remove => Application.Exit -= value;
		}

		public event FragmentNavigationEventHandler FragmentNavigation
		{
			add => Application.FragmentNavigation += value;
			remove => Application.FragmentNavigation -= value;
		}

		public event LoadCompletedEventHandler LoadCompleted
		{
			add => Application.LoadCompleted += value;
			remove => Application.LoadCompleted -= value;
		}

		public event NavigatedEventHandler Navigated
		{
			add => Application.Navigated += value;
			remove => Application.Navigated -= value;
		}

		public event NavigatingCancelEventHandler Navigating
		{
			add => Application.Navigating += value;
			remove => Application.Navigating -= value;
		}

		public event NavigationFailedEventHandler NavigationFailed
		{
			add => Application.NavigationFailed += value;
			remove => Application.NavigationFailed -= value;
		}

		public event NavigationProgressEventHandler NavigationProgress
		{
			add => Application.NavigationProgress += value;
			remove => Application.NavigationProgress -= value;
		}

		public event NavigationStoppedEventHandler NavigationStopped
		{
			add => Application.NavigationStopped += value;
			remove => Application.NavigationStopped -= value;
		}

		public event DispatcherUnhandledExceptionEventHandler DispatcherUnhandledException
		{
			add => Application.DispatcherUnhandledException += value;
			remove => Application.DispatcherUnhandledException -= value;
		}

		public event SessionEndingCancelEventHandler SessionEnding
		{
			add => Application.SessionEnding += value;
			remove => Application.SessionEnding -= value;
		}

		/// <summary>
		/// Null until Instantiate; the Application getter refuses to return it while it is null.
		/// </summary>
		private global::System.Windows.Application? _application;

		/// <summary>
		/// Raised only through the handler that Instantiate attaches to the wrapped Application's
		/// Startup, so subscribers added before or after Instantiate are reached as long as they
		/// exist when WPF raises Startup inside Run.
		/// </summary>
		public event EventHandler<ProxyStartupEventArgs>? Startup;

		/// <summary>
		/// WPF allows one Application per AppDomain, so a second call creates a second instance
		/// that WPF rejects.
		/// </summary>
		public void Instantiate()
		{
			_application = new global::System.Windows.Application();
			// The lambda reads the Startup field when WPF raises the event, not at subscription
			// time, so later proxy subscribers are still reached.
			Application.Startup += (s, e) =>
			{
				Startup?.Invoke(s, new ProxyStartupEventArgs(e.Args));
			};
		}
		
		/// <summary>
		/// The static forwards below need no instance and so work before Instantiate.
		/// </summary>
		public StreamResourceInfo GetContentStream(Uri uriContent)
		{
			return global::System.Windows.Application.GetContentStream(uriContent);
		}

		public string GetCookie(Uri uri)
		{
			return global::System.Windows.Application.GetCookie(uri);
		}

		public StreamResourceInfo GetRemoteStream(Uri uriRemote)
		{
			return global::System.Windows.Application.GetRemoteStream(uriRemote);
		}

		public StreamResourceInfo GetResourceStream(Uri uriResource)
		{
			return global::System.Windows.Application.GetResourceStream(uriResource);
		}

		public void LoadComponent(object component, Uri resourceLocator)
		{
			global::System.Windows.Application.LoadComponent(component, resourceLocator);
		}

		public object LoadComponent(Uri resourceLocator)
		{
			return global::System.Windows.Application.LoadComponent(resourceLocator);
		}

		public void SetCookie(Uri uri, string value)
		{
			global::System.Windows.Application.SetCookie(uri, value);
		}

		public object FindResource(object resourceKey)
		{
			return Application.FindResource(resourceKey);
		}

		/// <summary>
		/// Blocks the calling thread until the application shuts down and returns its exit code; it
		/// must run on the thread that called Instantiate.
		/// </summary>
		public int Run()
		{
			return Application.Run();
		}

		public int Run(Window window)
		{
			return Application.Run(window);
		}

		public void Shutdown()
		{
			Application.Shutdown();
		}

		public void Shutdown(int exitCode)
		{
			Application.Shutdown(exitCode);
		}

		public object TryFindResource(object resourceKey)
		{
			return Application.TryFindResource(resourceKey);
		}

		/// <summary>
		/// Queues the action on the wrapped application's dispatcher at the given priority; the
		/// task completes once the action has run on that thread.
		/// </summary>
		public async Task InvokeAsync(System.Action action, DispatcherPriority priority, CancellationToken cancellationToken)
		{
			await Application.Dispatcher.InvokeAsync(action, priority, cancellationToken);
		}

		public global::System.Windows.Application Application
		{
			get
			{
				// Before Instantiate, this calls ThrowHelpers.ThrowInvalidOperationException
				// instead of returning.
				if (_application == null)
				{
					ThrowHelpers.ThrowInvalidOperationException("The application has not been instantiated yet. Please ensure `Instantiate()` is called before accessing this member");
				}

				return _application;
			}
		}

		public Assembly ResourceAssembly
		{
			get => global::System.Windows.Application.ResourceAssembly;
			set => global::System.Windows.Application.ResourceAssembly = value;
		}

		/// <summary>
		/// Reads the process-wide Application.Current, not the wrapped field, so it can be null or
		/// a different instance.
		/// </summary>
		public Application Current => global::System.Windows.Application.Current;

		public Window MainWindow
		{
			get => Application.MainWindow;
			set => Application.MainWindow = value;
		}

		/// <summary>
		/// Also read from Application.Current, not from the wrapped instance.
		/// </summary>
		public IDictionary Properties => global::System.Windows.Application.Current.Properties;

		public ResourceDictionary Resources
		{
			get => Application.Resources;
			set => Application.Resources = value;
		}

		public ShutdownMode ShutdownMode
		{
			get => Application.ShutdownMode;
			set => Application.ShutdownMode = value;
		}

		public Uri StartupUri
		{
			get => Application.StartupUri;
			set => Application.StartupUri = value;
		}

		public WindowCollection Windows => Application.Windows;
	}

	/// <summary>
	/// Carries the startup arguments from WPF's StartupEventArgs to the proxy's Startup
	/// subscribers.
	/// </summary>
	public class ProxyStartupEventArgs : EventArgs
	{
		public string[]? Args { get; set; }

		public ProxyStartupEventArgs(string[]? args)
		{
			Args = args;
		}
	}
}
