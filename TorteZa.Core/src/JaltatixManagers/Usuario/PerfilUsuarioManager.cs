/*
 * Keeps the signed-in user's profile in App.Usuario.Perfil in step with the server. ObtenerPerfil
 * loads the profile and the photo together, then may reset the onboarding banner counter and save.
 * Every edit (favourite charts, finance onboarding) first changes the shared in-memory
 * Configuracion and then goes through GuardarPerfilConfiguracion. That method sends the whole
 * configuration plus MostrarResumen via ActualizarPerfil, which copies back only FechaModificacion
 * and MostrarResumen. Mappers translate the app's report and period enums to and from the contract
 * enums, each falling back to a default for unlisted values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    public class PerfilUsuarioManager : IPerfilUsuarioManager
    {
        public async Task ObtenerPerfil()
        {
            // Services are resolved from the MvvmCross container on each call; nothing is kept in
            // fields.
            var perfilUsuarioService = Mvx.IoCProvider.Resolve<IPerfilUsuarioService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();

            // The profile task is created without awaiting so it runs alongside the photo fetch.
            // WhenAll waits for both, and the awaits that follow only read the completed results.
            // The photo result is not used in this method.
            var obtenerPerfilTask = cacheService.GetDataNoCacheJaltatix(() => perfilUsuarioService.ObtenerPerfil());

            var obtenerFotoTask = perfiladoManager.ObtenerFoto();
            await Task.WhenAll(obtenerPerfilTask, obtenerFotoTask);

            var responsePerfil = await obtenerPerfilTask;
            await obtenerFotoTask;
            // A null response leaves Perfil null, which makes the banner check below skip.
            App.Usuario.Perfil = responsePerfil?.PerfilUsuario;

            // The banner check applies only to TALVOTIX_DIRECTO logins that have a configuration.
            // OnboardingIbd is assumed to be non-null here.
            if (App.Usuario?.Perfil?.Configuracion != null
                && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.TALVOTIX_DIRECTO)
            {
                // TieneContratoIbd is overwritten on every profile load with the answer from
                // IAltaTalvotixDirectoManager, replacing whatever the server profile held.
                App.Usuario.Perfil.Configuracion.OnboardingIbd.TieneContratoIbd = await Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>().TieneContratoIbd();

                // Example: CountShowBanner 3 with TieneContratoIbd true sets the counter to 0 and
                // saves the configuration in a second server call. A counter of 0, or no IBD
                // contract, saves nothing.
                if (App.Usuario.Perfil?.Configuracion.OnboardingIbd.CountShowBanner > 0 && App.Usuario.Perfil.Configuracion.OnboardingIbd.TieneContratoIbd)
                {
                    App.Usuario.Perfil.Configuracion.OnboardingIbd.CountShowBanner = 0;
                    await GuardarPerfilConfiguracion();
                }
            }
        }

        /// <summary>
        /// Sends the request and copies only FechaModificacion and MostrarResumen from the response
        /// into the in-memory profile; other response fields are ignored. App.Usuario.Perfil and
        /// the response's PerfilUsuario must be non-null, or the assignments throw.
        /// </summary>
        public async Task ActualizarPerfil(ActualizarPerfilRequest request)
        {
            var perfilUsuarioService = Mvx.IoCProvider.Resolve<IPerfilUsuarioService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var responsePerfil = await cacheService.GetDataNoCacheJaltatix(() => perfilUsuarioService.ActualizarPerfil(request));

            App.Usuario.Perfil.FechaModificacion = responsePerfil.PerfilUsuario.FechaModificacion;
            App.Usuario.Perfil.MostrarResumen = responsePerfil.PerfilUsuario.MostrarResumen;
        }
        /// <summary>
        /// Saves the current in-memory configuration. It returns without calling the server when no
        /// profile is loaded.
        /// </summary>
        public async Task GuardarPerfilConfiguracion()
        {
            if (App.Usuario.Perfil == null)
            {
                return;
            }

            var perfil = App.Usuario.Perfil?.Configuracion;
            // The request carries the whole Configuracion object, so every pending in-memory
            // change is saved together, not only the caller's own edit.
            var request = new ActualizarPerfilRequest()
            {
                Configuracion = perfil,
                MostrarResumen = App.Usuario.Perfil.MostrarResumen
            };

            await ActualizarPerfil(request);
        }
        /// <summary>
        /// Removes at most one matching favourite chart from the in-memory list, then saves. The
        /// save runs even when nothing was removed or the list is null.
        /// </summary>
        public async Task DeleteGraficaFavorita(Core.Models.TipoInformePfm modelstipoInforme)
        {
            var tipoInforme = MapTipoInformePfmAJaltatix(modelstipoInforme);
            var perfil = App.Usuario.Perfil?.Configuracion;
            // Perfil, Configuracion, Pfm and Finanzas must all be non-null here, or this access
            // throws.
            if (perfil.Pfm.Finanzas.ListadoGraficasFavoritas != null)
            {
                var listadoGraficasFavoritas = perfil.Pfm.Finanzas.ListadoGraficasFavoritas;
                PerfilConfiguracionPfmFinanzasFiltroGrafica itemRemove = null;
                // GastosSaldoCuenta, GastosHucha and FlujoCaja act as one group: deleting any of
                // them removes the first favourite of any of the three. Example: with a list of
                // [FlujoCaja, GastosHucha], deleting GastosSaldoCuenta removes FlujoCaja and keeps
                // GastosHucha.
                switch (tipoInforme)
                {
                    case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosSaldoCuenta:
                    case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosHucha:
                    case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.FlujoCaja:
                        itemRemove = listadoGraficasFavoritas.FirstOrDefault(i => i.TipoInforme == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.FlujoCaja
                            || i.TipoInforme == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosHucha
                            || i.TipoInforme == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosSaldoCuenta);
                        break;
                    default:
                        // Other types remove only the first entry with exactly that type; any
                        // later duplicates stay.
                        itemRemove = listadoGraficasFavoritas.FirstOrDefault(i => i.TipoInforme == tipoInforme);
                        break;
                }

                if (itemRemove != null)
                {
                    perfil.Pfm.Finanzas.ListadoGraficasFavoritas.Remove(itemRemove);
                }
            }
            await GuardarPerfilConfiguracion();
        }

        /// <summary>
        /// Adds the report type as a favourite unless an entry of that exact type exists, creating
        /// the list when it is null, then always saves. Unlike delete, the three grouped types are
        /// matched one by one here, so GastosHucha can be added while FlujoCaja is present.
        /// </summary>
        public async Task SetGraficaFavorita(Core.Models.TipoInformePfm modelstipoInforme)
        {
            var tipoInforme = MapTipoInformePfmAJaltatix(modelstipoInforme);
            var perfil = App.Usuario.Perfil?.Configuracion;
            if (perfil.Pfm.Finanzas.ListadoGraficasFavoritas != null)
            {
                if (perfil.Pfm.Finanzas.ListadoGraficasFavoritas.FirstOrDefault(i => i.TipoInforme == tipoInforme) == null)
                {
                    PerfilConfiguracionPfmFinanzasFiltroGrafica newItem = new PerfilConfiguracionPfmFinanzasFiltroGrafica()
                    {
                        TipoInforme = tipoInforme
                    };
                    perfil.Pfm.Finanzas.ListadoGraficasFavoritas.Add(newItem);
                }
            }
            else
            {
                // A null list is replaced by a new list holding just this type.
                perfil.Pfm.Finanzas.ListadoGraficasFavoritas = new List<PerfilConfiguracionPfmFinanzasFiltroGrafica>()
                {
                    new PerfilConfiguracionPfmFinanzasFiltroGrafica()
                    {
                        TipoInforme = tipoInforme
                    }
                };
            }
            await GuardarPerfilConfiguracion();
        }

        /// <summary>
        /// Marks finance as visible and activated, sets the period filter and saves. The acceptance
        /// date and terms version are stamped only when condicionesAcceptadas is true; otherwise
        /// any earlier values stay. Perfil, Configuracion, Pfm, Finanzas and Filtro must all be
        /// non-null.
        /// </summary>
        public async Task GuardarOnboardingFinanzas(Core.Models.PeriodicidadFinanzas periodicidadFinanzas, bool condicionesAcceptadas = false)
        {
            var configManager = Mvx.IoCProvider.Resolve<IConfigManager>();
            if (condicionesAcceptadas)
            {
                // The date is stored in UTC, and the version is the latest known for the Positiva
                // terms type from IConfigManager.
                App.Usuario.Perfil.Configuracion.Pfm.Finanzas.CondicionesAceptadasFecha = DateTime.UtcNow;
                App.Usuario.Perfil.Configuracion.Pfm.Finanzas.CondicionesAceptadasVersion = configManager.GetUltimaVersionTerminos(Core.Models.TipoTerminos.Positiva);
            }

            App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Visible = true;
            App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Activado = true;
            App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Filtro.Periodicidad = MapTipoPeriodicidadAJaltatix(periodicidadFinanzas.TipoPeriodicidad);
            // Dates are stored only for RangoFechas. For other periods, any earlier FechaInicio and
            // FechaFin stay in the filter unchanged.
            if (periodicidadFinanzas.TipoPeriodicidad == Core.Models.TipoPeriodicidad.RangoFechas)
            {
                App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Filtro.FechaInicio = periodicidadFinanzas.FechaInicio;
                App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Filtro.FechaFin = periodicidadFinanzas.FechaFin;
            }

            await GuardarPerfilConfiguracion();
        }

        /// <summary>
        /// Unlisted values fall back to Anual, so a period with no case here is saved as annual.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm MapTipoPeriodicidadAJaltatix(Core.Models.TipoPeriodicidad tipoPeriodicidad)
        {
            switch (tipoPeriodicidad)
            {
                case Core.Models.TipoPeriodicidad.Anual:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Anual;
                case Core.Models.TipoPeriodicidad.Mensual:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Mensual;
                case Core.Models.TipoPeriodicidad.Quincenal:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Quincenal;
                case Core.Models.TipoPeriodicidad.Semanal:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Semanal;
                case Core.Models.TipoPeriodicidad.RangoFechas:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Rango;
                default:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Anual;
            }
        }
        /// <summary>
        /// Unlisted values fall back to InformeFinanzas, so adding or deleting an unmapped type
        /// acts on InformeFinanzas instead.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm MapTipoInformePfmAJaltatix(Core.Models.TipoInformePfm tipoInforme)
        {
            switch (tipoInforme)
            {
                case Core.Models.TipoInformePfm.InformeFinanzas:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.InformeFinanzas;
                case Core.Models.TipoInformePfm.EvolucionPatrimonial:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.EvolucionPatrimonial;
                case Core.Models.TipoInformePfm.ConsolidacionCuentas:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.ConsolidacionCuentas;
                case Core.Models.TipoInformePfm.GastosSaldoCuenta:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosSaldoCuenta;
                case Core.Models.TipoInformePfm.GastosHucha:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosHucha;
                case Core.Models.TipoInformePfm.FlujoCaja:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.FlujoCaja;
                case Core.Models.TipoInformePfm.CategoriesOverloaded:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.CategoriesOverloaded;
                default:
                    return Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.InformeFinanzas;
            }
        }
        /// <summary>
        /// Inverse of MapTipoPeriodicidadAJaltatix, with the same Anual fallback for unknown
        /// values.
        /// </summary>
        public Core.Models.TipoPeriodicidad MapTipoPeriodicidadPfm(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm tipoPeriodicidad)
        {
            switch (tipoPeriodicidad)
            {
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Anual:
                    return Core.Models.TipoPeriodicidad.Anual;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Mensual:
                    return Core.Models.TipoPeriodicidad.Mensual;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Quincenal:
                    return Core.Models.TipoPeriodicidad.Quincenal;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Semanal:
                    return Core.Models.TipoPeriodicidad.Semanal;
                // Rango and RangoFechas are the only pair with different names; the other four
                // periods share names on both sides.
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm.Rango:
                    return Core.Models.TipoPeriodicidad.RangoFechas;
                default:
                    return Core.Models.TipoPeriodicidad.Anual;
            }
        }
        /// <summary>
        /// Inverse of MapTipoInformePfmAJaltatix, with the same InformeFinanzas fallback for
        /// unknown values.
        /// </summary>
        public Core.Models.TipoInformePfm MapTipoInformePfm(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm tipoInforme)
        {
            switch (tipoInforme)
            {
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.InformeFinanzas:
                    return Core.Models.TipoInformePfm.InformeFinanzas;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.EvolucionPatrimonial:
                    return Core.Models.TipoInformePfm.EvolucionPatrimonial;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.ConsolidacionCuentas:
                    return Core.Models.TipoInformePfm.ConsolidacionCuentas;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosSaldoCuenta:
                    return Core.Models.TipoInformePfm.GastosSaldoCuenta;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.GastosHucha:
                    return Core.Models.TipoInformePfm.GastosHucha;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.FlujoCaja:
                    return Core.Models.TipoInformePfm.FlujoCaja;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm.CategoriesOverloaded:
                    return Core.Models.TipoInformePfm.CategoriesOverloaded;
                default:
                    return Core.Models.TipoInformePfm.InformeFinanzas;
            }
        }


    }
}
