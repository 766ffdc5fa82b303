/*
 * Declares a disposable manager for product operations and movements. It returns the available
 * operation links for a context, card or account, and pages and groups account movements. It also
 * fetches single movements and exposes synchronous filter and paging accessors alongside the
 * asynchronous lookups.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IProductsManager : IDisposable
    {
        Task<List<Enlace>> GetOperationsByContextoOperacion(ContextoOperacion contexto, bool bloqueable = false, bool operable = true);
        Task<List<Enlace>> GetTarjetaOperations(TarjetaManagerModel tarjeta, bool bloqueable);
        Task<List<Enlace>> GetCuentaOperations(CuentaManagerModel product);
        Task<ObservableCollection<MovimientoGroup>> GetMovimientosAgrupadosCuentas(CuentaManagerModel producto, int pagina = 0);
        /// <summary>
        /// Overloaded by the second argument, which is either a Movimiento object or its string id;
        /// obtenerPfm defaults to true in both.
        /// </summary>
        Task<Movimiento> GetMovimientoById(string productoId, Movimiento movimiento, bool obtenerPfm = true);
        Task<Movimiento> GetMovimientoById(string productoId, string movimientoId, bool obtenerPfm = true);
        Task<Movimiento> GetMovimientoFakeTalvotixPfmById(string talvotixPfmId);
        /// <summary>
        /// SaveMovimientosFilters takes the same MovimientosRequest type that GetMovimientosFiltro
        /// returns, and both calls are synchronous.
        /// </summary>
        void SaveMovimientosFilters(MovimientosRequest request);
        MovimientosRequest GetMovimientosFiltro();
        bool GetPaginacionDisponible();
        Task<GetConceptosMovimientosResponse> ObtenerListaConceptos();
        Task<ObtenerOfertasParaTiResponse> ObtenerOfertasParaTi();
    }
}
