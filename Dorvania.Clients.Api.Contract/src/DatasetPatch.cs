/*
 * Names a dataset by Id, with an optional new Status and an error message.
 */
using System;

namespace Dorvania.Clients.Api.Contract
{
    public class DatasetPatch
    {
        public Guid Id { get; set; }

        public DatasetStatus? Status { get; set; }

        public string ErrorMessage { get; set; }
    }
}
