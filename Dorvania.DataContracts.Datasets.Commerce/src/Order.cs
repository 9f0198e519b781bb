/*
 * Models one sale as a dataset entity: identifiers, country and currency, created and closed
 * timestamps, order-level monetary totals, and nested line items, payment references, service
 * charges and a customer reference. The totals are plain settable decimals that nothing here
 * derives from the line items, so keeping them consistent is left to the code that fills them.
 * Payments are held as PaymentRef, which Payment.ToPaymentRef and PaymentRef.ToPayment convert to
 * and from Payment. OrdersDataset carries the list of orders.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.Datasets.Commerce
{
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Dorvania.DataContracts.Datasets.DataInterfaces;
    using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
    using Dorvania.Infrastructure.Serialization;

    /// <summary>
    /// An order represents a sale and includes the products sold and the payments used
    /// </summary>
    [DataContract]
    [FieldName("Order")]
    [Description("Orders are sales which include the products sold and the payments used")]
    public class Order: IDatasetEntity
    {
        [DataMember(Order = 100)]
        [FieldName("Order ID")]
        [Description("The identifier for the order, unique for the company")]
        public string Id { get; set; }
        
        [DataMember(Order = 200)]
        [FieldName("Order Number")]
        [Description("The number for the order")]
        public string OrderNumber { get; set; }
        
        [DataMember(Order = 300)]
        [FieldName("Country")]
        [Description("The country the order originated in")]
        public string Country { get; set; }
        
        [DataMember(Order = 400)]
        [FieldName("Currency")]
        [Description("The currency the order originated in")]
        public string Currency { get; set; }
        
        [DataMember(Order = 500)]
        [FieldName("CreatedDate")]
        [Description("The timestamp of the order")]
        public DateTime CreatedDate { get; set; }
        
        /// <summary>
        /// Nullable, so an order without a close time carries null. CreatedDate, by contrast, is
        /// non-nullable and reads DateTime.MinValue when never set.
        /// </summary>
        [DataMember(Order = 600)]
        [FieldName("ClosedDate")]
        [Description("The timestamp of the order")]
        public DateTime? ClosedDate { get; set; }
        
        /// <summary>
        /// Tax and discounts are already inside this figure, so TotalTaxAmount and TotalDiscount
        /// are breakdowns of it, not amounts to add on top. For example, a TotalAmount of 120 with
        /// a TotalTaxAmount of 20 is 100 before tax.
        /// </summary>
        [DataMember(Order = 700)]
        [FieldName("TotalAmount")]
        [Description("The total amount (including tax and discounts) of the order")]
        public decimal TotalAmount { get; set; }
        
        /// <summary>
        /// Kept apart from TotalAmount; nothing here subtracts it.
        /// </summary>
        [DataMember(Order = 800)]
        [FieldName("TotalRefund")]
        [Description("The total amount refunded by a merchant on an order")]
        public decimal TotalRefund { get; set; }

        [DataMember(Order = 900)]
        [FieldName("TotalTaxAmount")]
        [Description("The total tax of the order")]
        public decimal TotalTaxAmount { get; set; }
        
        [DataMember(Order = 1000)]
        [FieldName("TotalDiscount")]
        [Description("The total discount of the order")]
        public decimal TotalDiscount { get; set; }
        
        [DataMember(Order = 1100)]
        [FieldName("TotalGratuity")]
        [Description("The total gratuity of the order")]
        public decimal TotalGratuity { get; set; }
        
        /// <summary>
        /// Each OrderLineItem has its own quantity, price, tax and discount allocations; like the
        /// other lists on Order, this one is null until assigned.
        /// </summary>
        [DataMember(Order = 1200)]
        [FieldName("Products")]
        [Description("The line items on this order")]
        public List<OrderLineItem> OrderLineItems { get; set; }
        
        /// <summary>
        /// Stores PaymentRef entries, whose value fields are nullable so a reference can carry
        /// little more than an Id; Payment.ToPaymentRef builds one from a full Payment.
        /// </summary>
        [DataMember(Order = 1300)]
        [FieldName("Payments")]
        [Description("The payments for this order")]
        public List<PaymentRef> Payments { get; set; }
        
        [DataMember(Order = 1400)]
        [FieldName("ServiceCharges")]
        [Description("The service charges for this order ")]
        public List<ServiceCharge> ServiceCharges { get; set; }

        /// <summary>
        /// Carries only an id and a name; the full record is the Customer whose Id matches.
        /// </summary>
        [DataMember(Order = 1500)]
        [FieldName("Customer Ref")]
        [Description("Reference to the customer on the order")]
        public CustomerRef CustomerRef { get; set; }
        
        [DataMember(Order = 1600)]
        [FieldName("Modified Date")]
        [ModifiedDateDescription]
        public DateTime? ModifiedDate { get; set; }
        
        [DataMember(Order = 1700)]
        [FieldName("Source Modified Date")]
        [SourceModifiedDateDescription]
        public DateTime? SourceModifiedDate { get; set; }
    }
}
