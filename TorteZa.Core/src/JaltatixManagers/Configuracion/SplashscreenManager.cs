/*
 * Chooses the splash-screen image to show by combining a copy stored in MAUI Preferences under
 * "splash_guardada.txt" with a remote call made through the cache service. GetSplashScreen returns
 * the stored copy early when it matches the requested version and has image data. Otherwise it
 * asks the configuration service, sending the display's aspect ratio and the stored image id. A
 * usable new image replaces the stored copy unless the stored copy wins the id comparison. A
 * failed or empty response falls back to the stored copy or the DemoConstants default, which is
 * the same fallback GetSplashScreenLocal gives.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Microsoft.Maui.Storage;
using MvvmCross;
using Newtonsoft.Json;

namespace TorteZa.Core.JaltatixManagers.Configuracion
{
    public class SplashscreenManager : ISplashscreenManager
    {
        public async Task<GetSplashScreenResponse?> GetSplashScreen(int? versionDeseada = null)
        {
            var _configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var imagenGuardada = (GetSplashScreenResponse)null;

            if (Preferences.ContainsKey("splash_guardada.txt", Constants.SharedPreferencesSpace))
            {
                var splashGuardada = Preferences.Get("splash_guardada.txt", string.Empty, Constants.SharedPreferencesSpace);
                imagenGuardada = JsonConvert.DeserializeObject<GetSplashScreenResponse>(splashGuardada);

                // The early return needs three things: a version was requested, it equals the
                // stored IdImagen, and the stored copy has at least one image byte. A null
                // versionDeseada always goes on to the service.
                if (versionDeseada.HasValue && versionDeseada == imagenGuardada.IdImagen)
                {
                    if (imagenGuardada.SplashScreenImage != null && imagenGuardada.SplashScreenImage.Any())
                    {
                        return imagenGuardada;
                    }
                }
            }

            // IdVersionActual tells the service which image the device holds, and is null when
            // nothing is stored. IdVersionDeseada passes on the requested version.
            var _request = new GetSplashScreenRequest()
            {
                AspectRatio = GetAspectRatio(),
                IdVersionActual = imagenGuardada?.IdImagen,
                IdVersionDeseada = versionDeseada
            };

            GetSplashScreenResponse? nueva_imagen;

            try
            {
                // The cache entry uses one fixed key with the CACHE_MEDIUM timeout, whatever the
                // version or aspect ratio in the request.
                nueva_imagen = await cacheService.GetDataCacheJaltatix(
                   fileKey: "splash_cache.txt",
                   timeoutInSeconds: Constants.CACHE_MEDIUM,
                   actionExecution: () => _configuracionService.GetSplashScreen(_request));
            }
            catch (Exception)
            {
                // If the call throws, the caller gets the stored copy when it has image data, and
                // otherwise a response holding only the default image.
                if (imagenGuardada != null && imagenGuardada.SplashScreenImage != null && imagenGuardada.SplashScreenImage.Any())
                {
                    return imagenGuardada;
                }
                else
                {
                    return new GetSplashScreenResponse { SplashScreenImage = DemoConstants.SplashScreenDefault };
                }
                  
            }

            if (nueva_imagen != null && nueva_imagen.SplashScreenImage != null && nueva_imagen.SplashScreenImage.Any())
            {
                if (Preferences.ContainsKey("splash_guardada.txt", Constants.SharedPreferencesSpace))
                {
                    var splashGuardada = Preferences.Get("splash_guardada.txt", string.Empty, Constants.SharedPreferencesSpace);
                    imagenGuardada = JsonConvert.DeserializeObject<GetSplashScreenResponse>(splashGuardada);

                    // When a version was requested and differs from the stored one, the new image
                    // overwrites the stored copy. Otherwise the higher IdImagen wins. For example,
                    // stored 5 and new 4 returns the stored copy, while stored 3 and new 4 saves
                    // and returns the new image.
                    if (versionDeseada.HasValue && versionDeseada != imagenGuardada.IdImagen)
                    {
                        Preferences.Set("splash_guardada.txt", JsonConvert.SerializeObject(nueva_imagen), Constants.SharedPreferencesSpace);
                    }
                    else if (imagenGuardada?.IdImagen >= nueva_imagen.IdImagen)
                    {
                        return imagenGuardada;
                    }
                    else
                    {
                        Preferences.Set("splash_guardada.txt", JsonConvert.SerializeObject(nueva_imagen), Constants.SharedPreferencesSpace);
                    }
                }
                else
                {
                    // Nothing is stored yet, so the new image becomes the stored copy.
                    Preferences.Set("splash_guardada.txt", JsonConvert.SerializeObject(nueva_imagen), Constants.SharedPreferencesSpace);
                }

                return nueva_imagen;
            }
            else
            {
               // The response had no image data, so the result comes from local state alone.
               return GetSplashScreenLocal();
            }

        }

        /// <summary>
        /// Reads only Preferences. It returns the stored copy if that copy deserializes and has
        /// image data, and otherwise a response holding only DemoConstants.SplashScreenDefault.
        /// </summary>
        public GetSplashScreenResponse? GetSplashScreenLocal()
        {
            if (Preferences.ContainsKey("splash_guardada.txt", Constants.SharedPreferencesSpace))
            {
                var splashGuardada = Preferences.Get("splash_guardada.txt", string.Empty, Constants.SharedPreferencesSpace);
                var imagenGuardada = JsonConvert.DeserializeObject<GetSplashScreenResponse>(splashGuardada);
                if (imagenGuardada != null && imagenGuardada.SplashScreenImage != null && imagenGuardada.SplashScreenImage.Any())
                {
                    return imagenGuardada;
                }
            }
            return new GetSplashScreenResponse { SplashScreenImage = DemoConstants.SplashScreenDefault };
        }

        private AspectRatioEnum GetAspectRatio()
        {
            var display = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;

            const double ratioReferencia = 0.7496339677891655;
            const double ratioAlternativo = 0.5625;
            var actualRatio = display.Width / display.Height;

            // Picks whichever of the two ratios is closer to width divided by height. For example,
            // 1080×1920 gives 0.5625, an exact match for the alternative, so Ratio10_18 is
            // returned, while 0.74 is nearer the reference and gives Ratio9_16. A tie goes to
            // Ratio10_18.
            var useReferencia = Math.Abs(actualRatio - ratioReferencia) < Math.Abs(actualRatio - ratioAlternativo);

            if (useReferencia)
            {
                return AspectRatioEnum.Ratio9_16;
            }
            else
            {
                return AspectRatioEnum.Ratio10_18;
            }
        }

    }
}
