/*
 * Names the income kind of direct transaction; every field and the sparse-delete check come from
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
    /// DirectTransaction lists this class as known type 2000.
    /// </summary>
    [DataContract, FieldName("Direct Income")]
    [Description("")]
    public class DirectIncome : DirectTransaction
    {

    }
}
