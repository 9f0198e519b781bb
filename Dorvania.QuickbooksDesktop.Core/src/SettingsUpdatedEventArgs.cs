/*
 * An event argument type that carries no data beyond the base EventArgs.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Core
{
    public class SettingsUpdatedEventArgs : EventArgs
    {
        public SettingsUpdatedEventArgs() { }
    }
}
