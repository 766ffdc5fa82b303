/*
 * Declares a Refit client for push notification management. It registers and removes devices and
 * device-user links, looks up devices by NICI and the NICI for a device, and cancels the service.
 * It also manages PFM event subscriptions and notifications, FIDO subscription, the history of
 * received pushes and Bizum alerts. Sign-up and removal of the same resource often share a route
 * and differ only in HTTP method, POST versus DELETE, and each sends its request as a body. Route
 * casing is mixed between /api/notificaciones and /api/Notificaciones, and the strings are sent
 * exactly as written.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using TorteZa.Core.Models.Jaltatix;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPushNotificationService
    {
        [Post("/api/notificaciones/dispositivo")]
        Task<NotificacionesDefaultResponse> RegistroDispositivo([Body] RegistrarDispositivoRequest request);

        /// <summary>
        /// Sends a body with DELETE, which Refit permits. The route matches RegistroDispositivo's
        /// and only the method differs.
        /// </summary>
        [Delete("/api/notificaciones/dispositivo")]
        Task<NotificacionesDefaultResponse> DesregistroDispositivo([Body] DesregistrarDispositivoRequest request);

        [Get("/api/notificaciones/dispositivo/{DeviceId}/nici")]
        Task<ObtenerNiciByDispositivoResponse> GetNiciByDispositivo([AliasAs("DeviceId")] string deviceId);

        /// <summary>
        /// Takes no device or user argument, and its route keeps a trailing slash, which sets it
        /// apart textually from the POST and DELETE dispositivo routes.
        /// </summary>
        [Get("/api/notificaciones/dispositivo/")]
        Task<ObtenerDispositivosRegistradosResponse> GetDispositivosByNici();

        [Delete("/api/notificaciones")]
        Task<NotificacionesDefaultResponse> BajaServicio([Body] BajaServicioRequest request);

        [Post("/api/Notificaciones/SuscribirEventoPfm")]
        Task<SuscribirEventoPfmResponse> SuscribirEventosPfm([Body] SuscribirEventoPfmRequest request);

        [Post("/api/Notificaciones/CancelarSuscripcionEventoPfm")]
        Task<CancelarSuscripcionEventoPfmResponse> CancelarSuscripcionEventosPfm([Body] CancelarSuscripcionEventoPfmRequest request);

        [Post("/api/notificaciones/pfm/bajaTotal")]
        Task<BajaTotalPfmResponse> BajaTotalEventosPfm([Body] BajaTotalPfmRequest request);

        [Post("/api/notificaciones/dispositivo/usuario")]
        Task<NotificacionesDefaultResponse> RegistroDispositivoUsuario([Body] RegistrarUsuarioDispositivoRequest request);

        [Delete("/api/notificaciones/dispositivo/usuario")]
        Task<NotificacionesDefaultResponse> DesregistroDispositivoUsuario([Body] DesregistrarUsuarioDispositivoRequest request);

        /// <summary>
        /// Lives under /api/Pfm rather than the notificaciones routes, and takes no arguments.
        /// </summary>
        [Get("/api/Pfm/registrarNotificaciones/listadoDetalle")]
        Task<ListadoDetalleNotificacionesResponse> ObtenerListadoDetalleNotificacionesPfm();

        /// <summary>
        /// The three calls from here down all take RegistrarNotificacionesRequest, and only the
        /// route separates register, unregister and old-event removal.
        /// </summary>
        [Post("/api/Notificaciones/registraNotificacion")]
        Task<NotificacionesDefaultResponse> RegistrarNotificacionPfm([Body] RegistrarNotificacionesRequest request);

        [Post("/api/Notificaciones/DesregistraNotificacion")]
        Task<NotificacionesDefaultResponse> DesregistrarNotificacionPfm([Body] RegistrarNotificacionesRequest request);

        [Post("/api/Notificaciones/DesregistraEventosAntiguos")]
        Task<NotificacionesDefaultResponse> DesregistraEventosAntiguosPfm([Body] RegistrarNotificacionesRequest request);

        [Post("/api/Notificaciones/ListadoSuscripcionesActivas")]
        Task<ObtenerListadoSuscripcionesActivasResponse> ObtenerListadoSuscripcionesActivas([Body] ObtenerListadoSuscripcionesActivasRequest request);

        [Post("/api/Notificaciones/ListadoEventos")]
        Task<ObtenerListadoEventosResponse> ObtenerListadoEventos([Body] ObtenerListadoEventosRequest request);

        [Post("/api/Notificaciones/SuscribirFido")]
        Task<NotificacionesDefaultResponse> SuscribirFido([Body] SuscribirFidoRequest request);

        [Post("/api/Notificaciones/DesuscribirFido")]
        Task<NotificacionesDefaultResponse> DesuscribirFido([Body] DesuscribirFidoRequest request);

        [Post("/api/Notificaciones/ObtenerNotificacionesPushRecibidas")]
        Task<ObtenerListadoNotificacionesPushResponse> ObtenerListadoNotificacionesPush([Body] ObtenerListadoNotificacionesPushRequest request);

        /// <summary>
        /// AlertaBizum is overloaded: the POST takes an alta request and the DELETE takes a baja
        /// request on the same route. C# overload resolution on the argument type picks which one
        /// runs.
        /// </summary>
        [Post("/api/Notificaciones/AlertaBizum")]
        Task<NotificacionesDefaultResponse> AlertaBizum([Body] AlertaBizumAltaRequest request);

        [Delete("/api/Notificaciones/AlertaBizum")]
        Task<NotificacionesDefaultResponse> AlertaBizum([Body] AlertaBizumBajaRequest request);
    }
}
