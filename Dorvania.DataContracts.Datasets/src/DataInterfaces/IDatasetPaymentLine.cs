/*
 * A payment line has a non-nullable amount and a sequence of links, and each link's amount and
 * currency rate may be null.
 */
using System.Collections.Generic;

namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetPaymentLine
    {
        decimal Amount { get; }
        IEnumerable<IDatasetPaymentLineLink> Links { get; }

    }

    public interface IDatasetPaymentLineLink
    {
        decimal? Amount { get; }
        decimal? CurrencyRate { get; }


    }
}
