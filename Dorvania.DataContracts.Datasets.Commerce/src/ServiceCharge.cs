/*
 * Describes one service charge on a purchase: description, total including tax, tax rate and
 * amount, how many times it applies, and a ServiceChargeType. The amounts are stored as given;
 * nothing here derives TaxAmount from TotalAmount and TaxPercentage or checks that they agree.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Dorvania.Infrastructure.Serialization;

namespace Dorvania.DataContracts.Datasets.Commerce
{
    [DataContract]
    [FieldName("Service Charge")]
    [Description("A service charge associated with the purchase")]
    public class ServiceCharge
    {
        [DataMember(Order = 100)]
        [FieldName("Description")]
        [Description("The description of the service charge")]
        public string Description { get; set; }

        /// <summary>
        /// Includes tax, so the net part is TotalAmount minus TaxAmount; for example, 125 with a
        /// TaxAmount of 25 leaves 100.
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("TotalAmount")]
        [Description("Service charge total amount inc of tax")]
        public decimal TotalAmount { get; set; }

        [DataMember(Order = 300)]
        [FieldName("Tax Percentage")]
        [Description("Tax Percentage of the service charge")]
        public decimal TaxPercentage { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Tax Amount")]
        [Description("Tax Amount of the service charge")]
        public decimal TaxAmount { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Quantity")]
        [Description("The number of times the charge is charged")]
        public int Quantity { get; set; }

        /// <summary>
        /// Defaults to Unknown when unset.
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("Type")]
        [Description("The type of the service charge")]
        public ServiceChargeType Type { get; set; }
    }
}
