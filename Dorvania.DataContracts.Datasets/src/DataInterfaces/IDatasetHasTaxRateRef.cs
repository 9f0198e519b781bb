/*
 * Gives a dataset a settable TaxRateRef, which IDatasetLineItem inherits.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasTaxRateRef
    {
        TaxRateRef TaxRateRef { get; set; }
    }
}
