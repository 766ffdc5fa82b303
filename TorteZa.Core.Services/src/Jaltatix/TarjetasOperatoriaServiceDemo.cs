/*
 * Implements the card-operations service contract entirely in memory. Each method awaits the
 * inherited PreExecute and, where it returns data, builds its response from constants, ignoring
 * card numbers, operation ids and request bodies, with one exception. Most operations come as
 * start/finish pairs (Iniciar…/Finalizar…) plus receipt and document getters, and the V2 flows add
 * a simulate step and contract signing calls. The only shared state is the modality chosen when
 * starting a payment-mode change, which the matching finish call echoes back, so that pair must
 * run in that order on the same instance.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{


    /// <summary>
    /// clase con la implementación demo de los servicios de operatoria de tarjetas
    /// </summary>
    public class TarjetasOperatoriaServiceDemo : BaseServiceDemo, ITarjetasOperatoriaService
    {
        /// <summary>
        /// Holds the text of the last modality passed to IniciarCambiarModalidadPago and is read by
        /// FinalizarCambiarModalidadPago. It is null until a start call has run. It is one value
        /// per instance, not keyed by card or operation, so two interleaved changes on the same
        /// instance both see whichever start ran last.
        /// </summary>
        private string modalidadElegida;

        /// <summary>
        /// Starts a payment-mode change. Apart from storing the chosen modality, it returns the
        /// same fixed signing response as the other start calls, with IdOperacion left unset. The
        /// Refit attributes on parameters only matter to clients Refit generates from the
        /// interface; this body never reads them.
        /// </summary>
        async public Task<IniciarOperacionResponse> IniciarCambiarModalidadPago(string tarjeta, [Body] CambiarModalidadPagoIniciarRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            // Stored before PreExecute is awaited, so if that call throws, the stored modality has
            // still changed. A null request throws NullReferenceException at this line.
            modalidadElegida = request.ModalidadPago.ToString();

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Finishes the change by echoing the stored modality. Without a preceding start on this
        /// instance it returns a null ModalidadPago, and the operation id in request is not checked
        /// against anything.
        /// </summary>
        async public Task<CambiarModalidadPagoFinalizarResponse> FinalizarCambiarModalidadPago(string tarjeta, [Body] FinalizarOperacionRequest request)
        {
            CambiarModalidadPagoFinalizarResponse response = new CambiarModalidadPagoFinalizarResponse
            {
                ModalidadPago = modalidadElegida
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns a completed detail record whatever idOperacion is passed. IdOperacion is a fresh
        /// Guid on every call, so the response does not echo the id that was asked for.
        /// </summary>
        async public Task<GetDetalleOperacionCambioModalidadPagoTarjetaResponse> GetDetalleOperacionCambiarModalidadPagoTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Each DateTime.Now is read separately, in local time. The creation, execution and
            // signature timestamps can therefore differ by a few ticks.
            var response = new GetDetalleOperacionCambioModalidadPagoTarjetaResponse
            {
                IdOperacion = Guid.NewGuid(),
                EsNegocio = true,
                EstadoOperacion = EstadoOperacionCambioModalidadPagoTarjeta.Finalizada,
                FechaCreacion = DateTime.Now,
                FechaEjecucion = DateTime.Now,
                ModalidadPago = TipoModalidadPagoTarjeta.FRACCIONADO,
                ImporteMinimo = 0,
                NiciCreador = "123456",
                NombreCreador = "Usuario test",
                Porcentaje = 0,
                NumeroTarjeta = "12345678912345",
                Titular = "Titular test",
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new System.Collections.Generic.List<Firmante>
                    {
                        new Firmante
                        {
                            // The signature counters above are literal values, not derived from
                            // this list, so adding or changing signers does not update them.
                            IdFirmante = "12345678",
                            FechaFirma = DateTime.Now,
                            Firmado = true,
                            Ip = null
                        },
                        new Firmante
                        {
                            IdFirmante = "12348765",
                            FechaFirma = DateTime.Now,
                            Firmado = false,
                            Ip = null
                        }
                    }
                }
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Unlike the activation, limits, state-change and CVV start calls, this one leaves
        /// IdOperacion unset in the response.
        /// </summary>
        async public Task<IniciarOperacionResponse> IniciarConsultarPin(string tarjeta, [Body] ConsultarPinTarjetaIniciarRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same fixed PIN whatever card or operation id is passed; FinalizarActivar and
        /// FinalizarActivacionTarjetaV2 return the same value.
        /// </summary>
        async public Task<ConsultarPinTarjetaFinalizarResponse> FinalizarConsultarPin(string tarjeta, [Body] FinalizarOperacionRequest request)
        {
            ConsultarPinTarjetaFinalizarResponse response = new ConsultarPinTarjetaFinalizarResponse
            {
                Pin = "1234"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<GetJustificanteConsultarPinTarjetaResponse> GetJustificanteConsultarPinTarjeta(string idOperacion)
        {
            // Decodes DemoConstants.FicheroDemoBase64 on every call, so each caller receives its
            // own byte array. A malformed constant would throw FormatException here, on the first
            // request, rather than when the service is created.
            var response = new GetJustificanteConsultarPinTarjetaResponse
            {
                Justificante = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "Demo_Consulta_PIN_tarjeta.pdf"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<IniciarOperacionResponse> IniciarActivar(string tarjeta, [Body] ActivarTarjetaIniciarRequest request)
        {
            // Uses the fixed IdOperacion shared by the activation, limits, state-change and CVV
            // start calls, so those operations cannot be told apart by id.
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<ActivarTarjetaFinalizarResponse> FinalizarActivar(string tarjeta, [Body] FinalizarOperacionRequest request)
        {
            // Referencia is an empty string, not null, so a caller that tests only for null treats
            // it as present.
            ActivarTarjetaFinalizarResponse response = new ActivarTarjetaFinalizarResponse
            {
                Pin = "1234",
                Referencia = ""
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The query values select nothing here. The same receipt bytes are returned as by the
        /// other receipt getters, only under a different file name.
        /// </summary>
        async public Task<GetJustificanteOperacionTarjetaResponse> GetJustificanteOperacionInternaTarjeta([Query] TipoOperatoriaInternaTarjeta tipoOperacion, [Query] Guid idOperacion)
        {
            var response = new GetJustificanteOperacionTarjetaResponse
            {
                Justificante = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreJustificante = "JustificanteDemo.pdf"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<IniciarOperacionResponse> IniciarCambiarLimites(string tarjeta, [Body] CambiarLimitesIniciarRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<CambiarLimitesFinalizarResponse> FinalizarCambiarLimites(string tarjeta, [Body] FinalizarOperacionRequest request)
        {
            // The returned limits are these constants, not the ones requested at start. For
            // example, asking for a credit limit of 4000 still yields LimiteCredito 2500,
            // LimiteDiarioCajero 1000 and LimiteDiarioCompras 600.
            var limiteCredito = 2500;
            var limiteDiarioCajero = 1000;
            var limiteDiarioCompras = 600;
            CambiarLimitesFinalizarResponse response = new CambiarLimitesFinalizarResponse() {
                LimiteCredito = limiteCredito,
                LimiteDiarioCajero = limiteDiarioCajero,
                LimiteDiarioCompras = limiteDiarioCompras,
                EstadoFirma = EstadoFirmaTarjeta.Firmada,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La operación de cambio de limites de tarjeta ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<IniciarOperacionResponse> IniciarCambiarEstadoTarjeta(string tarjeta, [Body] IniciarCambiarEstadoTarjetaRequest request)
        {
            // Returns the shared fixed operation id whatever state change the request carries.
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<FinalizarCambiarEstadoTarjetaResponse> FinalizarCambiarEstadoTarjeta(string tarjeta, [Body] FinalizarOperacionRequest request)
        {
            // Reports a signed, accepted result for every input: Rejected is false and
            // RejectedMessage is empty.
            FinalizarCambiarEstadoTarjetaResponse response = new FinalizarCambiarEstadoTarjetaResponse()
            {
                EstadoFirma = EstadoFirmaTarjeta.Firmada,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La operación de finalizar cambio de estado de tarjeta ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<BloquearTarjetaResponse> BloquearTarjeta(string tarjeta, [Body] BloquearTarjetaRequest request)
        {
            // Blocking completes in a single call with no start/finish pair, and all three message
            // fields are empty strings.
            BloquearTarjetaResponse response = new BloquearTarjetaResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                ErrorMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The CVV start and finish calls take no card parameter, only the request body.
        /// </summary>
        async public Task<IniciarOperacionResponse> IniciarConsultarCvv([Body] IniciarOperacionConsultarCvvTarjetaRequest request)
        {
            IniciarOperacionResponse response = new IniciarOperacionResponse
            {
                IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<FinalizarOperacionConsultarCvvTarjetaResponse> FinalizarConsultarCvv([Body] FinalizarOperacionRequest request)
        {
            // Returns the fixed CVV together with a signed state and a success title and message.
            FinalizarOperacionConsultarCvvTarjetaResponse response = new FinalizarOperacionConsultarCvvTarjetaResponse
            {
                EstadoFirma = EstadoFirmaTarjeta.Firmada,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de consultar CVV de la tarjeta ha sido realizada satisfactoriamente",
                CVV = "123"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<GetJustificanteConsultarCvvTarjetaResponse> GetJustificanteConsultarCvvTarjeta(string idOperacion)
        {
            // Same decoding as the PIN receipt getter; only the file name differs.
            var response = new GetJustificanteConsultarCvvTarjetaResponse
            {
                Justificante = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "Demo_Consulta_CVV_tarjeta.pdf"

            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        async public Task<SimularActivacionTarjetaV2Response> SimularActivacionTarjetaV2(string tarjeta, [Body] SimularActivacionTarjetaV2Request request)
        {
            // The V2 methods await PreExecute before building the response rather than after.
            // Because these responses are built from constants, the order does not change what is
            // returned.
            await PreExecute();
            return new SimularActivacionTarjetaV2Response
            {
                IdOperacion = Guid.Parse("51390373-5F3F-4CEE-833A-DB3DECDA2EC1"),
            };
        }

        /// <summary>
        /// In the V2 document getters Documento is an empty string, so only NombreDocumento carries
        /// a value; consumers must handle an empty body.
        /// </summary>
        async public Task<GetPrecontratoActivacionTarjetaV2Response> GetPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            await PreExecute();
            return new GetPrecontratoActivacionTarjetaV2Response
            {
                NombreDocumento = "precontrato-activacion-tarjeta",
                Documento = string.Empty,
            };
        }

        /// <summary>
        /// Signing does nothing beyond awaiting PreExecute. The signature is not recorded, so later
        /// steps do not depend on this call having run.
        /// </summary>
        async public Task FirmarPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            await PreExecute();
        }

        /// <summary>
        /// Mensaje and Error are left at their defaults here, unlike the V1 start calls that set
        /// them explicitly.
        /// </summary>
        async public Task<IniciarOperacionResponse> IniciarActivacionTarjetaV2(string tarjeta, [Body] IniciarActivacionTarjetaV2Request request)
        {
            await PreExecute();
            return new IniciarOperacionResponse
            {
                IdOperacion = "51390373-5F3F-4CEE-833A-DB3DECDA2EC1",
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
        }

        /// <summary>
        /// Returns fixed PIN and reference values whatever operation id is in the request.
        /// </summary>
        async public Task<FinalizarActivacionTarjetaV2Response> FinalizarActivacionTarjetaV2(string tarjeta, [Body] FinalizarOperacionRequest request)
        {
            await PreExecute();

            return new FinalizarActivacionTarjetaV2Response
            {
                Pin = "1234",
                Referencia = "ref"
            };
        }

        async public Task<GetContratoActivacionTarjetaV2Response> GetContratoActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            await PreExecute();
            return new GetContratoActivacionTarjetaV2Response
            {
                NombreDocumento = "contrato-activacion-tarjeta",
                Documento = string.Empty
            };
        }

        /// <summary>
        /// Same shape as the other V2 document getters: a fixed name and an empty body, with card
        /// and operation id unused.
        /// </summary>
        async public Task<GetDocumentoIneActivacionTarjetaV2Response> GetDocumentoIneActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            await PreExecute();

            return new GetDocumentoIneActivacionTarjetaV2Response
            {
                NombreDocumento = "documento-ine-activacion-tarjeta",
                Documento = string.Empty
            };
        }

        /// <summary>
        /// Generates a new id per call. Unlike the activation flow, the simulated id therefore does
        /// not match the one later returned by IniciarCambioModalidadPagoV2.
        /// </summary>
        async public Task<SimularCambioModalidadPagoV2Response> SimularCambioModalidadPagoV2(string tarjeta, [Body] SimularCambioModalidadPagoV2Request request)
        {
            await PreExecute();
            return new SimularCambioModalidadPagoV2Response
            {
                IdOperacion = Guid.NewGuid(),
                Rejected = false
            };
        }

        async public Task<IniciarOperacionResponse> IniciarCambioModalidadPagoV2(string tarjeta, [Body] IniciarCambioModalidadPagoV2Request request)
        {
            await PreExecute();
            // IdOperacion is a new Guid formatted by Guid.ToString(), lowercase hex digits
            // separated by hyphens, and differs on every call.
            return new IniciarOperacionResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl"
            };
        }

        async public Task<FinalizarCambioModalidadPagoV2Response> FinalizarCambioModalidadPagoV2(string tarjeta, [Body] FinalizarOperacionRequest request)
        {
            // Tae and TipoInteres are fixed at 2 and 8 for every request. ImporteFijo and
            // Porcentaje get the default of their property types, for example 0 for a numeric
            // type.
            var tae = 2;
            var tipoInteres = 8;

            await PreExecute();
            return new FinalizarCambioModalidadPagoV2Response()
            {
                ImporteFijo = default,
                Porcentaje = default,
                Error = false, 
                ModalidadPago = "Modalidad pago fraccionada",
                Tae = tae, 
                TipoInteres = tipoInteres, 
                Titulo = "Operación Aceptada Correctamente", 
                Mensaje = "La Operación de Tarjeta ha sido realizada satisfactoriamente"
            };
        }

        /// <summary>
        /// The payment-mode V2 document getters and signing call take idOperacion before tarjeta,
        /// the reverse of the activation V2 methods, so callers passing arguments by position must
        /// keep this order.
        /// </summary>
        async public Task<GetPrecontratoCambioModalidadPagoTarjetaV2Response> GetPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta)
        {
            await PreExecute();
            return new GetPrecontratoCambioModalidadPagoTarjetaV2Response
            {
                NombreDocumento = "Documento_Precontrato_CambiarModalidadPagoTarjeta",
                Documento = string.Empty,
            };
        }

        async public Task<GetDocumentoIneCambioModalidadPagoTarjetaV2Response> GetDocumentoIneCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta)
        {
            await PreExecute();
            return new GetDocumentoIneCambioModalidadPagoTarjetaV2Response
            {
                NombreDocumento = "DocumentoIneCambioModalidadPagoTarjeta",
                Documento = string.Empty,
            };
        }

        /// <summary>
        /// Like the activation signing call, this only awaits PreExecute and records nothing.
        /// </summary>
        async public Task FirmarPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta)
        {
            await PreExecute();
        }

        async public Task<GetContratoCambioModalidadPagoTarjetaV2Response> GetContratoCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta)
        {
            await PreExecute();
            return new GetContratoCambioModalidadPagoTarjetaV2Response
            {
                NombreDocumento = "DocumentoContratoCambioModalidadPagoTarjeta",
                Documento = string.Empty,
            };
        }
    }
}
