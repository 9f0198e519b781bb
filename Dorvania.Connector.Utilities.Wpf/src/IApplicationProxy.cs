/*
 * Declares the WPF Application surface that the hosting code and the rest of the program use
 * instead of the concrete class, so the running application can be replaced in tests. Instantiate
 * must come before the instance members and events; the static-style members (streams, cookies,
 * LoadComponent, ResourceAssembly) do not depend on it in ApplicationProxy.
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
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	public interface IApplicationProxy
	{
		event EventHandler Activated;
		
		event EventHandler Deactivated;

		event ExitEventHandler Exit;

		event FragmentNavigationEventHandler FragmentNavigation;

		event LoadCompletedEventHandler LoadCompleted;
		
		event NavigatedEventHandler Navigated;
		
		event NavigatingCancelEventHandler Navigating;

		event NavigationFailedEventHandler NavigationFailed;

		event NavigationProgressEventHandler NavigationProgress;
		
		event NavigationStoppedEventHandler NavigationStopped;

		event DispatcherUnhandledExceptionEventHandler DispatcherUnhandledException;
		
		event SessionEndingCancelEventHandler SessionEnding;

		/// <summary>
		/// Uses ProxyStartupEventArgs instead of WPF's StartupEventArgs, carrying only the
		/// arguments.
		/// </summary>
		event EventHandler<ProxyStartupEventArgs> Startup;
		
		/// <summary>
		/// The instance created by Instantiate; ApplicationProxy throws when it is read before
		/// that.
		/// </summary>
		Application Application { get; }
		
		Assembly ResourceAssembly { get; set; }
		
		/// <summary>
		/// Can differ from Application, since ApplicationProxy reads the process-wide
		/// Application.Current.
		/// </summary>
		Application Current { get; }
		
		Window MainWindow { get; set; }
		
		IDictionary Properties { get; }
		
		ResourceDictionary Resources { get; set; }
		
		ShutdownMode ShutdownMode { get; set; }
		
		Uri StartupUri { get; set; }

		WindowCollection Windows { get; }

		/// <summary>
		/// Creates the wrapped Application on the calling thread, which must then be the thread
		/// that calls Run.
		/// </summary>
		void Instantiate();

		StreamResourceInfo GetContentStream(Uri uriContent);

		string GetCookie(Uri uri);

		StreamResourceInfo GetRemoteStream(Uri uriRemote);

		StreamResourceInfo GetResourceStream(Uri uriResource);

		void LoadComponent(object component, Uri resourceLocator);

		object LoadComponent(Uri resourceLocator);

		void SetCookie(Uri uri, string value);

		object FindResource(object resourceKey);

		int Run();

		int Run(Window window);

		void Shutdown();

		void Shutdown(int exitCode);

		object TryFindResource(object resourceKey);

		/// <summary>
		/// Runs the action on the application's dispatcher thread; the hosted service uses it to
		/// shut down from another thread.
		/// </summary>
		Task InvokeAsync(System.Action action, DispatcherPriority priority, CancellationToken cancellationToken);
	}
}
