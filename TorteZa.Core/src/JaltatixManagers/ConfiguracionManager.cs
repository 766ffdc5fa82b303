/*
 * Fetches app configuration, CMS resources and images from the Jaltatix API through a cache
 * service, and turns the configuration's link screens into app-side link, phone and ticket models.
 * Every method resolves its services from the MvvmCross IoC container at call time, so the class
 * keeps no state between calls. GetEnlacesInteres, GetTelefonosSeccion and GetEnlaceEntradas all
 * start from GetConfiguracion, which falls back to a built-in default configuration when fetching
 * throws. Two local file names matter here: version_oficina.txt holds the public-office flag, and
 * configuracionapp.txt is both the configuration's cache key and the file DeleteAppData removes.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Enlace = TorteZa.Core.Models.Enlace;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.JaltatixManagers
{
    public class ConfiguracionManager : IConfiguracionManager
    {
        /// <summary>
        /// Returns the cached or downloaded bytes for one image key; any exception while resolving
        /// services, downloading or using the cache yields an empty array instead of propagating.
        /// </summary>
        public async Task<byte[]> GetImagenUrl(string keyImagen)
        {
            try
            {
                var _imageDownloader = Mvx.IoCProvider.Resolve<IImageDownloadService>();
                var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

                String url = ApiSettings.JaltatixAPIBaseUrl + $"/api/configuracion/imagen/{keyImagen}";
                // Each image gets its own cache entry, so key "logo" is stored under
                // cache_imagendsc_key_logo.txt.
                string clave = string.Format("cache_imagendsc_key_{0}.txt", keyImagen);

                var data = await cacheService.GetDataCacheJaltatix(clave, Constants.CACHE_LONGER, () =>
                {
                    return _imageDownloader.GetByteArrayFromUrl(url);

                });

                // A null or empty result is removed from the cache, so a later call attempts the
                // download again instead of reusing the empty result.
                if (data == null || !data.Any())
                    await cacheService.ClearPrivateData(clave);

                return data;
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Consulta en el CMS si la versión actual cumple las condiciones para usar el servicio
        /// </summary>
        public async Task<ObtenerDisponibilidadServicioResponse> ObtenerDisponibilidad(string version)
        {
            var _configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionService>();

            // Uses the cache service's no-cache path, so the availability check for the given
            // version is requested on every call.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _configuracionService.ObtenerDisponibilidad(version));
        }

        public async Task<ObtenerRecursosBlogResponse> ObtenerRecursosBlog()
        {
            var _configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionService>();

            // All callers share one blog-resources cache entry, kept for the two-hour cache
            // period.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("recursos_blog.txt", Constants.CACHE_2_HOURS, () =>
                _configuracionService.ObtenerRecursosBlog(), false);
        }

        /// <summary>
        /// Callers never get an exception from here: any failure, including one from the cache
        /// service, returns the default configuration.
        /// </summary>
        public async Task<ConfiguracionResponse> GetConfiguracion()
        {
            try
            {
                var _configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionService>();

                return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("configuracionapp.txt", Constants.CACHE_1_HOUR, () =>
                    _configuracionService.GetConfiguracion(), false);
            }
            catch
            {
                return ConfiguracionResponse.GetConfiguracionPorDefecto();
            }
        }

        public async Task<ObtenerRecursoResponse> ObtenerRecurso(string keyRecurso)
        {
            var _configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Each resource key has its own cache entry, for example key "ayuda" maps to
            // cache_urls_talvotix_key_ayuda.txt.
            String cacheKey = string.Format("cache_urls_talvotix_key_{0}.txt", keyRecurso);

            return await cacheService.GetDataCacheJaltatix(cacheKey, Constants.CACHE_2_HOURS, () =>
                _configuracionService.ObtenerRecurso(keyRecurso), false);
        }

        /// <summary>
        /// Writes the flag to version_oficina.txt, the same file GetEntornoOficinaPublica reads, so
        /// the two names must stay in step.
        /// </summary>
        public void SetEntornoOficinaPublica(bool publico)
        {
            var fileService = Mvx.IoCProvider.Resolve<IFileService>();
            fileService.WriteTextFile("version_oficina.txt", publico);
        }

        public bool GetEntornoOficinaPublica()
        {
            var fileService = Mvx.IoCProvider.Resolve<IFileService>();
            try
            {
                // A missing file, a null value or any read error all count as not public.
                var entornoPublico = fileService.ReadTextFile<bool?>("version_oficina.txt");
                return entornoPublico ?? false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The file deleted after the private data has the same name GetConfiguracion passes to the
        /// cache service as its key.
        /// </summary>
        public void DeleteAppData(bool restablecerTutorial = true)
        {
            var fileService = Mvx.IoCProvider.Resolve<IFileService>();

            //Nos cargamos todo lo que esté en private
            fileService.DeletePrivateData();

            //Igualmente, eliminamos el fichero de configuración
            fileService.DeleteFile("configuracionapp.txt", false);
        }

        public async Task<List<EnlaceSeccion>> GetEnlacesInteres()
        {
            var config = await GetConfiguracion();
            // Only the first screen of type Enlaces is used; when there is none, the result is an
            // empty list.
            var enlacesPantalla = config.PantallasEnlaces.Where(p => p.Pantalla == TipoPantallaAgrupacionEnlaces.Enlaces).FirstOrDefault();

            var seccionesenlaces = new List<EnlaceSeccion>();

            if (enlacesPantalla != null)
            {
                foreach (var seccion in enlacesPantalla.AgrupacionesEnlaces)
                {
                    var enlaces = new List<Enlace>();
                    foreach (var enlace in seccion.Enlaces)
                    {
                        // Each CMS link is copied into the app model, with its action converted by
                        // MapAccionEnlace.
                        var enlaceCreado = new Enlace(enlace.Orden, enlace.Titulo, enlace.Descripcion, enlace.Icono, MapAccionEnlace(enlace.Accion));
                        enlaces.Add(enlaceCreado);
                    }

                    var enseccion = new EnlaceSeccion(seccion.Orden, seccion.Titulo, enlaces);

                    seccionesenlaces.Add(enseccion);
                }
            }

            // Sections whose Orden is 0 are dropped, so a section ordered 0 in the CMS never
            // appears among the links of interest; the remaining sections keep the order in which
            // they were read.
            return seccionesenlaces.Where(x => x.Orden != 0).ToList();
        }

        /// <summary>
        /// Builds phone sections the same way as GetEnlacesInteres, but from the Telefonos screen
        /// and without dropping sections whose Orden is 0.
        /// </summary>
        public async Task<List<TelefonoSeccion>> GetTelefonosSeccion()
        {
            var config = await GetConfiguracion();
            var telefonos = config.PantallasEnlaces.Where(p => p.Pantalla == TipoPantallaAgrupacionEnlaces.Telefonos).FirstOrDefault();

            var seccionestelefonos = new List<TelefonoSeccion>();

            if (telefonos != null)
            {
                foreach (var seccion in telefonos.AgrupacionesEnlaces)
                {
                    var enlaces = new List<Enlace>();
                    foreach (var enlace in seccion.Enlaces)
                    {
                        var enlaceCreado = new Enlace(enlace.Orden, enlace.Titulo, enlace.Descripcion, enlace.Icono, MapAccionEnlace(enlace.Accion));
                        enlaces.Add(enlaceCreado);
                    }

                    var enseccion = new TelefonoSeccion
                    {
                        Orden = seccion.Orden,
                        Titulo = seccion.Titulo,
                        Elementos = enlaces
                    };

                    seccionestelefonos.Add(enseccion);
                }
            }

            return seccionestelefonos;
        }

        /// <summary>
        /// Obtiene el enlace a entradas
        /// </summary>
        /// <returns>
        /// El enlace a entradas si el CMS está disponible y tiene configurado un enlace a entradas, o el enlace por defecto.
        /// </returns>
        public async Task<Enlace> GetEnlaceEntradas()
        {
            Enlace link = null;

            var config = await GetConfiguracion();
            var enlacesSection = config.PantallasEnlaces.Where(p => p.Pantalla == TipoPantallaAgrupacionEnlaces.Enlaces).FirstOrDefault();

            // Checks for a missing or empty group list before flattening the links of all groups
            // and searching them.
            if (enlacesSection != null && enlacesSection.AgrupacionesEnlaces != null && enlacesSection.AgrupacionesEnlaces.Any())
            {
                // Las entradas se identifican por su icono "icon_entradas_inverse"
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.Enlace enlaceEntradas = enlacesSection.AgrupacionesEnlaces
                    .SelectMany(x => x.Enlaces)
                    .FirstOrDefault(x => x.Icono == "icon_entradas_inverse");

                if (enlaceEntradas != null)
                {
                    link = new Enlace(enlaceEntradas.Orden, enlaceEntradas.Titulo, enlaceEntradas.Descripcion, enlaceEntradas.Icono, MapAccionEnlace(enlaceEntradas.Accion));
                }
            }

            if (link == null)
            {
                // Fallback used when there is no Enlaces screen, no groups, or no link with the
                // ticket icon: a fixed entry with order 0 whose action opens an external web page.
                link = new Enlace(0, "Venta de entradas", "Selecciona, compra y disfruta de tu espectáculo.", "icon_entradas_inverse",
                    new Models.Accion()
                    {
                        Texto = "Entradas",
                        Tipo = TipoAccion.ExternalWeb,
                        Valor = "https://entradas.example"
                    });
            }


            return link;
        }

        private Models.Accion MapAccionEnlace(AccionEnlace accion)
        {
            // Only the action type is translated; the text and value are carried over unchanged.
            return new Models.Accion(MapTipoAccionEnlace(accion.Tipo), accion.Texto, accion.Valor);
        }

        private TipoAccion MapTipoAccionEnlace(TipoAccionEnum tipo)
        {
            // WebAbreTabAppSegura and WebEmbebida both map to InternalWeb, so once mapped the app
            // model cannot tell them apart.
            switch (tipo)
            {
                case TipoAccionEnum.Aplicacion:
                    return TipoAccion.InternalPage;
                case TipoAccionEnum.WebExterna:
                    return TipoAccion.ExternalWeb;
                case TipoAccionEnum.WebAbreTabAppSegura:
                    return TipoAccion.InternalWeb;
                case TipoAccionEnum.WebEmbebida:
                    return TipoAccion.InternalWeb;
                case TipoAccionEnum.WebEmailClient:
                    return TipoAccion.WebEmailClient;
                case TipoAccionEnum.WebSMSClient:
                    return TipoAccion.WebSMSClient;
                case TipoAccionEnum.Llamada:
                    return TipoAccion.Phone;
                // Unknown action types fall back to a phone call action, the same as Llamada.
                default:
                    return TipoAccion.Phone;
            }
        }
    }
}
