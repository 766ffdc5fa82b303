/*
 * Groups Bizum calls: operation and pending-authorization lists mapped to
 * BizumMovimientoViewModel, synchronous lists of pending states, content upload and download,
 * Bizum accounts and the ONG contact list.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers.BizumComun
{
    public interface IBizumComunManager
    {
        Task<List<BizumMovimientoViewModel>> ConsultarOperacionesBizum();

        Task<List<BizumMovimientoViewModel>> ConsultarAutorizacionesPendientesBizum();

        /// <summary>
        /// Overload of the parameterless query for callers that need to pass their own request.
        /// </summary>
        Task<List<BizumMovimientoViewModel>> ConsultarOperacionesBizum(ConsultarOperacionesBizumRequest request);
        List<EstadoConsultasOperaciones> EstadosPendientes();
        List<EstadoConsultasOperaciones> EstadosPendientesAutorizacion();

        #region Contenido Bizum

        Task<CargarContenidoBizumResponse> CargarContenidoBizum(CargarContenidoBizumRequest request);

        Task<DescargarContenidoBizumResponse> DescargarContenidoBizum(DescargarContenidoBizumRequest request);

        #endregion Contenido Bizum

        #region Cuentas

        /// <summary>
        /// The fully qualified name keeps this bound to the contract CuentaBizum even if an
        /// imported TorteZa namespace declares a type with the same name.
        /// </summary>
        Task<List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.CuentaBizum>> ObtenerCuentasBizum();

        #endregion Cuentas

        Task<List<Contacto>> ConsultaListadoOngs();
    }
}
