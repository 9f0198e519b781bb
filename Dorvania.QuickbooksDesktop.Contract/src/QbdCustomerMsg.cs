namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using System;

	#endregion

    /// <summary>
    /// Listed entry with a list id, timestamps, an edit sequence, a name and an active flag. Every
    /// value is nullable, so an unset field stays null and is not read as false.
    /// </summary>
    public class QbdCustomerMsg
    {
		#region Properties

		/// <summary>
		/// Gets or sets list id.
		/// </summary>
        public string ListID { get; set; }
		/// <summary>
		/// Gets or sets Time Created.
		/// </summary>
        public DateTime? TimeCreated { get; set; }
		/// <summary>
		/// Gets or sets TimeModified.
		/// </summary>
        public DateTime? TimeModified { get; set; }
		/// <summary>
		/// Gets or sets EditSequence.
		/// </summary>
        public string EditSequence { get; set; }
		/// <summary>
		/// Gets or sets name
		/// </summary>
        public string Name { get; set; }
		/// <summary>
		/// Gets or sets IsActive
		/// </summary>
        public bool? IsActive { get; set; }

		#endregion
	}
}
