/*
 * Loads the signed-in user's profile for the home summary screen and builds the finance report
 * view-models shown on it. InicializacionPerfilUsuario asks IPerfilUsuarioManager.ObtenerPerfil
 * for a profile only when App.Usuario.Perfil is null. It then settles discreet mode between this
 * view-model and the app-wide App.OcultarInfoSensibleGeneral flag, and publishes a menu
 * recalculation message. Each report method first checks permission and visibility flags under
 * App.Usuario.Perfil.Configuracion.Pfm. If the checks pass, it builds a child view-model from a
 * manager response and wires this view-model's commands into it; if they fail, it sets the report
 * to null. A failure while building leaves an error view-model from CreateWithError in place of
 * the report.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Common;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel;
using System.Threading;
using Microsoft.Maui.Networking;

namespace TorteZa.Core.ViewModels
{
    public partial class HomeResumenViewModel : BaseOperativesViewModel
    {
        /// <summary>
        /// Does not stop when loading the profile fails: after the error is reported and handled,
        /// preferences, discreet mode and the menu message still run.
        /// </summary>
        private async Task InicializacionPerfilUsuario()
        {
            try
            {
                // An existing profile is reused, so later calls do not fetch it again.
                if (App.Usuario.Perfil == null)
                {
                    var perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
                    await perfilUsuarioManager.ObtenerPerfil();
                }
            }
            catch (Exception exception)
            {
                // The trace carries the app version, or an empty string when AppInfo.Current is
                // null, and a message prefixed with "HomeResumenObtenerPerfil-".
                ReportInternalError(new ClientTraceRequest(exception, AppInfo.Current != null ? AppInfo.Current.VersionString : "", App.Usuario.CodigoUsuario, "ApplicationError", "HomeResumenObtenerPerfil-" + exception.Message));
                await HandleTalvotixError(exception, true);
            }

            LoadPreferences();

            // The first time through, while the global flag is null, the starting value comes from
            // ModoDiscretoPermanente and is stored globally. For example, with the global flag
            // null, Activo true and Permanente false, both values become false, and later calls
            // take the second branch. When ModoDiscretoActivo is false or the profile is missing,
            // neither branch runs and OcultarInfoSensible keeps its value.
            if (App.OcultarInfoSensibleGeneral == null && (App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false))
            {
                OcultarInfoSensible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoPermanente ?? false;
                App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            }

            else if (App.OcultarInfoSensibleGeneral != null && (App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false))
            {
                // The null check in this condition means the cast always has a value.
                OcultarInfoSensible = (bool)App.OcultarInfoSensibleGeneral;
            }

            // Published after the profile and discreet mode are settled, whether or not the fetch
            // succeeded.
            _messenger.Publish(new FireRecalculateMenuMessage(this));
        }

        /// <summary>
        /// The favourite report loads only when all five conditions hold: a user exists, the user
        /// may operate, PFM is logged in, conditions were accepted, and finances are visible. Any
        /// failed condition clears all three finance reports.
        /// </summary>
        private async Task InicializarFinanzasInformeFavorito()
        {
            if (App.Usuario != null && App.Usuario.EsUsuarioParticularConPermisosOperacion() && App.Usuario.PfmLogado
                && App.Usuario.Perfil?.Configuracion.Pfm.Finanzas.CondicionesAceptadasFecha != null
                && (App.Usuario.Perfil?.Configuracion.Pfm.Finanzas.Visible ?? false)
                )
            {
                await LoadInformeMisFinanzasFavorito();
            }
            else
            {
                InformeIngresosGastos = null;
                InformeFinanzasDistribucionGastosFavorito = null;
                InformeFinanzasRankingGastosFavorito = null;
            }
            
        }

        /// <summary>
        /// Fetches income and expense data by category for _currentState.FechaSeleccionada and
        /// keeps the raw response in _currentState. It then builds the report for that date and
        /// _currentState.TipoSerie.
        /// </summary>
        private async Task UpdateInformeIngresosGastosPorCategorias(CancellationToken cancellationToken = default)
        {
            try
            {
                _currentState.IngresosGastosCategoriasResponse = await _finanzasManager.GetIngresosGastosCategorias(_currentState.FechaSeleccionada);

                var informe = InformeFinanzasPorCategoriaViewModel.CreateFromResponse(_currentState.IngresosGastosCategoriasResponse.Select(_currentState.FechaSeleccionada), _currentState.TipoSerie);
                // These casts require both category commands to be MvxCommand<ChartCategoriaPfm>
                // instances; any other type throws, and the catch below handles it.
                informe.SeleccionarCategoriaCommand = (MvxCommand<ChartCategoriaPfm>)SeleccionarCategoriaCommand;
                informe.SeleccionarCategoriaEspecialCommand = (MvxCommand<ChartCategoriaPfm>)SeleccionarCategoriaEspecialCommand;
                InformeFinanzasPorCategoria = informe;

                // Tabs are refreshed only when the report was built without error.
                UpdateTabsIngresosGastosNeto();
            }
            catch (Exception ex)
            {
                // Any exception, from the fetch or from building the report, replaces the report
                // with an error version.
                InformeFinanzasPorCategoria = InformeFinanzasPorCategoriaViewModel.CreateWithError(ex);
            }


        }

        /// <summary>
        /// Rebuilds the movements feed report when the user may operate, the feed is visible,
        /// finances are activated and no conditions still need accepting; otherwise the feed report
        /// is cleared.
        /// </summary>
        private async Task InicializarInformePfmFeed(CancellationToken cancellationToken = default)
        {
            try
            {
                // The feed manager is reset on every call, before the conditions are checked.
                _pfmFeedManager.Reset();

                if (App.Usuario != null
                    && App.Usuario.EsUsuarioParticularConPermisosOperacion()
                    && (App.Usuario.Perfil?.Configuracion.Pfm.Feed.Visible ?? false)
                    && (App.Usuario.Perfil?.Configuracion.Pfm.Finanzas.Activado ?? false)
                    && !App.Usuario.Perfil.Configuracion.Pfm.Finanzas.FinanzasNecesitaAceptarCondiciones()
                    )
                {
                    var feedInforme = InformeFinanzasFeedMovimientosViewModel.CreateEmpty();
                    feedInforme.IsBusyModulo = true;

                    InformeFeedMovimientos = feedInforme;
                    var response = await _dashboardManager.FeedMovimientos();

                    var informe = await InformeFinanzasFeedMovimientosViewModel.CreateFromResponse(response);
                    informe.SeleccionarMovimientoFeedCommand = SeleccionarMovimientoFeedCommand;
                    // Commands not offered here are set to null, and the filter state is reset to
                    // visible, with no text and an empty list, so each rebuild starts unfiltered.
                    informe.CargarMasMovimientosFeedCommand = null;
                    informe.NavegarABusquedaAvanzadaCommand = NavegarMiDiaDiaBusquedaAvanzadaCommand;
                    informe.FiltradoBasicoCommand = NavegarMiDiaDiaFiltradoBasicoCommand;
                    informe.FiltroVisibleCommand = FiltroVisibleCommand;
                    informe.BorrarTodosFiltrosCommand = BorrarTextoBusquedaFeedCommand;
                    informe.ConfigurarFiltroGlobalCommand = null;
                    informe.BorrarFiltroAplicado = null;
                    informe.FiltradoVisible = true;
                    informe.TextoFiltrado = null;
                    informe.FiltrosAplicados = new string[] { };
                    // Inverts Feed.Excluido and defaults to true when the feed configuration is
                    // missing; for example, Excluido true gives false.
                    informe.ExcluidosDePresupuestoSeleccionado = App.Usuario.Perfil?.Configuracion?.Pfm?.Feed != null ? !App.Usuario.Perfil.Configuracion.Pfm.Feed.Excluido : true;
                    informe.SeleccionarExcluidoDePresupuestoCommand = NavegarMiDiaDiaExcluidosDesactivadosCommand;
                    informe.RefrescarMovimientosCommand = RefrescarMovimientosCommand;
                    informe.NavegarAMiDiaADiaCommand = NavegarMiDiaDiaCommand;
                    InformeFeedMovimientos = informe;
                }
                else
                {
                    InformeFeedMovimientos = null;
                }

                // Runs in both branches and is false when the profile configuration is absent; an
                // exception earlier in the try skips it.
                ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo??false;
            }
            catch (Exception ex)
            {
                // An error from the fetch or from the build replaces the feed, which also replaces
                // the busy placeholder.
                InformeFeedMovimientos = InformeFinanzasFeedMovimientosViewModel.CreateWithError(ex);
            }


        }
    }
}
