/*
 * Shared shape for dataset records: a string identifier plus two optional modification timestamps.
 */
using System;

namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetEntity
    {
        string Id { get; set; }
        DateTime? ModifiedDate { get; set; }
        DateTime? SourceModifiedDate { get; set; }
    }
}
