/*
 * Names the cost kind of direct transaction; every field and the sparse-delete check come from
 * DirectTransaction.
 */
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// DirectTransaction lists this class as known type 1000.
    /// </summary>
    [DataContract, FieldName("Direct Cost")]
    [Description("")]
    public class DirectCost : DirectTransaction
    {
    }
}
