// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Dorvania.DataContracts.Datasets.DataInterfaces;
    using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
    using Dorvania.Infrastructure.Serialization;

    /// <summary>
    /// Mirrors Payment with every value-type field nullable, so a reference can carry an Id with
    /// the rest unknown. It also implements IDatasetEntity, and it is the type Order.Payments
    /// stores.
    /// </summary>
    [DataContract]
    [FieldName("PaymentRef")]
    [Description("A reference to a Payment made in a commerce platform")]
    public class PaymentRef : IDatasetEntity
    {
        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("The Id of the payment")]
        public string Id { get; set; }

        /// <summary>
        /// Null means the amount is unknown; ToPayment turns that null into 0.
        /// </summary>
        [DataMember(Order = 200)]
        [FieldName("Amount")]
        [Description("Payment Amount (including gratuity)")]
        public decimal? Amount { get; set; }
        
        [DataMember(Order = 300)]
        [FieldName("Currency")]
        [Description("The currency the payment was made in")]
        public string Currency { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Payment Type")]
        [Description("The payment type used")]
        public PaymentType? Type { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Status")]
        [Description("Status of the payment")]
        public PaymentStatus? Status { get; set; }

        [DataMember(Order = 600)]
        [FieldName("Due Date")]
        [Description("Payment due date")]
        public DateTime? DueDate { get; set; }

        [DataMember(Order = 700)]
        [FieldName("Created Date")]
        [Description("Payment creation date")]
        public DateTime? CreatedDate { get; set; }
        
        /// <summary>
        /// Neither conversion method copies this field, so a value here comes from code that
        /// assigns it directly.
        /// </summary>
        [DataMember(Order = 800)]
        [FieldName("Modified Date")]
        [Description("The date the record was last updated in the system cache")]
        public DateTime? ModifiedDate { get; set; }
        
        [DataMember(Order = 900)]
        [FieldName("Source Modified Date")]
        [Description("The date the record was last changed in the originating system")]
        public DateTime? SourceModifiedDate { get; set; }        
        
        /// <summary>
        /// Builds a Payment by replacing each null with its type's default value; ModifiedDate is
        /// not carried over.
        /// </summary>
        public Payment ToPayment()
        {
            // A ref with only Id set gives Amount 0, Type and Status their default values, and
            // DueDate and CreatedDate DateTime.MinValue. Calling ToPaymentRef on that Payment
            // returns DueDate null but CreatedDate DateTime.MinValue, so a null CreatedDate does
            // not survive the round trip.
            return new Payment
            {
                Id = this.Id,
                Amount = this.Amount ?? default,
                Currency = this.Currency,
                Type = this.Type ?? default,
                Status = this.Status ?? default,
                DueDate = this.DueDate ?? default,
                CreatedDate = this.CreatedDate ?? default,
                SourceModifiedDate = this.SourceModifiedDate
            };
        }
    }
}
