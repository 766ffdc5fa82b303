/*
 * Determines the current user's family role for Bizum family contracts and decides from it whether
 * that user is a minor. ObtenerRolFamilia fetches the role through the cache service.
 * EsMenorFamilia calls ObtenerRolFamilia directly on the same instance, so it shares that cache
 * entry.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class ContratosFamiliaManager : IContratosFamiliaManager
    {
        public async Task<ObtenerRolFamiliaResponse?> ObtenerRolFamilia()
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var configService = Mvx.IoCProvider.Resolve<IContratosFamiliaService>();

            // Cached under "rol_familias.txt" for CACHE_LONG, so a role read
            // once can be served for a long time even if it later changes on the server.
            var response = await _cache.GetDataCacheJaltatix("rol_familias.txt",
                                                               Constants.CACHE_LONG,
                                                               () =>
                                                               {
                                                                   return configService.ObtenerRolFamilia();
                                                               });

            return response;

        }

        /// <summary>
        /// This returns true only when the login type is Particular and the role's Tipo is
        /// RolFamilia.Menor. Any other login type returns false without fetching the role. For
        /// example, a Particular user whose role is Menor gets true, while the same user with any
        /// other role gets false.
        /// </summary>
        public async Task<bool> EsMenorFamilia()
        {
            if (App.Usuario.TipoUsuario == TipoDeLogin.Particular)
            {
                var _contratosFamiliaManager = Mvx.IoCProvider.Resolve<IContratosFamiliaManager>();
                var dataRolFamilia = await ObtenerRolFamilia();

                // A null role response counts as "not a minor", so a failed lookup falls back to
                // false rather than throwing.
                if (dataRolFamilia == null)
                    return false;

                return dataRolFamilia.Tipo == RolFamilia.Menor;

            }

            return false;
        }
    }

}
