/*
 * Models a single payment as a dataset entity with amount, currency, type, status and dates. It
 * can turn itself into the lighter PaymentRef that Order.Payments holds, and PaymentRef.ToPayment
 * converts back the other way. PaymentsDataset carries lists of these.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Dorvania.DataContracts.Datasets.DataInterfaces;
    using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
    using Dorvania.Infrastructure.Serialization;

    [DataContract]
    [FieldName("Payment")]
    [Description("A Payment made in a commerce platform")]
    public class Payment: IDatasetEntity
    {

        [DataMember(Order = 100)]
        [FieldName("Id")]
        [Description("The Id of the payment")]
        public string Id { get; set; }

        [DataMember(Order = 200)]
        [FieldName("Amount")]
        [Description("Payment Amount (including gratuity)")]
        public decimal Amount { get; set; }
        
        [DataMember(Order = 300)]
        [FieldName("Currency")]
        [Description("The currency the payment was made in")]
        public string Currency { get; set; }

        [DataMember(Order = 400)]
        [FieldName("Payment Type")]
        [Description("The payment type used")]
        public PaymentType Type { get; set; }

        [DataMember(Order = 500)]
        [FieldName("Status")]
        [Description("Status of the payment")]
        public PaymentStatus Status { get; set; }

        [DataMember(Order = 600)]
        [FieldName("Due Date")]
        [Description("Payment due date")]
        public DateTime DueDate { get; set; }

        [DataMember(Order = 700)]
        [FieldName("Created Date")]
        [Description("Payment creation date")]
        public DateTime CreatedDate { get; set; }
        
        [DataMember(Order = 800)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }
        
        [DataMember(Order = 900)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }

        /// <summary>
        /// Copies each field except ModifiedDate, which stays null on the reference. The value
        /// types become nullable on PaymentRef, and every copied field except DueDate is always
        /// given a value.
        /// </summary>
        public PaymentRef ToPaymentRef()
        {
            // An unset DueDate (DateTime.MinValue) becomes null rather than a minimum date.
            // CreatedDate is copied as it is, even when it holds DateTime.MinValue.
            return new PaymentRef
            {
                Id = this.Id,
                Amount = this.Amount,
                Currency = this.Currency,
                Type = this.Type,
                Status = this.Status,
                DueDate = this.DueDate != default(DateTime) ? this.DueDate : (DateTime?)null,
                CreatedDate = this.CreatedDate,
                SourceModifiedDate = this.SourceModifiedDate
            };
        }
    }
}
