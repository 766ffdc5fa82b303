/*
 * Answers the push notification calls with fixed responses. Each method builds its response,
 * awaits PreExecute from BaseServiceDemo and hands the response back, so a failure in PreExecute
 * reaches the caller after the response is built. Registration, subscription and removal calls
 * read nothing from their requests and always report success. The only shared state is the static
 * list of per-product alert settings, which ObtenerListadoProductosNotificaciones returns and
 * ModificarAjustesNotificaciones replaces. The lists of devices, subscriptions, events and pushes
 * are rebuilt on every call, with dates taken from the clock at that moment.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using Microsoft.Extensions.Logging;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// The class declares no instance field or constructor, so any two instances answer alike. The
    /// only data they hold in common is the static settings list further down.
    /// </summary>
    public class PushNotificationServiceDemo : BaseServiceDemo, IPushNotificationService
    {
        /// <summary>
        /// Registration and removal of the Bizum alert both answer Result true with an empty
        /// message, whatever the request holds.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> AlertaBizum([Body] AlertaBizumAltaRequest request)
        {
            // Nothing here reads the request, so even a null request gets a success answer. The
            // response is built before PreExecute and is discarded if PreExecute throws.
            var response = new NotificacionesDefaultResponse()
            {
                Message = string.Empty,
                Result = true
            };

            // Task.FromResult on the next line wraps an already built value, so the only
            // asynchronous work in each method is PreExecute.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same body as the overload above. C# picks between the two by the request's type:
        /// AlertaBizumAltaRequest goes to the first and AlertaBizumBajaRequest to this one.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> AlertaBizum([Body] AlertaBizumBajaRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Message = string.Empty,
                Result = true
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// No device is stored, so a device registered here never shows up in
        /// GetDispositivosByNici, which always lists the same two fixed devices. Registering the
        /// same device twice succeeds both times.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> RegistroDispositivo(RegistrarDispositivoRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se ha registrado el dispositivo satisfactoriamente"
            };


            await PreExecute();
            return await Task.FromResult(response);

        }

        /// <summary>
        /// Always reports success, even for a device that was never registered; no device list is
        /// changed, so GetDispositivosByNici keeps returning the same two devices.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> DesregistroDispositivo(DesregistrarDispositivoRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se ha desregistrado el dispositivoo satisfactoriamente"
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The deviceId argument is not used; every device maps to the same fixed value.
        /// </summary>
        public async Task<ObtenerNiciByDispositivoResponse> GetNiciByDispositivo(string deviceId)
        {
            // The number returned here differs from the Nici string '123456' that both devices
            // carry in GetDispositivosByNici, so the two values cannot be matched against each
            // other.
            var response = new ObtenerNiciByDispositivoResponse()
            {
                Nici = 666666
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Each Devices entry pairs a device ID with its token, and the same pairs appear in
        /// DetallesDispositivos; keep both lists in step when editing the sample.
        /// </summary>
        public async Task<ObtenerDispositivosRegistradosResponse> GetDispositivosByNici()
        {
            // The method takes no user argument and returns the same two devices to everyone. The
            // response and its lists are built anew on each call, so a caller may edit them
            // without changing later reads, unlike the product settings list.
            var response = new ObtenerDispositivosRegistradosResponse()
            {
                Devices = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>("a022589b07af45d6","89f287ab-a634-4522-b7be-8bef176499e0"),
                    new KeyValuePair<string, string>("84d2fb555aad43c7", "89f287ab-a634-4522-b7be-8bef176499e7")
                },
                DetallesDispositivos = new List<DetalleDispositivo>()
                {
                    new DetalleDispositivo()
                    {
                        // Dates are taken from the current clock on each call, so the sample
                        // always looks recent: the first device appears subscribed 23 days ago and
                        // the second 3 days ago, whatever day the demo runs.
                        FechaSuscripcion = DateTime.Now.AddDays(-23),
                        IdDispositivo = "a022589b07af45d6",
                        ModeloDispositivo = "Dispositivo Demo 1",
                        Nici = "123456",
                        Plataforma = "ANDP",
                        Token = "89f287ab-a634-4522-b7be-8bef176499e0"
                    },
                    new DetalleDispositivo()
                    {
                        FechaSuscripcion = DateTime.Now.AddDays(-3),
                        IdDispositivo = "84d2fb555aad43c7",
                        ModeloDispositivo = "Dispositivo Demo 2",
                        Nici = "123456",
                        Plataforma = "IOSP",
                        Token = "89f287ab-a634-4522-b7be-8bef176499e7"
                    },
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// No subscription is kept: ObtenerListadoSuscripcionesActivas and ObtenerListadoEventos
        /// keep returning their fixed entries whatever is subscribed here.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> SuscribirEventosDefecto(SuscribirEventosDefaultRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Te has suscrito a los eventos por defecto"
            };

            await PreExecute();
            return await Task.FromResult(response);

        }

        /// <summary>
        /// Nothing is removed. Devices, alert settings and subscriptions read afterwards are the
        /// same as before, so the user still appears fully registered.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> BajaServicio(BajaServicioRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "OK. Baja completada"
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same fixed answer and message as RegistroDispositivo. No link between user and device is
        /// stored, so the device lists never change.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> RegistroDispositivoUsuario(RegistrarUsuarioDispositivoRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se ha registrado el dispositivo satisfactoriamente"
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Removal answers with the same message text as registration.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> DesregistroDispositivoUsuario(DesregistrarUsuarioDispositivoRequest request)
        {
            // The request is never read, so Result is true for any device and user, including
            // pairs that were never registered.
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se ha registrado el dispositivo satisfactoriamente"
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ObtenerListadoProductosNotificacionesResponse> ObtenerListadoProductosNotificaciones()
        {
            // The shared static list itself is returned, not a copy, so a caller that edits this
            // list or its items changes what every later read returns.
            var response = new ObtenerListadoProductosNotificacionesResponse()
            {
                Productos = lsProductosNotificaciones
            };

            // The response took this list reference on the lines above. If
            // ModificarAjustesNotificaciones swaps the static field while PreExecute is awaited,
            // this call still answers with the list it took before the swap.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This list is static, so every instance and every caller shares the same alert settings;
        /// a change saved through ModificarAjustesNotificaciones shows up in later reads from any
        /// instance until the process restarts. It starts with three accounts and four cards.
        /// </summary>
        private static List<ProductoNotificaciones> lsProductosNotificaciones = new()
        {
            new ProductoNotificaciones(){ Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoProductoPfm.Cuenta,
                                          IdProducto = "11111111110111111111",
                                          ActivoCargo = true,
                                          UmbralCargo = 30,
                                          ActivoIngreso = true,
                                          UmbralIngreso = 50,
                                          ActivoDescubierto = true},
            new ProductoNotificaciones(){ Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoProductoPfm.Cuenta,
                                          IdProducto = "22222222220322222222",
                                          ActivoCargo = false,
                                          UmbralCargo = 0,
                                          ActivoIngreso = true,
                                          UmbralIngreso = 40,
                                          ActivoDescubierto = true},
            new ProductoNotificaciones(){ Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoProductoPfm.Cuenta,
                                          IdProducto = "33333333330633333333",
                                          ActivoCargo = true,
                                          UmbralCargo = 50,
                                          ActivoIngreso = false,
                                          UmbralIngreso = 0,
                                          ActivoDescubierto = false},
            new ProductoNotificaciones(){ Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoProductoPfm.Tarjeta,
                                          IdProducto = "444444******4444",
                                          ActivoCargo = true,
                                          UmbralCargo = 10,
                                          ActivoIngreso = true,
                                          UmbralIngreso = 20,
                                          ActivoDescubierto = false},
            new ProductoNotificaciones(){ Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoProductoPfm.Tarjeta,
                                          IdProducto = "555555******5555",
                                          ActivoCargo = true,
                                          UmbralCargo = 20,
                                          ActivoIngreso = false,
                                          UmbralIngreso = 0,
                                          ActivoDescubierto = false},
            new ProductoNotificaciones(){ Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoProductoPfm.Tarjeta,
                                          IdProducto = "666666******6666",
                                          ActivoCargo = false,
                                          UmbralCargo = 0,
                                          ActivoIngreso = true,
                                          UmbralIngreso = 10,
                                          ActivoDescubierto = false},
            new ProductoNotificaciones(){ Tipo = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoProductoPfm.Tarjeta,
                                          IdProducto = "777777******7777",
                                          ActivoCargo = false,
                                          UmbralCargo = 0,
                                          ActivoIngreso = false,
                                          UmbralIngreso = 0,
                                          ActivoDescubierto = false}
        };

        /// <summary>
        /// Only this method changes state; all other setters in this class answer success and keep
        /// nothing.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> ModificarAjustesNotificaciones(ModificarAjustesNotificacionesRequest request)
        {
            // Result is always true and the incoming list is not checked, so duplicate ids,
            // unknown ids or an empty list are stored as sent. An empty list leaves
            // ObtenerListadoProductosNotificaciones with no products. A caller already holding the
            // list from an earlier read keeps the old list, which no longer changes. ToList copies
            // only the sequence: the stored items are the request's own objects, so editing one
            // after this call still changes the stored settings.
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se han realizado sus cambios correctamente"
            };

            // The stored list is replaced whole, not merged: products missing from the request
            // disappear from later reads. ToList copies the incoming sequence into a new list, so
            // later changes to the request's collection do not reach the stored settings. A null
            // Productos throws here, before PreExecute runs.
            lsProductosNotificaciones = request.Productos.ToList();
            // The settings are stored before PreExecute runs, so if PreExecute throws, the new
            // settings are kept anyway even though the caller sees a failure.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// No notification is registered and the request is not read. The answer is the same fixed
        /// success that DesregistrarNotificacionPfm gives, so the two calls cannot be told apart by
        /// their results.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> RegistrarNotificacionPfm(RegistrarNotificacionesRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se han realizado sus cambios correctamente"
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Takes the same request type as RegistrarNotificacionPfm and gives an identical answer;
        /// nothing registered earlier is looked up or removed.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> DesregistrarNotificacionPfm(RegistrarNotificacionesRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se han realizado sus cambios correctamente"
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// A fixed tree that is not built from lsProductosNotificaciones, so settings saved through
        /// ModificarAjustesNotificaciones never show up here. It holds two groups: 'accounts', with
        /// one subscription, and 'transactions', with an income and an expense subscription. The
        /// two keys of the available-amount JSON each reappear in one transaction limit; keep them
        /// matching when editing the sample.
        /// </summary>
        public async Task<ListadoDetalleNotificacionesResponse> ObtenerListadoDetalleNotificacionesPfm()
        {
            var response = new ListadoDetalleNotificacionesResponse()
            {                
                AjustesSuscripcion = new List<DetalleNotificacion>()
                {
                    new DetalleNotificacion(){ Id = "accounts", Suscripciones = new List<Suscripcion>()
                                                                                {
                                                                                    new Suscripcion(){ Identificador = "accounts_available_amount", Limites = new List<AjusteNotificaciones>()
                                                                                                                                                            {
                                                                                                                                                                new AjusteNotificaciones()
                                                                                                                                                                {
                                                                                                                                                                    // Valores holds JSON text, not a parsed object;
                                                                                                                                                                    // consumers must deserialize it. Here each key maps
                                                                                                                                                                    // to an array of amounts, while the transaction
                                                                                                                                                                    // limits below map each key to a single number.
                                                                                                                                                                    Ajuste = "AvailableAmountSettings",
                                                                                                                                                                    Valores = "{\"182261\":[0.0],\"182267\":[0.0]}"
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                    }
                                                                                }
                    },
                    new DetalleNotificacion(){ Id = "transactions" , Suscripciones = new List<Suscripcion>()
                                                                                     {
                                                                                        new Suscripcion(){ Identificador = "ingreso_cuenta", Limites = new List<AjusteNotificaciones>()
                                                                                                                                                       {
                                                                                                                                                           new AjusteNotificaciones()
                                                                                                                                                           {
                                                                                                                                                               // This JSON maps its key to a single number rather
                                                                                                                                                               // than an array, unlike the available-amount setting
                                                                                                                                                               // above.
                                                                                                                                                               Ajuste ="LimitesIngresoCuenta",
                                                                                                                                                               Valores = "{\"182261\":50}"
                                                                                                                                                           }
                                                                                                                                                       }
                                                                                        },
                                                                                        new Suscripcion(){ Identificador = "gasto_cuenta",
                                                                                                           Limites = new List<AjusteNotificaciones>()
                                                                                                                     {
                                                                                                                         new AjusteNotificaciones()
                                                                                                                         {
                                                                                                                             // This limit uses the second key of the
                                                                                                                             // available-amount setting and the income limit uses
                                                                                                                             // the first, so each of the two keys has exactly one
                                                                                                                             // transaction limit.
                                                                                                                             Ajuste = "LimitesGastoCuenta",
                                                                                                                             Valores = "{\"182267\":5}"
                                                                                                                         }
                                                                                                                     }
                                                                                        }
                                                                                     }
                    }
                }
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request is ignored; both subscriptions are returned for any filter, with dates 23
        /// and 3 days before the call.
        /// </summary>
        public async Task<ObtenerListadoSuscripcionesActivasResponse> ObtenerListadoSuscripcionesActivas(ObtenerListadoSuscripcionesActivasRequest request)
        {
            // A new list is built on each call, so editing the result changes nothing in later
            // reads.
            var response = new ObtenerListadoSuscripcionesActivasResponse()
            {
                ListadoSuscripcionesActivas = new List<SuscripcionActiva>()
                { new SuscripcionActiva()
                    {
                        // The two entries use the same origin labels as ObtenerListadoEventos but
                        // with the event types swapped. Here the 'AND' entry is CuentaActualizada
                        // and the 'IOS' one TransaccionAplicada, the reverse of the event list.
                        AplicacionOrigen = "Dispositivo Demo AND",
                        FechaSuscripcion = DateTime.Now.AddDays(-23),
                        Metadata = "",
                        TipoNotificacion = TipoEventoNotificaciones.CuentaActualizada
                    },
                    new SuscripcionActiva()
                    {
                        AplicacionOrigen = "Dispositivo Demo IOS",
                        FechaSuscripcion = DateTime.Now.AddDays(-3),
                        Metadata = "",
                        TipoNotificacion = TipoEventoNotificaciones.TransaccionAplicada
                    }
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns a response with every property left at its default value.
        /// </summary>
        public async Task<BajaTotalPfmResponse> BajaTotalEventosPfm(BajaTotalPfmRequest request)
        {
            await PreExecute();
            return await Task.FromResult(new BajaTotalPfmResponse());
        }

        /// <summary>
        /// Like BajaTotalEventosPfm, this returns a response with every property at its default and
        /// stores nothing from the request.
        /// </summary>
        public async Task<SuscribirEventoPfmResponse> SuscribirEventosPfm(SuscribirEventoPfmRequest request)
        {
            await PreExecute();
            return await Task.FromResult(new SuscribirEventoPfmResponse());
        }

        /// <summary>
        /// Also a default response. No subscription made by SuscribirEventosPfm is looked up, since
        /// none is kept.
        /// </summary>
        public async Task<CancelarSuscripcionEventoPfmResponse> CancelarSuscripcionEventosPfm(CancelarSuscripcionEventoPfmRequest request)
        {
            await PreExecute();
            return await Task.FromResult(new CancelarSuscripcionEventoPfmResponse());
        }

        /// <summary>
        /// Only Result is set and Message keeps its default, whereas the other
        /// NotificacionesDefaultResponse answers here set Message explicitly, even if only to an
        /// empty string.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> DesregistraEventosAntiguosPfm(RegistrarNotificacionesRequest request)
        {
            await PreExecute();
            return await Task.FromResult(new NotificacionesDefaultResponse { Result = true });
        }

        /// <summary>
        /// Both events share the same device ID and carry empty Nici and Token values, whatever the
        /// request asks for.
        /// </summary>
        public async Task<ObtenerListadoEventosResponse> ObtenerListadoEventos(ObtenerListadoEventosRequest request)
        {
            // The request is not read, so filters by device or event type have no effect; the same
            // two events come back on every call.
            var response = new ObtenerListadoEventosResponse()
            {
                ListadoEventos = new List<EventoNotificacion>()
                {
                    new EventoNotificacion()
                    {
                        // IdDispositivo '12345' matches neither device id listed by
                        // GetDispositivosByNici, so these events cannot be joined to those devices
                        // by id.
                        ModeloDispositivo = "Dispositivo Demo AND",
                        Evento = TipoEventoNotificaciones.TransaccionAplicada,
                        IdDispositivo = "12345",
                        Nici = "",
                        Token = ""
                    },
                    new EventoNotificacion()
                    {
                        ModeloDispositivo = "Dispositivo Demo IOS",
                        Evento = TipoEventoNotificaciones.CuentaActualizada,
                        IdDispositivo = "12345",
                        Nici = "",
                        Token = ""
                    }
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// No subscription is stored and the request is not read. DesuscribirFido gives exactly the
        /// same answer, so a client cannot tell from the result which of the two ran.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> SuscribirFido([Body] SuscribirFidoRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se han realizado sus cambios correctamente"
            };


            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Succeeds even when nothing was subscribed, since SuscribirFido keeps no state.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> DesuscribirFido([Body] DesuscribirFidoRequest request)
        {
            var response = new NotificacionesDefaultResponse()
            {
                Result = true,
                Message = "Se han realizado sus cambios correctamente"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ObtenerListadoNotificacionesPushResponse> ObtenerListadoNotificacionesPush([Body] ObtenerListadoNotificacionesPushRequest request)
        {
            // The request is not read, so paging or filters in it have no effect. The same three
            // entries come back newest first, all with one ReceiverId, and Rejected is false with
            // an empty message.
            var response = new ObtenerListadoNotificacionesPushResponse()
            {
                Notificaciones = new List<NotificacionPush>()
                {
                     new NotificacionPush()
                     {
                         // Fecha and NotificationId are regenerated on every call, so two reads of
                         // the history never return identical items and IDs cannot be used to
                         // match entries across calls. Sample entries are dated now, 2 days ago
                         // and 6 days ago.
                         Titulo = "Demo notificación",
                         Fecha = DateTime.Now,
                         Mensaje = "Mensaje de notificación demo",
                         MetaData = "Demo notificación",
                         NotificationId = Guid.NewGuid(),
                         ReceiverId = "1234567"
                     },
                    new NotificacionPush()
                     {
                         Titulo = "Demo notificación 1",
                         Fecha = DateTime.Now.AddDays(-2),
                         Mensaje = "Mensaje de notificación demo 1",
                         MetaData = "Demo notificación",
                         NotificationId = Guid.NewGuid(),
                         ReceiverId = "1234567"
                     },
                     new NotificacionPush()
                     {
                         Titulo = "Demo notificación 2",
                         Fecha = DateTime.Now.AddDays(-6),
                         Mensaje = "Mensaje de notificación demo 2",
                         MetaData = "Demo notificación",
                         NotificationId = Guid.NewGuid(),
                         ReceiverId = "1234567"
                     }
                },
                 Rejected = false,
                 RejectedMessage = string.Empty
            };


            await PreExecute();
            return await Task.FromResult(response);

        }
    }
}
