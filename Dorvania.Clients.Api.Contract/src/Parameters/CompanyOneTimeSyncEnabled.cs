/*
 * Carries one nullable flag, so null stays distinct from an explicit false.
 */
namespace Dorvania.Clients.Api.Contract.Parameters
{
    public class CompanyOneTimeSyncEnabled
    {
	    public bool? OneTimeSyncEnabled { get; set; }
    }
}
