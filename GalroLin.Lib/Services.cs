using System.ServiceModel;
using GalroLin.Lib.Proxies.GalroLinService;

namespace GalroLin.Lib
{
	/// <summary>
	/// Clients of the maker's service.
	/// </summary>
	public static class Services
	{
		/// <summary>
		/// No public address of the service is known: until the setting GalroLinServiceUri names
		/// one, calls fail and the app goes on without the service.
		/// </summary>
		const string DefaultServiceUri = "http://galrolin-service.invalid/GalroLinService.svc";

		public static GalroLinServiceClient CreateGalroLinService()
		{
			var address = ConfigInfra.GetWithDefault("GalroLinServiceUri", DefaultServiceUri);
			return new GalroLinServiceClient(new BasicHttpBinding(), new EndpointAddress(address));
		}
	}
}
