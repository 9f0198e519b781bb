/*
 * Lists the kinds of platform transaction that Transaction.Type can hold. Members take implicit
 * values by position, so inserting one mid-list renumbers every later member.
 */
namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///  Type of platform transaction
    /// </summary>
    public enum PlatformTransactionType
    {
        /// <summary>
        /// First member, value 0, so an unset Type reads as Unknown.
        /// </summary>
        Unknown,

        CardPayment,

        CardRefund,

        BankAccountVerification,

        Payout,

        FailedPayout,

        Cashback,

        CashbackPayout,

        VoucherActivation,

        EmoneyTransfer,

        Referral,

        FrozenFunds,

        FeeDiscountRevocation,

        CardPaymentFee,

        CardPaymentFeeRefund,

        Advance,

        AdvanceFee,

        AdvanceDownpayment,

        AdvanceFeeDownpayment,

        SubscriptionCharge,

        InvoicePayment,

        InvoicePaymentFee,

        Adjustment
    }
}
