using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    ///     Bill payments dataset contract
    /// </summary>
    [DataContract]
    public class BillPaymentsDataset : IDataset
    {
        /// <summary>
        ///     A collection of bill payments
        /// </summary>
        [DataMember(Order = 1)]
        [FieldName("Bill Payments")]
        [Description("A collection of reconciliation items for the 'accounts payable' accounts (suppliers)")]
        public List<BillPayment> BillPayments { get; set; }

        /// <summary>
        ///     The version of the contract the dataset adheres to.
        /// </summary>
        [DataMember(Order = 2)]
        [FieldName("Dorvania Data Standard Version")]
        [ContractVersionDescription]
        public string ContractVersion { get; set; }

        /// <summary>
        /// Instantiates a new instance of the <see cref="BillPaymentsDataset"/> contract
        /// </summary>
        public BillPaymentsDataset()
        {
            // Start with an empty list so callers can add payments without a null check.
            // DataContractSerializer does not run constructors, so a deserialized dataset whose
            // payload omits the collection can still hold null here.
            BillPayments = new List<BillPayment>();
        }
    }
}
