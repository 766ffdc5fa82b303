/*
 * Pages through the user's finance (PFM) movement feed using a filter that is kept across calls.
 * The filter is stored, by reference, in a private State object that Reset replaces.
 * FeedMovimientos builds a request from that filter, fetches one page through the cache service,
 * and then writes the next Skip and a running Total back into the same filter. Callers should
 * Reset or GuardarFiltro a filter with Skip 0 to start a fresh listing.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using MvvmCross;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    // Manager para el historico
    public class PFMFeedManager : IPFMFeedManager
    {
        /// <summary>
        /// Holds the filter currently applied to the feed.
        /// </summary>
        class State
        {
            public FiltroFeedFinanzas FiltroAplicado;
        }

        private State _currentState;

        private readonly string INGRESOS = "Income";

        private readonly string GASTOS = "Expenses";

        private readonly string AHORROS = "Savings";

        private readonly string EXCLUIDO = "Excluded";

        public PFMFeedManager()
        {
            Reset();
        }

        public void Reset()
        {
            // A new State with the default filter discards any saved filter, paging position and
            // running total.
            _currentState = new State();
            _currentState.FiltroAplicado = FiltroFeedFinanzas.CrearFiltroPorDefecto();
        }

        public FiltroFeedFinanzas GetFiltroAplicado()
        {
            return _currentState.FiltroAplicado;
        }

        public void GuardarFiltro(FiltroFeedFinanzas filtroAplicar)
        {
            // The object is kept, not copied, so later FeedMovimientos calls change this caller's
            // filter's Skip and Total.
            _currentState.FiltroAplicado = filtroAplicar;
        }

        public async Task<FeedMovimientosInformeResponse> FeedMovimientos()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            // When the user is not logged in to finance, an error response is returned and the
            // service is not called.
            if (!App.Usuario.PfmLogado)
                return LanzarErrorNoAutenticado<FeedMovimientosInformeResponse>();

            // The exclusion flag is sent inverted, and the amount limits stay null when unset.
            var request = new FeedMovimientosRequest
            {
                ExcluirCatExcluded = !_currentState.FiltroAplicado.ExcluidoDePresupuestoSeleccionado,
                TextoBusqueda = _currentState.FiltroAplicado.TextoBusqueda,
                FechaDesde = _currentState.FiltroAplicado.FechaDesde,
                FechaHasta = _currentState.FiltroAplicado.FechaHasta,
                ImporteDesde = _currentState.FiltroAplicado.ImporteDesde?.ToDouble(),
                ImporteHasta = _currentState.FiltroAplicado.ImporteHasta?.ToDouble(),
                Skip = _currentState.FiltroAplicado.Skip,
                Categorias = _currentState.FiltroAplicado.CategoriasFiltrado.Select(x => x.Id).ToList()
            };
            // If both charges and credits are selected, charges win; if neither is selected,
            // TipoTransaccion is left unset.
            if (_currentState.FiltroAplicado.CargoSeleccionado)
            {
                request.TipoTransaccion = GASTOS;
            }
            else if (_currentState.FiltroAplicado.AbonoSeleccionado)
            {
                request.TipoTransaccion = INGRESOS;
            }

            var informeMovimientos = await cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetMovimientosFeed(request));

            //Actualizamos el valor en el perfil
            if (App.Usuario.Perfil.Configuracion.Pfm?.Feed != null && request.ExcluirCatExcluded != App.Usuario.Perfil.Configuracion.Pfm.Feed.Excluido)
            {
                // The profile value is only changed when feed settings exist and differ from the
                // request; saving the profile is the separate GuardarConfiguracionPerfilFeed call.
                App.Usuario.Perfil.Configuracion.Pfm.Feed.Excluido = request.ExcluirCatExcluded;
                var uM = Mvx.IoCProvider.Resolve<IUserManager>();
            }

            // Skip 0 marks the first page, so the total restarts: amounts 10 and -4 give 6, and a
            // next page with 5 makes it 11; if Total is null on a later page, it stays null.
            if (_currentState.FiltroAplicado.Skip == 0)
            {
                // si es la primera peticion calculamos el total
                _currentState.FiltroAplicado.Total = new AmountViewModel(informeMovimientos.Movimientos?.Sum(m => m.Cantidad) ?? 0, "€");
            }
            else if (_currentState.FiltroAplicado.Total != null)
            {
                _currentState.FiltroAplicado.Total.Amount += informeMovimientos.Movimientos?.Sum(m => m.Cantidad) ?? 0;
            }

            // The next call continues from the Skip returned by the service.
            _currentState.FiltroAplicado.Skip = informeMovimientos.Skip;


            // A null movement list becomes an empty sequence, and HayMasMovimientos tells the
            // caller whether to request another page.
            var response = new FeedMovimientosInformeResponse
            {
                Movimientos = informeMovimientos.Movimientos?.Select(m => new PFMTransaccion(m)) ?? Enumerable.Empty<PFMTransaccion>(),
                HayMasMovimientos = informeMovimientos.MasDatos
            };
            return response;
        }


        /// <summary>
        /// Builds any finance response type as an empty result carrying the not-authenticated
        /// message.
        /// </summary>
        private T LanzarErrorNoAutenticado<T>() where T : FinanzasResponse, new()
        {
            T resp = new T();
            resp.CreateEmptyWithError("Usuario no autenticado en finanzas");
            return resp;
        }

        public async Task GuardarConfiguracionPerfilFeed()
        {
            var userManager = Mvx.IoCProvider.Resolve<Core.JaltatixManagers.Usuario.IPerfilUsuarioManager>();
            await userManager.GuardarPerfilConfiguracion();
        }
    }
}
