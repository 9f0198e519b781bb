using System.ComponentModel;

namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// The possible states of the credit note.
    /// </summary>
    public enum CreditNoteStatus
    {
        /// <summary>
        /// Credit Note is in draft and has not been submitted yet.
        /// </summary>
        [Description("Credit Note is in draft and has not been submitted yet")]
        Draft,

        /// <summary>
        /// Credit Note has been submitted.
        /// </summary>
        [Description("Credit Note has been submitted")]
        Submitted,

        /// <summary>
        /// Credit Note is paid with no amount remaining.
        /// </summary>
        [Description("Credit Note is paid with no amount remaining")]
        Paid,

        /// <summary>
        /// Credit Note has been voided.
        /// </summary>
        [Description("Credit Note has been voided")]
        Void,

        /// <summary>
        /// Credit Note has a remaining amount and some payments have been made.
        /// </summary>
        [Description("Credit Note has a remaining amount and some payments have been made")]
        PartiallyPaid
    }

    /// <summary>
    /// The possible states of the customer. This represents the customer's status in the accounting package, not Dorvania status.
    /// </summary>
    public enum CustomerStatus
    {
        /// <summary>
        /// Status is unknown.
        /// </summary>
        [Description("Status is unknown")]
        Unknown,

        /// <summary>
        /// Customer is active.
        /// </summary>
        [Description("Customer is active")]
        Active,

        /// <summary>
        /// Customer is archived..
        /// </summary>
        [Description("Customer is archived")]
        Archived,
    }


    /// <summary>
    /// The possible states of the invoice.
    /// </summary>
    public enum InvoiceStatus
    {
        /// <summary>
        /// Invoice is in draft and has not be submitted yet.
        /// </summary>
        [Description("Invoice is in draft and has not be submitted yet")]
        Draft,

        /// <summary>
        /// Invoice has been submitted.
        /// </summary>
        [Description("Invoice has been submitted")]
        Submitted,

        /// <summary>
        /// Invoice has been partially paid.
        /// </summary>
        [Description("Invoice has been partially paid")]
        PartiallyPaid,

        /// <summary>
        /// Invoice is paid and has no amount remaining.
        /// </summary>
        [Description("Invoice is paid and has no amount remaining")]
        Paid,

        /// <summary>
        /// Invoice has been voided.
        /// </summary>
        [Description("Invoice has been voided")]
        Void
    }

    /// <summary>
    /// The possible states of the item. This represents the items's status in the accounting package, not the status in Dorvania.
    /// </summary>
    public enum ItemStatus
    {
        /// <summary>
        /// Unknown status
        /// </summary>
        [Description("Unknown status")]
        Unknown,

        /// <summary>
        /// Active status.
        /// </summary>
        [Description("Active status")]
        Active,

        /// <summary>
        /// Archived status
        /// </summary>
        [Description("Archived status")]
        Archived
    }

    /// <summary>
    /// The possible types of the item.
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// Unknown status.
        /// </summary>
        [Description("Unknown status")]
        Unknown,

        /// <summary>
        /// Tracks inventory.
        /// </summary>
        [Description("Tracks inventory")]
        Inventory,

        /// <summary>
        /// Does not tracks inventory.
        /// </summary>
        [Description("Does not tracks inventory")]
        NonInventory,

        /// <summary>
        /// Service type.
        /// </summary>
        [Description("Service type")]
        Service
    }

    /// <summary>
    /// Various types of payments.
    /// </summary>
    public enum PaymentLinkType
    {
        /// <summary>
        /// No type can be determined.
        /// </summary>
        [Description("No type can be determined")]
        Unlinked,

        /// <summary>
        /// An invoice.
        /// </summary>
        [Description("An invoice")]
        Invoice,

        /// <summary>
        /// A credit note.
        /// </summary>
        [Description("A credit note")]
        CreditNote,

        /// <summary>
        /// Anything not categorized.
        /// </summary>
        [Description("Anything not categorized")]
        Other,

        /// <summary>
        /// A refund.
        /// </summary>
        [Description("Refund")]
        Refund,

        /// <summary>
        /// A payment.
        /// </summary>
        [Description("Payment")]
        Payment,

        /// <summary>
        /// A credit balance.
        /// </summary>
        [Description("A credit balance")]
        PaymentOnAccount
    }

    /// <summary>
    /// Types of supplier/customer phone numbers.
    /// </summary>
    public enum PhoneType
    {
        /// <summary>
        /// Don't know.
        /// </summary>
        [Description("Don't know")]
        Unknown,
        
        /// <summary>
        /// Primary number.
        /// </summary>
        [Description("Primary number")]
        Primary,

        /// <summary>
        /// A landline number.
        /// </summary>
        [Description("A landline number")]
        Landline,

        /// <summary>
        /// A mobile number.
        /// </summary>
        [Description("A mobile number")]
        Mobile,

        /// <summary>
        /// A fax number.
        /// </summary>
        [Description("A fax number")]
        Fax,
    }

    /// <summary>
    /// Types of profit and loss reporting.
    /// </summary>
    public enum ProfitAndLossReportingType
    {
        /// <summary>
        /// Unknown type. No FnR configured.
        /// </summary>
        [Description("Unknown type. No FnR configured")]
        Unknown,

        /// <summary>
        /// Accrual based accounting.
        /// </summary>
        [Description("Accrual based accounting")]
        Accrual,

        /// <summary>
        /// Cash based accounting.
        /// </summary>
        [Description("Cash based accounting")]
        Cash
    }

    /// <summary>
    /// Parent reference to a project.
    /// </summary>
    public enum ProjectParentRefType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        [Description("Unknown")]
        Unknown,

        /// <summary>
        /// Parent reference is a customer.
        /// </summary>
        [Description("Customer parent reference")]
        Customer,

        /// <summary>
        /// Parent reference is a supplier.
        /// </summary>
        [Description("Supplier parent reference")]
        Supplier,

        /// <summary>
        /// Parent reference is a project.
        /// </summary>
        [Description("Project parent reference")]
        Project
    }

    /// <summary>
    /// Status of the project.
    /// </summary>
    public enum ProjectStatus
    {
        /// <summary>
        /// Unknown project status.
        /// </summary>
        [Description("Unknown project status")]
        Unknown,

        /// <summary>
        /// Project is active.
        /// </summary>
        [Description("Project is active")]
        Active,

        /// <summary>
        /// Project is archived.
        /// </summary>
        [Description("Project is archived")]
        Archived
    }

    /// <summary>
    /// Current purchase order status.
    /// </summary>
    public enum PurchaseOrderStatus
    {
        /// <summary>
        /// Don't know.
        /// </summary>
        [Description("Don't know")]
        Unknown,

        /// <summary>
        /// Draft state. Still editable.
        /// </summary>
        [Description("Draft state. Still editable")]
        Draft,

        /// <summary>
        /// Open. No longer editable.
        /// </summary>
        [Description("Open. No longer editable")]
        Open,

        /// <summary>
        /// Closed.
        /// </summary>
        [Description("Closed")]
        Closed,

        /// <summary>
        /// Void state.
        /// </summary>
        [Description("Void state")]
        Void
    }

    /// <summary>
    /// The possible statuses of a supplier.
    /// </summary>
    public enum SupplierStatus
    {
        /// <summary>
        /// Unknown status.
        /// </summary>
        [Description("Unknown status")]
        Unknown,

        /// <summary>
        /// Supplier is active.
        /// </summary>
        [Description("Supplier is active")]
        Active,

        /// <summary>
        /// Supplier has been archived.
        /// </summary>
        [Description("Supplier has been archived")]
        Archived
    }

    /// <summary>
    /// Statuses a tracking category.
    /// </summary>
    public enum TrackingCategoryStatus
    {
        /// <summary>
        /// Unknown status.
        /// </summary>
        [Description("Unknown status")]
        Unknown,

        /// <summary>
        /// Active status.
        /// </summary>
        [Description("Active status")]
        Active,

        /// <summary>
        /// Archived status.
        /// </summary>
        [Description("Archived status")]
        Archived
    }

    /// <summary>
    /// Types of tracking categories.
    /// </summary>
    public enum TrackingType
    {
        /// <summary>
        /// Don't know.
        /// </summary>
        [Description("Don't know")]
        Unknown,

        /// <summary>
        /// Tracking costing.
        /// </summary>
        [Description("Tracking costing")]
        Costing,

        /// <summary>
        /// Tracking transaction categories.
        /// </summary>
        [Description("Tracking transaction categories")]
        TransactionCategory
    }

    /// <summary>
    /// The possible types of transaction.
    /// </summary>
    public enum TransactionType
    {
        /// <summary>
        /// Unknown transaction type.
        /// </summary>
        [Description("Unknown transaction type")]
        Unknown,

        /// <summary>
        /// When you add money to your bank account.
        /// </summary>
        [Description("When you add money to your bank account")]
        Credit,

        /// <summary>
        /// When you spend your money.
        /// </summary>
        [Description("When you spend your money")]
        Debit,

        /// <summary>
        /// Interest earned or paid. Depends on whether amount is negative or positive.
        /// </summary>
        [Description("Interest earned or paid. Depends on whether amount is negative or positive")]
        Int,

        /// <summary>
        /// Dividend.
        /// </summary>
        [Description("Dividend")]
        Div,

        /// <summary>
        /// Bank Fee for maintenance or overdraft charges.
        /// </summary>
        [Description("Bank Fee for maintenance or overdraft charges.")]
        Fee,

        /// <summary>
        /// Charge related to a bank transaction.
        /// </summary>
        [Description("Charge related to a bank transaction")]
        SerChg,

        /// <summary>
        /// Bank deposit.
        /// </summary>
        [Description("Bank deposit")]
        Dep,

        /// <summary>
        /// Point of sale withdrawal.
        /// </summary>
        [Description("Point of sale withdrawal")]
        Atm,

        /// <summary>
        /// Point of sale debit or credit.
        /// </summary>
        [Description("Point of sale debit or credit")]
        Pos,

        /// <summary>
        /// Electronic funds transfer.
        /// </summary>
        [Description("Electronic funds transfer")]
        Xfer,

        /// <summary>
        /// Written check.
        /// </summary>
        [Description("Written check")]
        Check,

        /// <summary>
        /// Paied finds via means other than ATM/POS/Xfer.
        /// </summary>
        [Description("Paied finds via means other than ATM/POS/Xfer")]
        Payment,

        /// <summary>
        /// Cash withdrawal.
        /// </summary>
        [Description("Cash withdrawal")]
        Cash,

        /// <summary>
        /// Direct deposit.
        /// </summary>
        [Description("Direct deposit")]
        DirectDep,

        /// <summary>
        /// Automated debit.
        /// </summary>
        [Description("Automated debit")]
        DirectDebit,

        /// <summary>
        /// Repeat payment.
        /// </summary>
        [Description("Repeat payment")]
        RepeatPmt,

        /// <summary>
        /// Other or unclassified.
        /// </summary>
        [Description("Other or unclassified")]
        Other
    }

    /// <summary>
    /// Various types of web links such as container, social, or website.
    /// </summary>
    public enum WebLinkType
    {
        /// <summary>
        /// Unknown web link type.
        /// </summary>
        [Description("Unknown web link type")]
        Unknown,

        /// <summary>
        /// A website.
        /// </summary>
        [Description("Life-cycle container")]
        Website,

        /// <summary>
        /// A social networking site most commonly a linked In type site.
        /// </summary>
        [Description("A social networking site most commonly a linked In type site")]
        Social
    }
}
