/*
 * Validates region codes: GetRegion returns its input only when it is exactly "UK", "US" or "CA",
 * and null for anything else, including other casing.
 */
namespace Dorvania.QuickbooksDesktop.Core
{
    public static class RegionHelper
    {
        public const string Default = "UK";
        
        public static string GetRegion(string region)
        {
            return region switch
            {
                Default or "US" or "CA" => region,
                _ => null
            };
        }
    }
}
