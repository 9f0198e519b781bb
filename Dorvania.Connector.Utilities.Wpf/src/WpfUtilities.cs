using System;
using System.IO.Packaging;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Dorvania.Connector.Utilities.Wpf
{
	public static class WpfUtilities
	{
		/// <summary>
		/// The pack://application URI of a resource in the calling assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Uri GetPackUri(string path)
		{
			// Reading the scheme registers "pack" with Uri, as WPF does when it starts; without a
			// running application the URI could not be parsed.
			_ = PackUriHelper.UriSchemePack;
			var assemblyName = Assembly.GetCallingAssembly().GetName().Name;
			return new Uri($"pack://application:,,,/{assemblyName};component/{path.TrimStart('/')}", UriKind.Absolute);
		}
	}
}
