using System;
using System.Collections.Generic;
using Dorvania.QuickbooksDesktop.Contract.Interfaces;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Customer or job record. Every field is nullable, so an absent element stays null.
    /// </summary>
    public sealed class QbdCustomer : IHasCurrencyRef, IHaveSalesTaxCodeRef, IHasQbdContractType
    {
        public string Id { get; set; }

        public string AccountNumber { get; set; }

        public IEnumerable<QbdBaseRef> AdditionalContactRefs { get; set; }

        public IEnumerable<QbdAdditionalNotes> AdditionalNotes { get; set; }

        public string AltContact { get; set; }

        public string AltPhone { get; set; }

        /// <summary>
        /// Balance of this customer alone; TotalBalance also covers its jobs.
        /// </summary>
        public double? Balance { get; set; }

        public QbdAddress BillAddress { get; set; }

        public QbdAddressBlock BillAddressBlock { get; set; }

        public string Cc { get; set; }

        /// <summary>
        /// Class defines which "team" a user is associated with 
        /// (for instance, if your company is organized into regions, 
        /// class could designate that a customer is pertinent to the 
        /// East, West or South region)
        /// </summary>
        public QbdBaseRef ClassRef { get; set; }

        public string CompanyName { get; set; }

        public string Contact { get; set; }

        public IEnumerable<QbdContact> Contacts { get; set; }

        public QbdCreditCardInfo CreditCardInfo { get; set; }

        /// <summary>
        /// Nullable, so no limit reads as null rather than 0.
        /// </summary>
        public double? CreditLimit { get; set; }

        public QbdBaseRef CurrencyRef { get; set; }

        public QbdBaseRef CustomerTypeRef { get; set; }

        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }

        public string DeliveryMethod { get; set; }

        /// <summary>
        /// Must be sent back unchanged with a modify request.
        /// </summary>
        public string EditSequence { get; set; }

        public string Email { get; set; }

        public string ExternalGuid { get; set; }
        
        public string Fax { get; set; }

        public string FirstName { get; set; }

        /// <summary>
        /// The name of the customer together with the names of all its parent customers, each separated by a colon.
        /// (e.g.  Example Bank:Accounting:Document Review). 
        /// This does not include :SubCust. Hidden if "Show Accounts by Company Contact Information" is enabled in QuickBooks
        /// </summary>
        public string FullName { get; set; }

        public bool? IsActive { get; set; }

        /// <summary>
        /// Whether statements go to the parent customer named by ParentRef.
        /// </summary>
        public bool? IsStatementWithParent { get; set; }

        public QbdBaseRef ItemSalesTaxRef { get; set; }

        public string JobDesc { get; set; }

        public DateTime? JobEndDate { get; set; }

        public DateTime? JobProjectedEndDate { get; set; }

        public DateTime? JobStartDate { get; set; }

        public string JobStatus { get; set; }

        public string JobTitle { get; set; }

        public QbdBaseRef JobTypeRef { get; set; }

        public string LastName { get; set; }

        public string MiddleName { get; set; }

        public string Mobile { get; set; }

        /// <summary>
        /// This name is only the name of the customer (for instance Document Review ), 
        /// not the name of the customer together with the names of all its parent customers.
        /// Hidden if "Show Accounts by Company Contact Information" is enabled in QuickBooks
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Maximum 4,000 characters.
        /// </summary>
        public string Notes { get; set; }

        public string Pager { get; set; }

        /// <summary>
        /// Parent customer; together with Sublevel it sets the position in the hierarchy.
        /// </summary>
        public QbdBaseRef ParentRef { get; set; }

        public string Phone { get; set; }

        public string PreferredDeliveryMethod { get; set; }

        public QbdBaseRef PreferredPaymentMethodRef { get; set; }

        public QbdBaseRef PriceLevelRef { get; set; }

        public string PrintAs { get; set; }

        public string ResaleNumber { get; set; }

        public QbdBaseRef SalesRepRef { get; set; }

        public QbdBaseRef SalesTaxCodeRef { get; set; }

        public string SalesTaxCountry { get; set; }

        public string Salutation { get; set; }

        public QbdAddress ShipAddress { get; set; }

        /// <summary>
        /// Free-line form of the ship address, alongside the structured ShipAddress.
        /// </summary>
        public QbdAddressBlock ShipAddressBlock { get; set; }
        /// <summary>
        /// Extra shipping addresses, besides the main ShipAddress.
        /// </summary>
        public IEnumerable<QbdShippingAddress> ShipToAddresses { get; set; }

        /// <summary>
        /// Depth under ParentRef. It is spelled Sublevel here but SubLevel on QbdAccount.
        /// </summary>
        public int? Sublevel { get; set; }

        public string Suffix { get; set; }

        /// <summary>
        /// This tax number is also used for the company Contribution Account Number (CAN) label 
        /// for Canadian versions of QBD.
        /// </summary>
        public string TaxRegistrationNumber { get; set; }

        public QbdBaseRef TermsRef { get; set; }

        public DateTime? TimeCreated { get; set; }

        public DateTime? TimeModified { get; set; }

        /// <summary>
        /// Includes jobs under this customer, while Balance does not.
        /// </summary>
        public double? TotalBalance { get; set; }

        /// <summary>
        /// Fixed to the class name; renaming the class changes the contract type.
        /// </summary>
        public string QbdContractType { get; } = nameof(QbdCustomer);
    }
}
