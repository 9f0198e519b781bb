/*
 * Requires every dataset to expose a settable contract version string.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDataset
    {
        string ContractVersion { get; set; }
    }
}
