/*
 * Classifies an integration; Unknown is the first member, so it is the default.
 */
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
	public enum IntegrationType
	{
		Unknown,
		Accounting,
		Banking,
		Commerce,
		Expense,
		Other
	}
}
