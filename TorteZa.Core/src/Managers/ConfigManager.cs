/*
 * Loads the latest terms-version record through the cache service, keeps it in memory, and answers
 * version lookups by terms type. GetUltimaVersionTerminos() must run first, because until it
 * succeeds the lookup overload returns null. Load failures are not thrown; they are published as a
 * NoConnectionMessage. GetTerminosFinanzas separately fetches the finance terms text with no
 * caching.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public class ConfigManager : IConfigManager
    {
        /// <summary>
        /// Null until a load succeeds. A failed load keeps the previous value, while a null
        /// response clears it.
        /// </summary>
        private UltimaVersionTerminos? _ultimaVersionTerminos;
        private readonly ICacheService _cacheService;
        private readonly IFileService _fileService;
        private readonly IMvxMessenger _messenger;

        public UltimaVersionTerminos? UltimaVersionTerminos => _ultimaVersionTerminos;

        public ConfigManager(ICacheService cacheService, IFileService fileService, IMvxMessenger messenger)
        {
            _cacheService = cacheService;
            _fileService = fileService;
            _messenger = messenger;
        }

        public async Task GetUltimaVersionTerminos()
        {
            try
            {
                // The cache key and the CACHE_MEDIUM lifetime go to the cache service with a
                // factory. IConfigService is resolved inside the factory, so it is resolved only
                // when the cache service invokes it.
                ConfiguracionUltimaVersionTerminosResponse configuracionTerminosResponse =
                    await _cacheService.GetData<ConfiguracionUltimaVersionTerminosResponse>("config_ultima_version_terminos.txt", Constants.CACHE_MEDIUM, () =>
                    {
                        IConfigService service = Mvx.IoCProvider.Resolve<IConfigService>();
                        return service.GetUltimaVersionTerminos(new ConfiguracionUltimaVersionTerminosRequest());
                    });
                _ultimaVersionTerminos = configuracionTerminosResponse?.UltimaVersionTerminos;
            }
            catch (Exception)
            {
                // Any exception, from the cache or from the service, is swallowed here and
                // reported to subscribers.
                _messenger.Publish(new NoConnectionMessage(this, ConnStatus.NoConnection));
            }
        }

        public string? GetUltimaVersionTerminos(TipoTerminos tipoTerminos)
        {
            if (_ultimaVersionTerminos == null) return null;
            switch (tipoTerminos)
            {
                case TipoTerminos.Finanzas:
                    return _ultimaVersionTerminos.UltimaVersionTerminosFinanzas;
                // Types other than Finanzas yield an empty string, which differs from the null
                // returned before loading.
                default:
                    return "";
            }
        }

        public async Task<string> GetTerminosFinanzas()
        {
            IConfigService service = Mvx.IoCProvider.Resolve<IConfigService>();
            ConfiguracionTerminosRequest request = new ConfiguracionTerminosRequest();
            request.TipoTerminos = TipoTerminos.Finanzas;
            // Errors propagate to the caller. The result is null when the response or its Terminos
            // is null.
            ConfiguracionTerminosResponse configuracionTerminosResponse = await service.GetTerminos(request);
            return configuracionTerminosResponse?.Terminos?.Contenido;
        }
    }
}
