using System;

namespace Dorvania.Connector.Utilities.Wpf.Resources
{
	/// <summary>
	/// Dorvania branding images shipped as resources of this assembly.
	/// </summary>
	public static class DorvaniaBranding
	{
		public static Uri DorvaniaLogoAbstractOnWhite_ico { get; } = WpfUtilities.GetPackUri("Resources/DorvaniaLogoAbstractOnWhite.ico");
	}
}
