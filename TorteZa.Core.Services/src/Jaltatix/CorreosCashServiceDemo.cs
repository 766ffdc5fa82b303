/*
 * Serves the CorreosCash operations of ICorreosCashService from memory, with no remote call. Six
 * seeded orders back the detail and listing queries. Every other method returns a fixed response
 * built from constants, and the signing steps also echo an id from the request. Each method awaits
 * the inherited PreExecute, then hands its response back through Task.FromResult. The two
 * commission fields feed the send, cancel and deposit figures, and the seed dates are offsets from
 * DateTime.Now taken when the instance is created.
 */
using System;
using System.Net.Http;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Refit;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// No method here adds, removes or replaces a seeded order, so repeated calls on one instance
    /// return the same orders unless a caller changes the Orden objects it receives.
    /// </summary>
    public class CorreosCashServiceDemo : BaseServiceDemo, ICorreosCashService
    {
        /// <summary>
        /// Commission for sends. IniciarCancelacionEnvioEfectivo reports ImporteTotal as 100 + 5 =
        /// 105, and EnviarEfectivo returns this value as ComisionOperacion, so changing it changes
        /// both responses.
        /// </summary>
        public readonly decimal ComisionEnvio = 5;

        /// <summary>
        /// Commission reported by IniciarIngresoEfectivo; the M suffix makes 1.5 an exact decimal
        /// literal.
        /// </summary>
        public readonly decimal ComisionIngreso = 1.5M;

        /// <summary>
        /// Seeded orders shared by GetDetalleEnvio, GetDetalleIngreso and GetOperaciones and looked
        /// up by IdOperacion. Each seeded id is unique, so Find matches at most one order. Two
        /// orders are DepositarSucursal, which the unfiltered listing leaves out. No seed sets
        /// ComisionAplicada or FechaModificacion, so detail responses read those properties'
        /// defaults.
        /// </summary>
        readonly List<Orden> _operaciones = new List<Orden>
        {
            new Orden
            {
                // Office-send orders 123 and 124 set DireccionEnvio but no Localizador, so
                // GetDetalleEnvio returns a null Localizador for them. Home-send and deposit
                // orders set a Localizador instead.
                Importe = 500,
                Estado = EstadoOrden.Pendiente,
                NombreCompleto = "Nombre destinatario demo",
                DireccionEnvio = "Direccion envio demo",
                NumeroCuenta = "ES9811111111110111111111",
                TipoOrden = TipoOrden.EnviarOficinaEfectivoCorreosCash,
                FechaCreacion = DateTime.Now.AddDays(-2),
                IdOperacion = "123"
            },
            new Orden
            {
                Importe = 500,
                Estado = EstadoOrden.Caducada,
                NombreCompleto = "Nombre destinatario demo",
                DireccionEnvio = "Direccion envio demo",
                NumeroCuenta = "ES9811111111110111111111",
                TipoOrden = TipoOrden.EnviarOficinaEfectivoCorreosCash,
                FechaCreacion = DateTime.Now.AddDays(-4),
                IdOperacion = "124"
            },
            new Orden
            {
                Importe = 1250,
                Estado = EstadoOrden.Recogida,
                NombreCompleto = "Nombre destinatario demo",
                Localizador = "123452",
                NumeroCuenta = "ES9822222222220322222222",
                TipoOrden = TipoOrden.EnviarDomicilioEfectivoCorreosCash,
                FechaCreacion = DateTime.Now.AddDays(-1),
                IdOperacion = "239"
            },
            new Orden
            {
                Importe = 1250,
                Estado = EstadoOrden.Pendiente,
                NombreCompleto = "Nombre destinatario demo",
                Localizador = "123459",
                NumeroCuenta = "ES9822222222220322222222",
                TipoOrden = TipoOrden.EnviarDomicilioEfectivoCorreosCash,
                FechaCreacion = DateTime.Now.AddDays(-4),
                IdOperacion = "234"
            },
            new Orden
            {
                FechaCreacion = DateTime.Now,
                Importe = 1250,
                Localizador = "123456",
                Estado = EstadoOrden.Pendiente,
                NumeroCuenta = "ES9822222222220322222222",
                TipoOrden = TipoOrden.DepositarSucursal,
                IdOperacion = "567"
            },
            new Orden
            {
                FechaCreacion = DateTime.Now,
                Importe = 0,
                Localizador = "123457",
                Estado = EstadoOrden.Cancelada,
                NumeroCuenta = "ES5333333333333333333333",
                TipoOrden = TipoOrden.DepositarSucursal,
                IdOperacion = "891"
            },
        };

        /// <summary>
        /// Builds the send detail for one seeded order. idOperacion must match a seeded id:
        /// otherwise Find returns null and the first member access on operacion throws
        /// NullReferenceException. Recipient and user names are fixed, while amount, state, dates,
        /// account and type come from the order.
        /// </summary>
        public async Task<GetDetalleEnvioCorreosCashResponse> GetDetalleEnvio(string idOperacion)
        {
            // The lookup runs before PreExecute, so an unknown id still reaches PreExecute and
            // only fails once the response is built.
            var operacion = _operaciones.Find((o) => { return o.IdOperacion == idOperacion; });
            await PreExecute();
            // ImporteTotal casts the commission to decimal?, which lifts the addition; the
            // trailing GetValueOrDefault then turns a null sum into 0. For order 123 the total is
            // 500 + 0 = 500, because no seed sets ComisionAplicada.
            GetDetalleEnvioCorreosCashResponse response = new GetDetalleEnvioCorreosCashResponse
            {
                Comision = operacion.ComisionAplicada.GetValueOrDefault(),
                Identificador = operacion.IdOperacion,
                Localizador = operacion.Localizador,
                DatosDestinatario = new DatosDestinatario
                {
                    Direccion = "Calle Demo",
                    Nombre = "Demo",
                    Apellido1 = "Demo",
                    Apellido2 = "Demo",
                    CodigoPostal = "99999",
                    Localidad = "Demo"
                },
                Estado = operacion.Estado,
                FechaCreacion = operacion.FechaCreacion,
                FechaEstado = operacion.FechaModificacion,
                DatosUsuario = new DatosUsuario
                {
                    Nombre = "Demo",
                    Apellido1 = "Demo",
                    Apellido2 = "Demo",
                    IbanCuenta = operacion.NumeroCuenta
                },
                Importe = operacion.Importe,
                ImporteTotal = (operacion.Importe + (decimal?)operacion.ComisionAplicada.GetValueOrDefault()).GetValueOrDefault(),
                TipoOrden = operacion.TipoOrden,
                HistoricoEstados = new List<CambioEstadoOrden>
                {
                    new CambioEstadoOrden
                    {
                        // The history lists the current state first and a derived earlier state
                        // second, both dated one day back. A non-Pendiente order gets Pendiente as
                        // the earlier state, so 124 gives Caducada then Pendiente. A Pendiente
                        // order gets Aceptada, so 123 gives Pendiente then Aceptada.
                        FechaHoraCambio = DateTime.Now.AddDays(-1),
                        Estado = operacion.Estado
                    },
                    new CambioEstadoOrden
                    {
                        FechaHoraCambio = DateTime.Now.AddDays(-1),
                        Estado = operacion.Estado != EstadoOrden.Pendiente ? EstadoOrden.Pendiente : EstadoOrden.Aceptada,
                    }
                }
            };
            // Task.FromResult is already completed, so this await hands back the response at once.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Uses the same lookup and non-null precondition as GetDetalleEnvio. Identificador is a
        /// fixed string, not the order id. The barcode bytes come from decoding a base64 constant,
        /// and Convert.FromBase64String throws FormatException if that text is not valid base64.
        /// </summary>
        public async Task<GetDetalleIngresoCorreosCashResponse> GetDetalleIngreso(string idOperacion)
        {
            var operacion = _operaciones.Find((o) => { return o.IdOperacion == idOperacion; });
            await PreExecute();
            GetDetalleIngresoCorreosCashResponse response = new GetDetalleIngresoCorreosCashResponse
            {
                Comision = operacion.ComisionAplicada.GetValueOrDefault(),
                Localizador = operacion.Localizador,
                Iban = operacion.NumeroCuenta,
                NombreCompleto = operacion.NombreCompleto,
                TipoOrden = operacion.TipoOrden,
                Identificador = "ASLKER",
                Estado = operacion.Estado,
                CodigoBarras = Convert.FromBase64String(DemoConstants.NubePuntosDemo),
                HistoricoEstados = new List<CambioEstadoOrden>
                {
                    new CambioEstadoOrden
                    {
                        // The same two-entry state rule as GetDetalleEnvio applies, but the
                        // current state is dated fifteen minutes back and the derived one a day
                        // back, so entries run newest first. Seeded deposits set no
                        // NombreCompleto, so for ids 567 and 891 that field comes back null.
                        Estado = operacion.Estado,
                        FechaHoraCambio = DateTime.Now.AddMinutes(-15)
                    },
                    new CambioEstadoOrden
                    {
                        FechaHoraCambio = DateTime.Now.AddDays(-1),
                        Estado = operacion.Estado != EstadoOrden.Pendiente ? EstadoOrden.Pendiente : EstadoOrden.Aceptada,
                    }
                }
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Lists seeded orders by type. request must not be null, since its TipoOrden is read in
        /// both branches.
        /// </summary>
        public async Task<GetOperacionesCorreosCashResponse> GetOperaciones([Query] GetOperacionesCorreosCashRequest request)
        {
            await PreExecute();
            List<Orden> operaciones = new List<Orden>();

            // NoDefinido keeps every order except DepositarSucursal, which gives 123, 124, 239 and
            // 234. Any other value keeps exact matches only: DepositarSucursal gives 567 and 891,
            // and a type that no seed uses gives an empty list.
            if (request.TipoOrden == TipoOrden.NoDefinido)
            {
                operaciones = _operaciones.Where((o) => { return o.TipoOrden != TipoOrden.DepositarSucursal; }).ToList();
            }
            else
            {
                operaciones = _operaciones.Where((o) => { return o.TipoOrden == request.TipoOrden; }).ToList();
            }

            // ToList builds a new list, but it holds the same Orden objects as _operaciones. A
            // caller that changes an order therefore changes what later detail and listing calls
            // return on this instance.
            GetOperacionesCorreosCashResponse response = new GetOperacionesCorreosCashResponse
            {
                Operaciones = operaciones
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns a fixed information link. Here the response is built before awaiting PreExecute;
        /// building it reads no state.
        /// </summary>
        public async Task<GetRecursosCorreosCashResponse> GetRecursosCorreosCash()
        {
            GetRecursosCorreosCashResponse response = new GetRecursosCorreosCashResponse()
            {
                Informacion = "https://www.correos.es/es/es/particulares/dinero-y-compras/lleva-el-control-de-tu-dinero-y-tus-gastos/correos-cash"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Ignores request and returns a fixed cancellation quote for a home send: amount 100,
        /// commission ComisionEnvio, total 105.
        /// </summary>
        public async Task<CancelarEnvioCorreosCashResponse> IniciarCancelacionEnvioEfectivo([Body] CancelarEnvioCorreosCashRequest request)
        {
            await PreExecute();
            CancelarEnvioCorreosCashResponse response = new CancelarEnvioCorreosCashResponse
            {
                Comision = ComisionEnvio,   
                Domicilio = "Direccion Demo 00 99999 Demo", 
                Iban = "ES12345678901234567890 ",
                Importe = 100,
                ImporteTotal = 100 + ComisionEnvio,
                NombreCompleto = "Demo Demo Demo", 
                TipoEnvio = TipoOrden.EnviarDomicilioEfectivoCorreosCash
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Ignores request and returns ComisionIngreso with a fixed operation id and a count of 4
        /// out of 100 monthly operations.
        /// </summary>
        public async Task<IngresarEfectivoCorreosCashResponse> IniciarIngresoEfectivo([Body] IngresarEfectivoCorreosCashRequest request)
        {
            await PreExecute();
            IngresarEfectivoCorreosCashResponse response = new IngresarEfectivoCorreosCashResponse
            {
                Comision = ComisionIngreso,
                IdOperacion = "23456789012345678901",
                NumeroOperacionesMensuales = 4,
                LimiteOperacionesMensuales = 100
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Finishing this signature returns a response with an empty initializer, so every property
        /// keeps its default.
        /// </summary>
        public async Task<FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse> ConfirmarCancelacionEnvioDomicilioFinalizarFirma(FinalizarOperacionRequest request)
        {
            await PreExecute();
            FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse response = new FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse
            {
                
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Starting a signature echoes IdOperacionCorreos from the request, with Error false and a
        /// fixed signing URL, so request must not be null. Each IniciarFirma method in this class
        /// follows this same shape.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioDomicilioIniciarFirma(IniciarFirmaCancelarEnvioDomicilioCorreosCashRequest request)
        {
            await PreExecute();
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                Error = false,
                Mensaje = null,
                UrlFirma = "https://www.dummy.com/dummyurl",
                IdOperacion = request.IdOperacionCorreos
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Like the home-cancellation finish, this returns a response whose properties all keep
        /// their defaults.
        /// </summary>
        public async Task<FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse> ConfirmarCancelacionEnvioOficinaFinalizarFirma(FinalizarOperacionRequest request)
        {
            await PreExecute();
            FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse response = new FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse
            {

            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Echoes the request's IdOperacionCorreos in the same way as the home-cancellation start.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioOficinaIniciarFirma(IniciarFirmaCancelarEnvioOficinaCorreosCashRequest request)
        {
            await PreExecute();
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                Error = false,
                Mensaje = null,
                UrlFirma = "https://www.dummy.com/dummyurl",
                IdOperacion = request.IdOperacionCorreos
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The home-send finish also returns an all-default response.
        /// </summary>
        public async Task<FinalizarFirmaEnvioDomicilioCorreosCashResponse> ConfirmarEnvioDomicilioFinalizarFirma(FinalizarOperacionRequest request)
        {
            await PreExecute();
            FinalizarFirmaEnvioDomicilioCorreosCashResponse response = new FinalizarFirmaEnvioDomicilioCorreosCashResponse
            {

            };
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> ConfirmarEnvioDomicilioIniciarFirma(IniciarFirmaEnvioDomicilioCorreosCashRequest request)
        {
            await PreExecute();
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                Error = false,
                Mensaje = null,
                UrlFirma = "https://www.dummy.com/dummyurl",
                IdOperacion = request.IdOperacionCorreos
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Unlike the other send and cancellation finishes, this one sets a fixed
        /// LocalizadorCorreos.
        /// </summary>
        public async Task<FinalizarFirmaEnvioOficinaCorreosCashResponse> ConfirmarEnvioOficinaFinalizarFirma(FinalizarOperacionRequest request)
        {
            await PreExecute();
            FinalizarFirmaEnvioOficinaCorreosCashResponse response = new FinalizarFirmaEnvioOficinaCorreosCashResponse
            {
                LocalizadorCorreos = "12345"
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Echoes IdOperacionCorreos from the request, so the id returned here is the one the
        /// caller passed in.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarEnvioOficinaIniciarFirma(IniciarFirmaEnvioOficinaCorreosCashRequest request)
        {
            await PreExecute();
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                Error = false,
                Mensaje = null,
                UrlFirma = "https://www.dummy.com/dummyurl",
                IdOperacion = request.IdOperacionCorreos
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns barcode bytes decoded from the same base64 constant as GetDetalleIngreso,
        /// together with a fixed locator.
        /// </summary>
        public async Task<FinalizarFirmaIngresoEfectivoCorreosCashResponse> ConfirmarIngresoEfectivoFinalizarFirma(FinalizarOperacionRequest request)
        {
            await PreExecute();
            FinalizarFirmaIngresoEfectivoCorreosCashResponse response = new FinalizarFirmaIngresoEfectivoCorreosCashResponse
            {
                CodigoBarras = Convert.FromBase64String(DemoConstants.NubePuntosDemo),
                LocalizadorCorreos = "AEAHJ1231298ASKJ12343412"
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same echo shape as the other signature starts; only the request type differs.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarIngresoEfectivoIniciarFirma(IniciarFirmaIngresoEfectivoCorreosCashRequest request)
        {
            await PreExecute();
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                Error = false,
                Mensaje = null,
                UrlFirma = "https://www.dummy.com/dummyurl",
                IdOperacion = request.IdOperacionCorreos
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Ignores request. The reported commission follows ComisionEnvio, and the monthly count is
        /// fixed at 4.
        /// </summary>
        public async Task<EnviarEfectivoCorreosCashResponse> EnviarEfectivo(EnviarEfectivoCorreosCashRequest request)
        {
            await PreExecute();
            EnviarEfectivoCorreosCashResponse response = new EnviarEfectivoCorreosCashResponse
            {
                ComisionOperacion = ComisionEnvio,
                IdOperacion = "12345678901234567890",
                MensajeOrdenEnvioDomicilio = null,
                OperacionesMensuales = 4
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Fixed deposit limits: each operation must lie between 10 and 500, daily totals go up to
        /// 5000 with at most 500 operations a day, and ComisionMaxima is 0.
        /// </summary>
        public async Task<GetParametrosIngresoCorreosCashResponse> GetParametrosIngreso()
        {
            await PreExecute();
            GetParametrosIngresoCorreosCashResponse response = new GetParametrosIngresoCorreosCashResponse
            {
                ParametrosIngreso = new ParametrosOperacion
                {
                    ComisionMaxima = 0,
                    ImporteMaximoDia = 5000,
                    ImporteMaximoMes = 500000,
                    ImporteMaximoOperacion = 500,
                    ImporteMinimoOperacion = 10,
                    OperacionesMaximasDia = 500,
                    OperacionesMaximasMes = 1000000,
                }
            };
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Home and office sends share identical limits: 10 to 500 per operation, 200000 a day and
        /// 2000000 a month, with at most 10 operations a day and 100 a month.
        /// </summary>
        public async Task<GetParametrosEnvioCorreosCashResponse> GetParametrosEnvio()
        {
            await PreExecute();
            GetParametrosEnvioCorreosCashResponse response = new GetParametrosEnvioCorreosCashResponse
            {
                ParametrosEnvioDomicilio = new ParametrosOperacion
                {
                    ComisionMaxima = 0,
                    ImporteMaximoDia = 200000,
                    ImporteMaximoMes = 2000000,
                    ImporteMaximoOperacion = 500,
                    ImporteMinimoOperacion = 10,
                    OperacionesMaximasDia = 10,
                    OperacionesMaximasMes = 100,
                },
                ParametrosEnvioOficina = new ParametrosOperacion
                {
                    ComisionMaxima = 0,
                    ImporteMaximoDia = 200000,
                    ImporteMaximoMes = 2000000,
                    ImporteMaximoOperacion = 500,
                    ImporteMinimoOperacion = 10,
                    OperacionesMaximasDia = 10,
                    OperacionesMaximasMes = 100,
                }
            };
            return await Task.FromResult(response);
        }
    }
}
