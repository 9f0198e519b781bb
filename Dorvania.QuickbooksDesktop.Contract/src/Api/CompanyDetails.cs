/*
 * Holds a company's identity, install flag and client details, and checks that both identifiers
 * are set and the client has a name.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract.Api
{
    public sealed class CompanyDetails
    {
        public ClientDetails ClientDetails { get; set; }
        public Guid Id { get; set; }
        public bool Install { get; set; }
        public string Name { get; set; }

        public bool IsValid()
        {
            return !IsNotValid();
        }

        private bool IsNotValid()
        {
            // A null ClientDetails gives a null Name, so the && chain stops before
            // ClientDetails.Id is read and the company is not valid.
            return
            !(
                !string.IsNullOrEmpty(ClientDetails?.Name) &&
                Id != default &&
                ClientDetails.Id != default
            );
        }
    }
}
