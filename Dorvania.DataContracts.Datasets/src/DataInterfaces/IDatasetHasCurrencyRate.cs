/*
 * Gives a dataset a settable, non-nullable decimal CurrencyRate, unlike IDatasetPaymentLineLink's
 * nullable one.
 */
namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetHasCurrencyRate
    {
        decimal CurrencyRate { get; set; }

    }
}
