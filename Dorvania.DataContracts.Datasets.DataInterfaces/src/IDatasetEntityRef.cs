/*
 * Minimal reference to another dataset record that holds only its string identifier.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetEntityRef
    {
        string Id { get; set; }
    }
}
