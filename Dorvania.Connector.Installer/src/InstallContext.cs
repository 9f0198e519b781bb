/*
 * Holds the state that every step of one install or update run shares: company or client, install
 * directory, dialog service, update flag, backup directory, typed custom values and cleanup
 * actions. Steps read and write it as the run proceeds. The actions registered with
 * AddCleanupAction run once, when RunCleanup or Dispose is first called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dorvania.Connector.Installer.Models;
using Dorvania.Connector.Utilities;

namespace Dorvania.Connector.Installer
{
    public partial class InstallContext : IDisposable
    {
        /// <summary>
        /// Keyed by key object. InstallContextKey does not override equality, so lookups match by
        /// reference, and two keys with the same name are distinct.
        /// </summary>
        private readonly Dictionary<IInstallContextKey, object> _customValues = new Dictionary<IInstallContextKey, object>();
        private readonly List<Action> _cleanupActions = new List<Action>();
        private bool _alreadyDisposed;
        private IInstallerClientDetails? _client;

        public Guid? CompanyId { get; set; }
        public IInstallerCompanyDetails? Company { get; set; }
        /// <summary>
        /// A client set through SetClient takes precedence over the company's client details.
        /// </summary>
        public IInstallerClientDetails? Client => _client ?? Company?.ClientDetails;
        public Guid? ClientId => Client?.Id;
        public string? InstallDirectoryPath { get; set; }
        public IDialogService? DialogService { get; set; }
        
        public bool IsUpdating { get; set; }
        public string? BackupDir { get; set; }

        public void SetValue<T>(InstallContextKey<T> key, T value) => _customValues[key] = value!;
        public bool TryGetValue<T>(InstallContextKey<T> key, [MaybeNullWhen(false)] out T value)
        {
            if (_customValues.TryGetValue(key, out object? val))
            {
                // Values stored through SetValue with this same key are already of type T.
                value = (T) val;
                return true;
            }

            value = default!;
            return false;
        }

        public void AddCleanupAction(Action action) => _cleanupActions.Add(action);

        public void RunCleanup() => Dispose(true);
        protected virtual void Dispose(bool disposing)
        {
            if (!_alreadyDisposed)
            {
                LinkedList<Exception> exceptions = new LinkedList<Exception>();
                
                if (disposing) // dispose actions only if 'disposing' is true
                {
                    // Actions run in the order they were added. Each failure is collected so that
                    // later actions still run, and all failures are thrown together once every
                    // action has run.
                    foreach (Action action in _cleanupActions)
                    {
                        try
                        {
                            action();
                        }
                        catch (Exception ex)
                        {
                            exceptions.AddLast(ex);
                        }
                    }
                }
                // This is set before any exception is thrown, so a second RunCleanup or Dispose
                // does nothing and each action runs at most once.
                _alreadyDisposed = true;
                
                if (exceptions.Any())
                    throw new AggregateException(exceptions);
            }
            
        }

        internal void SetClient(IInstallerClientDetails client) => _client = client;

        public void Dispose()
        {
            Dispose(true);
            
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
    }
}
