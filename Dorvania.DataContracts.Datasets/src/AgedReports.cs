/*
 * Holds the result shapes for aged creditor and aged debtor queries, which nest the same way. Each
 * has one entry per supplier or customer, then one AgedCurrencyOutstanding per currency, then
 * AgedOutstandingAmount buckets. Each bucket spans a date range and carries an amount and a named
 * breakdown in AgedOutstandingAmountDetail. Creditor and debtor entries differ only in their Id
 * and Name members and share the currency and bucket types below them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.DataSets
{
    [DataContract]
    public class AgedCreditorQueryResult
    {
        [DataMember(Order = 100)]
        public List<AgedCreditorOutstanding> AgedCreditorOutstanding { get; set; }
    }

    [DataContract]
    public class AgedCreditorOutstanding
    {
        [DataMember(Order = 100)]
        public string SupplierId { get; set; }
        [DataMember(Order = 200)]
        public string SupplierName { get; set; }
        [DataMember(Order = 300)]
        public ICollection<AgedCurrencyOutstanding> AgedCurrencyOutstanding { get; set; }
    }

    [DataContract]
    public class AgedDebtorsQueryResult
    {
        [DataMember(Order = 100)]
        public ICollection<AgedDebtorOutstanding> AgedDebtorOutstanding { get; set; }
    }

    [DataContract]
    public class AgedDebtorOutstanding
    {
        [DataMember(Order = 100)]
        public string CustomerId { get; set; }
        [DataMember(Order = 200)]
        public string CustomerName { get; set; }
        [DataMember(Order = 300)]
        public ICollection<AgedCurrencyOutstanding> AgedCurrencyOutstanding { get; set; }
    }

    [DataContract]
    public class AgedCurrencyOutstanding
    {
        [DataMember(Order = 100)]
        public string Currency { get; set; }
        [DataMember(Order = 200)]
        public ICollection<AgedOutstandingAmount> AgedOutstandingAmounts { get; set; }
    }

    [DataContract]
    public class AgedOutstandingAmount
    {
        /// <summary>
        /// FromDate is nullable while ToDate is not, so every bucket has an end date but may lack a
        /// start date.
        /// </summary>
        [DataMember(Order = 100)]
        public DateTime? FromDate { get; set; }
        [DataMember(Order = 200)]
        public DateTime ToDate { get; set; }
        [DataMember(Order = 300)]
        public decimal Amount { get; set; }
        [DataMember(Order = 400)]
        public List<AgedOutstandingAmountDetail> Details { get; set; }
    }
    
    [DataContract]
    public class AgedOutstandingAmountDetail
    {
        /// <summary>
        /// Name labels one part of a bucket's breakdown, paired with its own Amount.
        /// </summary>
        [DataMember(Order = 100)]
        public string Name { get; set; }
        
        [DataMember(Order = 200)]
        public decimal Amount { get; set; }
    }
}
