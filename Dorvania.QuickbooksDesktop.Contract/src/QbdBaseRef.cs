namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Reference to another record by type and name only; it carries no id.
    /// </summary>
    public sealed class QbdBaseRef
    {
        /// <summary>
        /// Optional. Name of the Quick Books entity.
        /// </summary>
        public string Type { get; set; }

        public string Name { get; set; }
    }
}
