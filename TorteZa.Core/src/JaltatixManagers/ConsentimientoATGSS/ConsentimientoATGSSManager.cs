/*
 * Fetches the ATGSS consent data by resolving the consent service and the cache service from the
 * MvvmCross container at call time, then passing the service call to the cache service's no-cache
 * wrapper as a lambda.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.ConsentimientoATGSS;
using MvvmCross;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.ConsentimientoATGSS
{
    public class ConsentimientoATGSSManager : IConsentimientoATGSSManager
    {
		public async Task<ObtenerConsentimientoATGSSResponse?> ObtenerConsentimientoATGSS()
		{
			// Resolving per call rather than in a field keeps the class stateless and picks up
			// whatever registration is current.
			var _consentimientoService = Mvx.IoCProvider.Resolve<IConsentimientoATGSSService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerConsentimientoATGSSResponse>
                (() => _consentimientoService.ObtenerConsentimientoATGSS());
        }
    }
}
