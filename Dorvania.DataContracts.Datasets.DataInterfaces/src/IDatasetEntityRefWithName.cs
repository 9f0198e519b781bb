/*
 * Extends the identifier-only reference with a settable name string.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetEntityRefWithName : IDatasetEntityRef
    {
        string Name { get; set; }
    }
}
