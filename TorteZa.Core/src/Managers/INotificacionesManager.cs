/*
 * Contract for push notifications. It covers registering and unregistering this device for the
 * user, subscribing to and unsubscribing from notification events, and keeping a local copy of the
 * notification configuration that can be restored later. Many calls are asynchronous and report
 * success as a bool. A few return the contract response types instead, so callers can read the
 * service reply.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;

using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Managers
{
    public interface INotificacionesManager
    {
        void Reset();
        Task<bool> EsDispositivoRegistradoAlUsuario();
        Task<bool> RegistroDispositivo();
        /// <summary>
        /// It has the same operation name as RegistroDispositivo, but it returns the
        /// NotificacionesDefaultResponse itself instead of a bool.
        /// </summary>
        Task<NotificacionesDefaultResponse> RegistroDispositivo2();
        Task<bool> DesregistroDispositivo();
        Task<bool> BajaTotalAlertasPfm();
        Task<int> GetNiciPorDispositivo();
        /// <summary>
        /// These three methods take the same notification type, identifier type and product values.
        /// A caller can build one argument set and pass it to register, unregister or drop old
        /// events.
        /// </summary>
        Task<bool> RegistrarNotificacionPfmConMetadata(TipoNotificacion tipoNotificacion, TipoIdentificador tipoIdentificador, List<ProductoValor> valores);
        Task<bool> DesregistrarNotificacionPfmConMetadata(TipoNotificacion tipoNotificacion, TipoIdentificador tipoIdentificador, List<ProductoValor> valores);
        Task<bool> DesregistrarEventosAntiguosPfm(TipoNotificacion tipoNotificacion, TipoIdentificador tipoIdentificador, List<ProductoValor> valores);
        Task<bool> ValidaProcesoAlta();
        Task<bool> ValidaRestaurarConfiguracion();
        bool GetCondicionesServicioMisFinanzasAceptada();
        void SetConfiguracionNotificacionesMostrado();
        Task<IEnumerable<string>> GetDispositivosPorUsuario(int nici);
        IEnumerable<ItemGroup<NotificacionesCanalSuscripcionViewModel>> ListadoCanalesSuscripcionEventosPfmUsuario();
        Task<List<DetalleNotificacion>> ObtenerListadoDetalleNotificacionesPfm();
        /// <summary>
        /// The local configuration is handled by several members: one saves it, one says whether a
        /// restore can be offered, and a pending-to-show flag is read by the parameterless overload
        /// and written by the bool overload.
        /// </summary>
        bool PuedeMostrarRestaurarNotificacionesConfiguracionLocalDispositivo();
        void GuardarConfiguracionNotificacionesLocalDispositivo();
        bool RestaurarConfiguracionPendienteMostrar();
        void RestaurarConfiguracionPendienteMostrar(bool pendienteMostrar);
        Task ComprobarSuscripcionNotificacionesMarketing();
        /// <summary>
        /// NecesitaPrimeraConfiguracionNotificacionesPfm is synchronous, so it can be checked
        /// before this asynchronous call is started.
        /// </summary>
        Task RegistrarPrimeraConfiguracionNotificacionesPfm();
        bool NecesitaPrimeraConfiguracionNotificacionesPfm();


        /// <summary>
        /// Se suscribe a un evento en pay
        /// </summary>
        /// <param name="tipoEventoNotificaciones">El evento en concreto</param>
        /// <param name="idDispositivo">El dispositivo</param>
        /// <returns>Si por el momento no se muestra mensaje de error devolvemos true en cualquier caso</returns>
        public Task<bool> SuscribirEventoPfm(IEnumerable<TipoEventoNotificaciones> tipoEventoNotificaciones, string? idDispositivo = null);

        /// <summary>
        /// Se desuscribe a un evento en pay
        /// </summary>
        /// <param name="tipoEventoNotificaciones">El evento en concreto</param>
        /// <param name="idDispositivo">El dispositivo</param>
        /// <returns>Si por el momento no se muestra mensaje de error devolvemos true en cualquier caso</returns>
        public Task<bool> DesuscribirEventoPfm(IEnumerable<TipoEventoNotificaciones> tipoEventoNotificaciones, string? idDispositivo = null);

        Task<bool> BajaTotalServicio();
        Task<IEnumerable<EventoNotificacion>> ListadoSuscripcionesActivas();
        Task<IEnumerable<EventoNotificacion>> ListadoEventosSuscritosPorDispositivo();
        Task<IEnumerable<EventoNotificacion>> ListadoDispositivosSuscritosPorEvento(TipoEventoNotificaciones eventoNotificaciones);
        Task<bool> SuscribirEventoAlertasFIDO();
        Task<bool> DesuscribirEventoAlertasFIDO();
        /// <summary>
        /// Request and response types both come from the imported notifications contract.
        /// </summary>
        Task<ObtenerListadoNotificacionesPushResponse> ObtenerListadoNotificacionesPush(ObtenerListadoNotificacionesPushRequest request);
        Task<bool> AltaAlertasBizum();
        Task<bool> BajaAlertasBizum();
    }

}
