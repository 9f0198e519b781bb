/*
 * Pairs a platform key with an Enabled flag in one parameter object.
 */
namespace Dorvania.Clients.Api.Contract.Parameters
{
	public class AccountingPlatformEnabled 
	{
		public bool Enabled { get; set; }
		public string PlatformKey { get; set; }
	}
}
