/*
 * Parses command-line switches into a set of options and writes them back as text. Parse walks the
 * arguments once. Slash arguments set the update and show flags or pick which company list is
 * active. Each bare argument goes through AddCompany, which stores a valid Guid as a
 * CompanyInstall marked install or remove and keeps any other string as an error. ToString emits
 * the show, update, install, remove and error groups in that fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dorvania.QuickbooksDesktop.Core
{
    public sealed class CommandOptions
    {
        private readonly List<CompanyInstall> _installCompanies = new List<CompanyInstall>();
        private readonly List<string> _errorCompanies = new List<string>();

        /// <summary>
        /// Written only by Show and read only by ToString; nothing else exposes it.
        /// </summary>
        private bool _showConnector;

        public bool IsUpdateOnly { get; private set; }

        public IReadOnlyList<CompanyInstall> InstallCompanies => _installCompanies;

        /// <summary>
        /// An update switch suppresses adding companies even when valid ids were parsed.
        /// </summary>
        public bool IsAddingCompanies => InstallCompanies.Any() && !IsUpdateOnly;

        private void UpdateOnly()
        {
            IsUpdateOnly = true;
        }

        public CommandOptions Show()
        {
            _showConnector = true;
            return this;
        }

        internal CommandOptions AddCompany(string companyId, bool install)
        {

            // Valid ids are stored as Guids, so ToString prints them in lowercase hyphenated form
            // whatever form was typed, while invalid strings are kept as typed for the error
            // group.
            if (Guid.TryParse(companyId, out var result))
            {
                _installCompanies.Add(new CompanyInstall(result, install));
            } 
            else
            {
                _errorCompanies.Add(companyId);
            }

            return this;
        }

        /*
         * /u -> update
         * /s -> show
         *
         * /i c7cc3323-0a1b-44c8-a83c-7534d4cdba1f fa27ad02-1ce1-4f43-81b1-b9d00cbfb913 -> Install companies
         * /r c7cc3323-0a1b-44c8-a83c-7534d4cdba1f fa27ad02-1ce1-4f43-81b1-b9d00cbfb913 -> Remove companies
         * /e c7cc3323-0a1b-44c8-a83c-7534d4cdba1f fa27ad02-1ce1-4f43-81b1-b9d00cbfb913 -> Invalid companies or no login information
         *
         * Example of parsing:
         * 
         * /u
         * /s
         * /i c7cc3323-0a1b-44c8-a83c-7534d4cdba1f fa27ad02-1ce1-4f43-81b1-b9d00cbfb913 -> yes
         * /r c7cc3323-0a1b-44c8-a83c-7534d4cdba1f fa27ad02-1ce1-4f43-81b1-b9d00cbfb913 -> no
         */

        public static CommandOptions Parse( string[] args)
        {
            CommandOptions configuration = new CommandOptions();

            // Once a switch turns one of these on it stays on until the other list switch, so
            // any later bare argument is added to the list named last.
            bool readCompaniesInstalledYes = false;
            bool readCompaniesInstalledNo = false;
            
            // A bare argument that arrives before any /i or /r switch is ignored.
            foreach (var argument in args)
            {
                // Switches match by Contains, so letters combine and are case-sensitive: "/us"
                // sets both update and show, "/ir" leaves the remove list active because its check
                // runs last, and "/U" does nothing.
                if (argument.StartsWith("/"))
                {
                    if (argument.Contains("u")) configuration.UpdateOnly();
                    if (argument.Contains("s")) configuration.Show();
                    if (argument.Contains("i")) { readCompaniesInstalledYes = true; readCompaniesInstalledNo = false; }
                    if (argument.Contains("r")) { readCompaniesInstalledNo = true; readCompaniesInstalledYes = false; }
                }
                else
                {
                    // Only one of the two lists is active at a time, so an id is added once.
                    if (readCompaniesInstalledYes) configuration.AddCompany(argument, true);
                    if (readCompaniesInstalledNo) configuration.AddCompany(argument, false);
                }
            }

            return configuration;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            if (_showConnector)
            {
                sb.Append(" /s ");
            }

            if (IsUpdateOnly)
            {
                sb.Append(" /u ");
            }

            // Install ids always come before remove ids in the output, whatever order they were
            // parsed in.
            var validCompanyInstalled = _installCompanies.Where(c => c.Installed).ToArray();
            if (validCompanyInstalled.Any())
            {
                sb.Append(" /i ");
                foreach (var i in validCompanyInstalled)
                {
                    sb.Append(i.CompanyId + " ");
                }
            }

            var validCompanyNotInstalled = _installCompanies.Where(c => c.Installed == false).ToArray();
            if (validCompanyNotInstalled.Any())
            {
                sb.Append(" /r ");
                foreach (var i in validCompanyNotInstalled)
                {
                    sb.Append(i.CompanyId + " ");
                }
            }

            // Trimming applies to the output only; the stored error strings stay as given.
            var invalidCompanies = _errorCompanies.Select(e => e.Trim()).ToArray();
            if (invalidCompanies.Any())
            {
                sb.Append(" /e ");
                foreach (var i in invalidCompanies)
                {
                    sb.Append(i + " ");
                }
            }

            // Each group is padded on both sides, so Trim only strips the ends: " /s " followed by
            // " /u " gives "/s  /u" with a double space inside.
            return sb.ToString().Trim();
        }
        
        /// <summary>
        /// An immutable pair of a company Guid and whether it was listed after /i (true) or /r
        /// (false).
        /// </summary>
        public readonly struct CompanyInstall
        {
            public Guid CompanyId { get; }

            public bool Installed { get; }

            internal CompanyInstall(Guid companyId, bool installed)
            {
                CompanyId = companyId;
                Installed = installed;
            }
        }

    }
}
