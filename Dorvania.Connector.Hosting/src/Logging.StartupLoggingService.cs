/*
 * Writes three informational messages when the host starts: the command-line arguments, the
 * process, working-directory and entry-assembly paths, and the versions of loaded assemblies whose
 * names begin with "Dorvania.Connector.". Each message builder catches its own failures and
 * returns error text instead, and StartAsync swallows anything left over, so startup logging
 * cannot stop the host from starting. Path lookups go through the replaceable Abstractions
 * property rather than reading the process directly.
 */
using Dorvania.Connector.Logging;
using Microsoft.Extensions.Hosting;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Connector.Hosting
{
	class StartupLoggingService : IHostedService
	{
        /// <summary>
        /// Can be swapped for another IAbstractions to supply fixed paths; by default it reads the
        /// live process.
        /// </summary>
        internal IAbstractions Abstractions { get; set; } = new AbstractionsImpl();

		readonly ILogger<StartupLoggingService> _logger;

		public StartupLoggingService(ILogger<StartupLoggingService> logger)
		{
			_logger = logger;
		}
			
		public Task StartAsync(CancellationToken cancellationToken)
		{
			try
			{
				// All three messages share one try, so a throw while logging one skips those after
				// it.
				_logger.Log(LogLevel.Information, GetCommandLineArgumentsString());
				_logger.Log(LogLevel.Information, GetStartConditionsString());
				_logger.Log(LogLevel.Information, GetSdkAssemblyVersionsString());
			}
			catch
			{
				// Do not let the startup messages keep the connector from loading.
			}

			return Task.CompletedTask;
		}

		private static string GetCommandLineArgumentsString()
		{
			try
			{
                // Skip(1) drops the first entry, the executable path, and keeps only the user
                // arguments.
                var arguments = Environment.GetCommandLineArgs().Skip(1);
                // Example: the arguments a and "b c" give Process started with arguments: "a", "b
                // c"; with no arguments the message ends in two quote marks.
                var cmdLineArgsStr = String.Join("\", \"", arguments);

				return $"Process started with arguments: \"{cmdLineArgsStr}\"";
			}
			catch (Exception e)
			{
				return HandleCmdLineArgsException(e);
			}
		}

		/// <summary>
		/// A null exception becomes &lt;&lt;null&gt;&gt;, so a message is still returned.
		/// </summary>
		internal static string HandleCmdLineArgsException(Exception ex)
        {
			var exceptionText = ex?.ToString() ?? "<<null>>";
			return "Exception attempting to obtain command line arguments for process: " + exceptionText;
        }

		string GetStartConditionsString()
		{
			try
			{
				return $"Process Starting.\n Process={Abstractions.ProcessPath};" +
                    $"\n WorkingDir={Abstractions.WorkingDirectory};" +
                    $"\n EntryAssy={Abstractions.EntryAssemblyPath};";
			}
			catch (Exception e)
			{
                var msg = e?.ToString() ?? "<<null>>";
                return $"Process Starting. Exception attempting to determine startup locations: "+msg;
			}
		}

		static string GetSdkAssemblyVersionsString()
		{
			var appDomain = AppDomain.CurrentDomain;
			var assemblies = appDomain.GetAssemblies();

            var sb = new StringBuilder("Using the following SDK assembly versions:").AppendLine();

			foreach (var assy in assemblies)
			{
				try
				{
                    var assyName = assy.GetName();
                    // The prefix match is case-sensitive; an assembly whose name fails to load is
                    // skipped by the catch below.
                    if(assyName.Name.StartsWith("Dorvania.Connector."))
					    sb.AppendLine($"\t'{assyName.Name}' = v{assyName.Version};");
				}
				catch
				{
					// Discard any exceptions here.
				}
			}

			return sb.ToString();
		}

		public Task StopAsync(CancellationToken cancellationToken)
		{
			return Task.CompletedTask;
		}


        [ExcludeFromCodeCoverage]
        private class AbstractionsImpl : IAbstractions
        {
            /// <summary>
            /// Each property falls back to &lt;&lt;null&gt;&gt; when the value cannot be found.
            /// </summary>
            public string ProcessPath => Process.GetCurrentProcess()?.MainModule?.FileName ?? "<<null>>";
            public string WorkingDirectory => Environment.CurrentDirectory ?? "<<null>>";
            public string EntryAssemblyPath => Assembly.GetEntryAssembly()?.Location ?? "<<null>>";
        }

        internal interface IAbstractions
        {
            string EntryAssemblyPath { get; }
            string ProcessPath { get; }
            string WorkingDirectory { get; }
        }
    }
}
