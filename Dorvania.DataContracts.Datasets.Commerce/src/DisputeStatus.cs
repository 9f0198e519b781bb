namespace Dorvania.DataContracts.Datasets.Commerce
{
    /// <summary>
    ///     The state the dispute is in
    /// </summary>
    public enum DisputeStatus
    {
        /// <summary>
        /// Zero and default; members are numbered by position, so inserting one shifts every later
        /// value.
        /// </summary>
        Unknown,

        Won,

        Lost,

        Accepted,

        Processing,

        ChargeRefunded,

        EvidenceRequired,

        InquiryEvidenceRequired,

        InquiryProcessing,

        InquiryClosed,

        WaitingThirdParty
    }
}
