/*
 * Parses the installer's command line into a verb, a client id and a connector id. Parse walks the
 * arguments once. Arguments starting with -- are named options that consume the next argument as
 * their value. The others fill positions 0 (verb), 1 (client id) and 2 (connector id) in order.
 * Later assignments overwrite earlier ones, so in install --client G1 G2 the client id ends up as
 * G2. Unknown names, a fourth positional argument or an unrecognised verb throw
 * InvalidOperationException, and a malformed GUID makes Guid.Parse throw.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Installer
{
    internal class InstallerArgs
    {
        public InstallerArgs()
        {
        }

        public InstallerArgs(InstallerVerb verb, Guid? clientId, Guid? connectorId)
        {
            Verb = verb;
            ClientId = clientId;
            ConnectorId = connectorId;
        }

        public InstallerVerb Verb { get; private set; }

        public Guid? ClientId { get; private set; }

        public Guid? ConnectorId { get; private set; }

        public static InstallerArgs Parse(string[] args)
        {
            // With no arguments this object is returned unchanged: Verb is Default, the same value
            // as Install, and both ids are null.
            var result = new InstallerArgs();

            var iPositional = 0;
            for (var iArg = 0; iArg < args.Length; iArg++)
            {
                var thisArg = args[iArg];

                if (thisArg.StartsWith("--"))
                {
                    // The lambda increments the loop's own index, so the loop skips the value it
                    // reads; a named option given last makes args[++iArg] throw
                    // IndexOutOfRangeException.
                    ParseNamedArg(result, thisArg, () => args[++iArg]);
                }
                else
                {
                    ParsePositionalArg(result, thisArg, iPositional++);
                }
            }
            
            return result;
        }

        private static void ParseNamedArg(InstallerArgs result, string thisArg, Func<string> getNextValue)
        {
            switch (thisArg)
            {
                case "--client":
                    result.ClientId = Guid.Parse(getNextValue());
                    break;
                case "--connector":
                    result.ConnectorId = Guid.Parse(getNextValue());
                    break;
                default:
                    throw new InvalidOperationException($"Unrecognised named argument: '{thisArg}'");
            }
        }

        private static void ParsePositionalArg(InstallerArgs result, string thisArg, int iPositional)
        {
            switch (iPositional)
            {
                case 0:
                    result.Verb = thisArg.ToLower() switch
                    {
                        "update" => InstallerVerb.Update,
                        "install" => InstallerVerb.Default,
                        _ => throw new InvalidOperationException($"Unrecognised argument given to installer: '{thisArg}'. Expected 'update' or 'install'.")
                    };
                    break;
                case 1:
                    result.ClientId = Guid.Parse(thisArg);
                    break;
                case 2:
                    result.ConnectorId = Guid.Parse(thisArg);
                    break;
                default:
                    throw new InvalidOperationException($"Unrecognised positional argument: '{thisArg}'");
            }
        }
    }
}
