/*
 * Host details kept as public fields; nullable IsAutomaticLogin keeps unset apart from false.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdHost
    {
		#region Variables

		public string Country;
        public bool? IsAutomaticLogin;
        public string MajorVersion;
        public string MinorVersion;
        public string ProductName;

		#endregion
    }
}
