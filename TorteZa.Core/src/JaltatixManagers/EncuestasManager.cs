/*
 * Fetches the survey link for the given survey type through the cache service's
 * GetDataNoCacheJaltatix path and returns the URL only when the response's MostrarUrl flag is set;
 * otherwise it returns null, so callers must handle a null string.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Opinator;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public class EncuestasManager : IEncuestasManager
    {
        public async Task<string> ObtenerEncuestaOpinator(TipoEncuestaOpinator tipo)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var opinatorService = Mvx.IoCProvider.Resolve<IOpinatorService>();

            var resultUrlEncuestaOpinator = await _cacheService.GetDataNoCacheJaltatix<GetUrlEncuestaOpinatorResponse>(() => opinatorService
                .GetUrlEncuestaOpinator(tipo));


            // A Url in the response is discarded whenever MostrarUrl is false.
            if (resultUrlEncuestaOpinator.MostrarUrl)
            {
                return resultUrlEncuestaOpinator.Url;
            }

            return null;
        }
    }
}
