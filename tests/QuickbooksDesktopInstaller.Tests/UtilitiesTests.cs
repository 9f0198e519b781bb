/*
 * Exercises the connector utility library against the real file system, registry and threading
 * primitives. It covers path layout and file helpers, startup registry values, the connector
 * killer's logging, progress sections and the null dialog service, the persisted connector id, the
 * async lazy, atomic and semaphore helpers, and version parsing. UtilitiesTempDir gives a test its
 * own folder and deletes it on dispose, and TempFolderPathService holds the connector id file in
 * such a folder. The tests share no state apart from the temp directory and the current user's
 * registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Settings;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;
using Dorvania.Connector.Utilities.Registry;
using Dorvania.Connectors.PhasedReleases;
using QuickbooksDesktopInstaller.Tests.Support;
using Xunit;

namespace QuickbooksDesktopInstaller.Tests
{
    /// <summary>A fresh temp folder per test, removed on dispose.</summary>
    public sealed class UtilitiesTempDir : IDisposable
    {
        /// <summary>
        /// Inside this class the property Path hides System.IO.Path and the method File hides
        /// System.IO.File, which is why both are written out in full here.
        /// </summary>
        public string Path { get; } = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "utiltest-" + Guid.NewGuid())).FullName;

        /// <summary>
        /// Parent folders are created first, so a nested name such as "sub/c.log" works; the full
        /// path of the written file is returned.
        /// </summary>
        public string File(string name, string content = "")
        {
            var path = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, content);
            return path;
        }

        public void Dispose() => Directory.Delete(Path, true);
    }

    public class UtilitiesPathServiceTests
    {
        /// <summary>
        /// The connector type supplies the connector-specific folder names checked below.
        /// </summary>
        private readonly PathService _paths = new PathService(ConnectorTypeInfo.QuickbooksDesktop);

        [Fact]
        public void PerClientFoldersAreKeyedByClientAndConnector()
        {
            var clientId = Guid.NewGuid();
            var temp = Path.GetTempPath();
            var localData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // With a client id the temp folder is nested as dorvania/<client>/quickbooksdesktop;
            // without one it is a single shared folder named for the connector.
            Assert.Equal(Path.Combine(temp, "dorvania", clientId.ToString(), "quickbooksdesktop"), _paths.GetTempDirectory(clientId));
            Assert.Equal(Path.Combine(temp, "dorvania", "Quickbooks Desktop"), _paths.GetTempDirectory());
            // A null client id gives the parent folder that holds every client's install folder.
            Assert.Equal(Path.Combine(localData, "Dorvania", clientId.ToString()), _paths.GetDorvaniaInstallFolder(clientId));
            Assert.Equal(Path.Combine(localData, "Dorvania"), _paths.GetDorvaniaInstallFolder(null));
        }

        [Fact]
        public void EnumerateFilesAppliesIncludeExcludeAndBangPatterns()
        {
            using var dir = new UtilitiesTempDir();
            dir.File("a.log");
            dir.File("old.log");
            dir.File("b.txt");
            dir.File("sub/c.log");
            // Turns each full path into a forward-slash path relative to the temp folder, e.g.
            // "<dir>/sub/c.log" becomes "sub/c.log"; the +1 skips the separator. Sorting makes the
            // enumeration order irrelevant.
            string[] Names(IEnumerable<string> files) => files.Select(f => Path.GetFullPath(f).Substring(dir.Path.Length + 1).Replace('\\', '/')).OrderBy(n => n).ToArray();

            // With no patterns only top-level files are listed, so sub/c.log is left out.
            Assert.Equal(new[] { "a.log", "b.txt", "old.log" }, Names(_paths.EnumerateFiles(dir.Path)));
            Assert.Equal(new[] { "a.log", "sub/c.log" }, Names(_paths.EnumerateFiles(dir.Path, "**/*.log", "!old.log")));
            // The include and exclude lists act like the plain and "!" patterns: "*.*" matches
            // only top-level files, and "a.*" then removes a.log.
            Assert.Equal(new[] { "b.txt", "old.log" }, Names(_paths.EnumerateFiles(dir.Path, include: new[] { "*.*" }, exclude: new[] { "a.*" })));
        }

        [Fact]
        public void OpenHelpersMoveAndSizeWorkOnFiles()
        {
            using var dir = new UtilitiesTempDir();
            var file = Path.Combine(dir.Path, "data.txt");

            using (var writer = new StreamWriter(_paths.OpenWrite(file))) writer.Write("hello world");
            // OpenReadWrite writes from the start without truncating: "HE" overwrites "he" and the
            // other nine characters stay, giving "HEllo world", still 11 characters.
            using (var writer = new StreamWriter(_paths.OpenReadWrite(file))) writer.Write("HE");
            using (var reader = new StreamReader(_paths.OpenRead(file))) Assert.Equal("HEllo world", reader.ReadToEnd());
            Assert.Equal(11, _paths.GetFileSize(file));
            // A missing file reports a size of 0, not null.
            Assert.Equal(0, _paths.GetFileSize(Path.Combine(dir.Path, "missing")));

            var target = dir.File("target.txt", "old");
            // Moving a file onto itself with overwrite must leave it in place rather than delete
            // it.
            _paths.Move(file, file, overwrite: true);
            Assert.True(File.Exists(file));
            // With overwrite, the existing target's "old" content is replaced by the moved file.
            _paths.Move(file, target, overwrite: true);
            Assert.False(File.Exists(file));
            Assert.Equal("HEllo world", _paths.ReadAllText(target));
            // After the move the source no longer exists, so opening it throws
            // FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => _paths.OpenRead(file));
        }
    }

    public class UtilitiesRegistryTests
    {
        [Fact]
        public void StartupValueIsSetReadAndDeletedPerClient()
        {
            var clientId = Guid.NewGuid();
            var logger = new ListLogger();
            var registry = new RegistryManager(logger, ConnectorTypeInfo.QuickbooksDesktop, new RegistryKeyManager());
            try
            {
                // A client with no startup value returns false, with an empty string rather than
                // null in the out value.
                Assert.False(registry.TryGetConnectorLocationFromRegistry(clientId, out var none));
                Assert.Equal("", none);

                registry.SetStartupValue(clientId, "/opt/connector/Connector.exe");

                Assert.True(registry.TryGetConnectorLocationFromRegistry(clientId, out var location));
                Assert.Equal("/opt/connector/Connector.exe", location);
                // The value is stored under the startup key in the current-user hive, named from
                // the connector type and the client id.
                Assert.Equal(location, registry.GetValue(@"HKEY_CURRENT_USER\" + registry.StartupKey, $"Dorvaniaquickbooksdesktop_{clientId}"));

                registry.DeleteStartupValue(clientId);
                // The second delete finds no value, and the error check at the end shows it logs
                // no error.
                registry.DeleteStartupValue(clientId);
                // Deleting a value from a key that does not exist must not throw.
                new RegistryKeyManager().DeleteValue(@"Software\UtilitiesTests_" + clientId, "absent key");

                Assert.Equal("", registry.GetStartupValue(clientId));
                Assert.DoesNotContain(logger.LogEntries, e => e.LogLevel == LogLevel.Error);
            }
            finally
            {
                // Cleanup goes straight to the registry so the value is removed even when an
                // assertion fails; run is null if the key is missing, and false stops DeleteValue
                // throwing when the value is gone.
                using var run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registry.StartupKey, true);
                run?.DeleteValue($"Dorvaniaquickbooksdesktop_{clientId}", false);
            }
        }
    }

    public class UtilitiesProcessTests
    {
        [Fact]
        public void KillerLogsMissingFolderAndAbsentRestartManager()
        {
            using var dir = new UtilitiesTempDir();
            dir.File("Connector.exe");
            var logger = new ListLogger<ConnectorKiller>();
            var killer = new ConnectorKiller(logger, new PathService(ConnectorTypeInfo.QuickbooksDesktop));

            // A folder that does not exist is only reported at debug level.
            killer.WaitForConnectorToExit(Path.Combine(dir.Path, "missing"));
            Assert.Contains(logger.LogEntries, e => e.LogLevel == LogLevel.Debug && e.Message.StartsWith("Can't find anything"));

            // An existing folder that holds Connector.exe makes the killer call the restart
            // manager library (rstrtmgr), which is not available here, so exactly one error is
            // logged that names it.
            killer.WaitForConnectorToExit(dir.Path);
            var error = Assert.Single(logger.LogEntries, e => e.LogLevel == LogLevel.Error);
            Assert.Contains("rstrtmgr", error.Data.ToString());
        }
    }

    public class UtilitiesProgressAndDialogTests
    {
        [Fact]
        public void SectionsAddTheirWeightedShareToTheParentAndPassOnTheirErrors()
        {
            // As InstallSequence runs it: one unit per step, from -1 to the last step's index.
            var tracker = new ProgressTrackerFactory(new ListLogger<IProgressTracker>()).Create();
            ProgressChangedEventArgs last = null;
            tracker.ProgressChanged += (_, e) => last = e;
            // The tracker runs from -1 to 3; one IncreaseProgress brings it to 0.
            tracker.Initialise(-1, 3);
            tracker.SetStatus("First step");
            tracker.IncreaseProgress();

            // A section with weight 1 maps its own progress onto one parent unit. In the
            // formatter, e holds the section's own values, so SetProgress(50) gives 50 of 100,
            // shown as "50%", while the parent's progress is 0 + 0.5 = 0.5.
            var step = tracker.GetSectionProgressTracker(1, (_, e) => $"Second step ({e.Progress / e.MaxProgress * 100:0}%)");
            step.SetProgress(50);
            Assert.Equal((0.5, 3.0, "Second step (50%)"), (last.Progress, last.MaxProgress, last.Status));
            // Completing the section adds its whole weight, so the parent moves from 0 to 1.
            step.Complete();
            Assert.Equal(1, last.Progress);

            // This section has weight 2 and a maximum of 4, so each step is worth 2/4 = 0.5 parent
            // units: 1 + 0.5 = 1.5.
            var weighted = tracker.GetSectionProgressTracker(2, null, 4);
            weighted.IncreaseProgress();
            Assert.Equal(1.5, last.Progress);
            var error = new InvalidOperationException();
            // The error passes unchanged to the parent's event as a (title, message, exception)
            // tuple.
            weighted.SetError(error, "Title", "Message");
            Assert.Equal(("Title", "Message", error), last.Error);
        }

        [Fact]
        public void NullDialogServiceAnswersWithTheDefaultOptionElseTheFirst()
        {
            IDialogService dialogs = new NullDialogService();

            // The default option is returned wherever it sits in the list.
            Assert.Equal(2, dialogs.OptionDialogBuilder<int>().WithTitle("t").WithOption("one", 1).WithDefaultOption("two", 2).WithOption("three", 3).Show());
            // With no default option, the first option added is returned.
            Assert.Equal(1, dialogs.OptionDialogBuilder<int>().WithMessage("m").WithOption("one", 1).WithOption("two", 2).Show());
        }
    }

    public class UtilitiesConnectorIdTests
    {
        /// <summary>
        /// Each read disposes its provider, so a second read has to find the id in the file instead
        /// of in memory.
        /// </summary>
        private static Guid ReadId(TempFolderPathService paths)
        {
            using var provider = new ConnectorIdProvider(paths);
            return provider.GetConnectorId();
        }

        [Fact]
        public void ConnectorIdIsCreatedOnceAndKeptInConnectorDat()
        {
            using var paths = new TempFolderPathService();

            var id = ReadId(paths);

            Assert.NotEqual(Guid.Empty, id);
            Assert.NotEqual(ConnectorIdProvider.ErrorValue, id);
            // connector.dat holds the id's sixteen GUID bytes in reverse order.
            Assert.Equal(Enumerable.Reverse(id.ToByteArray()), File.ReadAllBytes(Path.Combine(paths.Root, "connector.dat")));
            Assert.Equal(id, ReadId(paths));
        }

        [Theory]
        [InlineData(3, 7)]
        [InlineData(16, 0)]
        public void UnusableConnectorDatIsReplacedWithANewId(int length, byte fill)
        {
            using var paths = new TempFolderPathService();
            File.WriteAllBytes(Path.Combine(paths.Root, "connector.dat"), Enumerable.Repeat(fill, length).ToArray());

            var id = ReadId(paths);

            Assert.NotEqual(Guid.Empty, id);
            Assert.NotEqual(ConnectorIdProvider.ErrorValue, id);
            Assert.Equal(id, ReadId(paths));
        }
    }

    public class UtilitiesConcurrencyTests
    {
        private sealed class Resource : IDisposable
        {
            /// <summary>
            /// Lets the test see whether Reset disposed the cached value.
            /// </summary>
            public bool Disposed { get; private set; }
            public void Dispose() => Disposed = true;
        }

        [Fact]
        public async Task AsyncLazyRunsFactoryOnceCachesErrorsUntilReset()
        {
            // Counts how many times the factory runs; Interlocked is used because the callers run
            // concurrently.
            var runs = 0;
            var fail = true;
            using var lazy = AsyncLazy.Create(async () =>
            {
                Interlocked.Increment(ref runs);
                // The delay keeps the factory running while all five callers arrive, so they all
                // share the one run.
                await Task.Delay(20);
                if (fail) throw new InvalidOperationException("boom");
                return new Resource();
            });

            // Five concurrent callers all see the same failure while the factory has run only
            // once, so the error is cached, not retried.
            var failures = await Task.WhenAll(Enumerable.Range(0, 5).Select(_ => Record.ExceptionAsync(() => lazy.GetValueAsync().AsTask())));
            Assert.All(failures, e => Assert.Equal("boom", e.Message));
            Assert.Equal(AsyncLazyState.Error, lazy.State);
            // In the error state, TryGetValueIfCreated rethrows the error instead of returning
            // false.
            Assert.Throws<InvalidOperationException>(() => lazy.TryGetValueIfCreated(out _));
            Assert.Equal(1, runs);

            fail = false;
            // ResetAsync clears the cached error, so the next call runs the factory again.
            await lazy.ResetAsync();
            var values = await Task.WhenAll(Enumerable.Range(0, 5).Select(_ => lazy.GetValueAsync().AsTask()));
            Assert.Equal(2, runs);
            // All five callers receive the same instance from the second run.
            Assert.All(values, v => Assert.Same(values[0], v));
            Assert.True(lazy.TryGetValueIfCreated(out var cached));

            // Reset disposes the created value and returns the lazy to its initial state.
            lazy.Reset();
            Assert.True(cached.Disposed);
            Assert.Equal(AsyncLazyState.Initial, lazy.State);
        }

        [Fact]
        public async Task AtomicSemaphoreAndErrorHelpersKeepTheirContracts()
        {
            var counter = new Atomic<int>(0);
            // Fifty concurrent increments must reach 50, which shows Mutate applies each change
            // atomically.
            await Task.WhenAll(Enumerable.Range(0, 50).Select(_ => Task.Run(() => counter.Mutate((in int v) => v + 1))));
            Assert.Equal(50, counter.Get());
            // This overload returns the new value, 51, and gives back the previous one, 50.
            Assert.Equal(51, counter.Mutate((in int v) => v + 1, out var previous));
            Assert.Equal(50, previous);
            // Exchange stores 7 and returns the value it replaced, 51.
            Assert.Equal(51, counter.Exchange(7));

            var semaphore = new SemaphoreSlim(1, 1);
            using (await semaphore.TakeOneAsync())
            {
                // While the outer slot is held, a zero-timeout TryTakeOne fails; disposing its
                // result must not release a slot it never took.
                using (semaphore.TryTakeOne(0, out var taken)) Assert.False(taken);
            }
            using (semaphore.TryTakeOne(0, out var taken)) Assert.True(taken);
            using (semaphore.TakeOne()) Assert.Equal(0, semaphore.CurrentCount);
            // Each helper releases its slot on dispose, so the count returns to 1.
            Assert.Equal(1, semaphore.CurrentCount);

            Exception seen = null;
            // The handler receives the captured exception info; SourceException is the original
            // TimeoutException.
            await Task.FromException(new TimeoutException()).HandleErrors(e => seen = e.SourceException);
            Assert.IsType<TimeoutException>(seen);
            // For a faulted Task<int> the handler's return value becomes the result, e.g. -1.
            Assert.Equal(-1, await Task.FromException<int>(new TimeoutException()).HandleErrors(_ => -1));
            // A task that succeeds keeps its own result, and the handler is not used.
            Assert.Equal(5, await Task.FromResult(5).HandleErrors(_ => -1));
        }
    }

    public class UtilitiesConnectorVersionTests
    {
        [Fact]
        public void VersionsParseCompareAndEqual()
        {
            var version = ConnectorVersion.Parse("3.1.0.45");

            Assert.Equal(new ConnectorVersion(3, 1, 0, 45), version);
            Assert.True(version == new ConnectorVersion(3, 1, 0, 45));
            Assert.False(version == null);
            Assert.True(version != null);
            Assert.True((ConnectorVersion)null == null);
            // A single number parses as a build number alone, equal to FromBuildNumber.
            Assert.Equal(ConnectorVersion.FromBuildNumber(45), ConnectorVersion.Parse("45"));
            // Parsing null returns null instead of throwing, unlike the malformed inputs below.
            Assert.Null(ConnectorVersion.Parse(null));

            // The order goes by build number alone: 44 < 45 and 46 > 45, whatever the leading
            // parts.
            Assert.True(ConnectorVersion.Parse("9.9.9.44") < version);
            Assert.True(ConnectorVersion.Parse("1.0.0.46") > version);
            // For the same reason, "45" compares equal to 3.1.0.45.
            Assert.Equal(0, ConnectorVersion.Parse("45").CompareTo(version));
            // Any version sorts after null.
            Assert.True(version.CompareTo(null) > 0);
        }

        [Theory]
        [InlineData("1.2")]
        [InlineData("1.2.3.x")]
        [InlineData("")]
        public void MalformedVersionsThrowFormatException(string text)
        {
            // Two parts, a non-numeric part or an empty string each throw FormatException.
            Assert.Throws<FormatException>(() => ConnectorVersion.Parse(text));
        }
    }
}
