/*
 * Pairs a payment's total amount with an enumerable of lines, each carrying its own links.
 */
using System.Collections.Generic;

namespace Dorvania.DataContracts.Datasets.DataInterfaces
{
    public interface IDatasetPayment
    {
        decimal TotalAmount { get; }
        IEnumerable<IDatasetPaymentLine> Lines { get; }
    }
}
