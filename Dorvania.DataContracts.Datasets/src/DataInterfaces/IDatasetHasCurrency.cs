/*
 * Gives a dataset a readable and writable Currency string, with no format enforced here.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasCurrency
    {
        string Currency { get; set; }
    }
}
