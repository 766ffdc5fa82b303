/*
 * Stands in for the card transfer service with fixed answers, so callers of
 * ITarjetasTraspasosService can run without a back end. Each transfer direction has an Iniciar
 * method and a Finalizar method. Iniciar returns a new operation id and a signing link, and
 * Finalizar reports a completed signature. The two directions between credit card and account also
 * have a Simular method that returns constant fees. Every method builds its response, awaits the
 * base class PreExecute, then returns the response. No state is kept between calls and no request
 * parameter is read, so calls may come in any order and a Finalizar needs no earlier Iniciar.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    /// <summary>
    /// PreExecute comes from BaseServiceDemo and every public method here awaits it exactly once,
    /// after building its response. If PreExecute throws, the built response is discarded and the
    /// returned task faults instead.
    /// </summary>
    public class TarjetasTraspasosServiceDemo : BaseServiceDemo, ITarjetasTraspasosService
    {
        #region Tarjeta De Prepago A Tarjeta De Crédito
        /// <summary>
        /// Always reports a completed signature with Rejected false. The request, including its
        /// operation identifier, is never read.
        /// </summary>
        public async Task<FinalizarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> FinalizarTarjetaPrepagoToTarjetaCredito(FinalizarOperacionRequest request)
        {
            // Rejected false with an empty RejectedMessage, together with EstadoFirma COMPLETO,
            // means callers branching on rejection or on signature state always take the accepted,
            // fully signed path.
            FinalizarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse response = new FinalizarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse()
            {
                EstadoFirma = EstadoFirmaTarjeta.COMPLETO,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The response is built before PreExecute runs, so anything PreExecute changes on the
            // service does not reach this object.
            await PreExecute();
            // The result is already complete, so awaiting Task.FromResult only unwraps it. It adds
            // no asynchrony beyond what PreExecute introduced.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Each call yields a fresh IdOperacion. A later Finalizar call does not look it up, so any
        /// identifier finishes successfully.
        /// </summary>
        public async Task<IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> IniciarTarjetaPrepagoToTarjetaCredito(IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoRequest request)
        {
            // IdOperacion uses the Guid's default string form: 36 characters, 32 hex digits in
            // five hyphen-separated groups.
            IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse response = new IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };

            // If PreExecute throws here, the Guid already generated is simply lost, because
            // nothing stores it.
            await PreExecute();
            return await Task.FromResult(response);
        }
        #endregion


        #region Tarjeta De Crédito Tarjeta De Prepago
        /// <summary>
        /// Same canned completion as the other Finalizar methods in this class. The texts are
        /// shared verbatim across all transfer directions.
        /// </summary>
        public async Task<FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse> FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(FinalizarOperacionRequest request)
        {
            // Only the response type differs from the prepaid-to-credit Finalizar, so a change to
            // the shared texts must be repeated in each Finalizar method separately.
            FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse response = new FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse()
            {
                EstadoFirma = EstadoFirmaTarjeta.COMPLETO,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute is awaited after the response is fixed, as in every method of this class.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request is never dereferenced, so even a null request yields a successful response.
        /// </summary>
        public async Task<IniciarOperacionTarjetaCreditoToTarjetaPrepagoResponse> IniciarTraspasoTarjetaCreditoToTarjetaPrepago(IniciarOperacionTarjetaCreditoToTarjetaPrepagoRequest request)
        {
            // Each call draws an independent Guid, so two identical requests get different
            // IdOperacion values.
            IniciarOperacionTarjetaCreditoToTarjetaPrepagoResponse response = new IniciarOperacionTarjetaCreditoToTarjetaPrepagoResponse()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        #endregion


        #region Tarjeta De Prepago A Cuenta
        /// <summary>
        /// Repeated calls with the same or any request return an equivalent success each time,
        /// because nothing is looked up or consumed.
        /// </summary>
        public async Task<FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse> FinalizarTraspasoTarjetaPrepagoToCuenta(FinalizarOperacionRequest request)
        {
            // The values are the same fixed success values used by the other Finalizar methods.
            FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse response = new FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse()
            {
                EstadoFirma = EstadoFirmaTarjeta.COMPLETO,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This region offers only Iniciar and Finalizar; there is no simulation for prepaid card
        /// to account.
        /// </summary>
        public async Task<IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse> IniciarTraspasoTarjetaPrepagoToCuenta(IniciarOperacionTraspasoTarjetaPrepagoToCuentaRequest request)
        {
            // Error false and an empty Mensaje are the success markers for Iniciar responses, in
            // place of the Rejected pair used by Finalizar and Simular.
            IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse response = new IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        #endregion


        #region Tarjeta De Credito A Cuenta
        /// <summary>
        /// Credit card to account completion follows the same fixed pattern, with its own response
        /// type.
        /// </summary>
        public async Task<FinalizarOperacionTarjetaCreditoToCuentaResponse> FinalizarTraspasoTarjetaCreditoToCuenta(FinalizarOperacionRequest request)
        {
            FinalizarOperacionTarjetaCreditoToCuentaResponse response = new FinalizarOperacionTarjetaCreditoToCuentaResponse()
            {
                EstadoFirma = EstadoFirmaTarjeta.COMPLETO,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Unlike the prepaid-to-account region, this direction also has a Simular method below.
        /// </summary>
        public async Task<IniciarOperacionTarjetaCreditoToCuentaResponse> IniciarTraspasoTarjetaCreditoToCuenta(IniciarOperacionTarjetaCreditoToCuentaRequest request)
        {
            // The id here is a string, while the Simular response below carries a Guid, even
            // though both are named IdOperacion.
            IniciarOperacionTarjetaCreditoToCuentaResponse response = new IniciarOperacionTarjetaCreditoToCuentaResponse()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Commission figures are constants and do not depend on the amount in the request. A
        /// changed amount will not change the simulated fee.
        /// </summary>
        public async Task<SimularOperacionTarjetaCreditoToCuentaResponse> SimularTraspasoTarjetaCreditoToCuenta(SimularOperacionTarjetaCreditoToCuentaRequest request)
        {
            // IdOperacion is a Guid here, unlike the string IdOperacion of the Iniciar responses.
            // Code that compares the two must convert one side, for example with ToString().
            SimularOperacionTarjetaCreditoToCuentaResponse response = new SimularOperacionTarjetaCreditoToCuentaResponse()
            {
                Comision = 100,
                IdOperacion = Guid.NewGuid(),
                MinimoComision = 15,
                PorcentajeComision = 2,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The fee values are already set, so PreExecute cannot alter what this call reports.
            await PreExecute();
            return await Task.FromResult(response);
        }
        #endregion


        #region Cuenta A Tarjeta de Crédito
        /// <summary>
        /// The account to credit card completion returns the same fixed success as the other
        /// directions.
        /// </summary>
        public async Task<FinalizarOperacionCuentaToTarjetaCreditoResponse> FinalizarTraspasoCuentaToTarjetaCredito(FinalizarOperacionRequest request)
        {
            FinalizarOperacionCuentaToTarjetaCreditoResponse response = new FinalizarOperacionCuentaToTarjetaCreditoResponse()
            {
                EstadoFirma = EstadoFirmaTarjeta.COMPLETO,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The name uses IniciarOperacion rather than IniciarTraspaso like the methods above.
        /// Callers and the interface must use the name as it stands.
        /// </summary>
        public async Task<IniciarOperacionCuentaToTarjetaCreditoResponse> IniciarOperacionCuentaToTarjetaCredito(IniciarOperacionCuentaToTarjetaCreditoRequest request)
        {
            // The id is a fresh Guid string per call, the same as the other Iniciar methods.
            IniciarOperacionCuentaToTarjetaCreditoResponse response = new IniciarOperacionCuentaToTarjetaCreditoResponse()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The name starts with Simulacion rather than Simular. As in the other simulation, the
        /// request and its amount are never read.
        /// </summary>
        public async Task<SimularOperacionCuentaToTarjetaCreditoResponse> SimulacionOperacionCuentaToTarjetaCredito(SimularOperacionCuentaToTarjetaCreditoRequest request)
        {
            // This direction returns a different minimum and percentage from the
            // credit-card-to-account simulation, though both report the same Comision.
            SimularOperacionCuentaToTarjetaCreditoResponse response = new SimularOperacionCuentaToTarjetaCreditoResponse()
            {
                Comision = 100,
                IdOperacion = Guid.NewGuid(),
                MinimoComision = 25,
                PorcentajeComision = 10,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // Same ordering as elsewhere: the response is built, then PreExecute is awaited, then
            // the response is returned.
            await PreExecute();
            return await Task.FromResult(response);
        }
        #endregion


        #region Cuenta A Tarjeta de Prepago
        /// <summary>
        /// The account to prepaid card completion returns the same canned success as every other
        /// Finalizar.
        /// </summary>
        public async Task<FinalizarOperacionCuentaToTarjetaPrepagoResponse> FinalizarTraspasoCuentaToTarjetaPrepago(FinalizarOperacionRequest request)
        {
            FinalizarOperacionCuentaToTarjetaPrepagoResponse response = new FinalizarOperacionCuentaToTarjetaPrepagoResponse()
            {
                EstadoFirma = EstadoFirmaTarjeta.COMPLETO,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This name also follows the IniciarOperacion pattern, and this region has no simulation
        /// method.
        /// </summary>
        public async Task<IniciarOperacionCuentaToTarjetaPrepagoResponse> IniciarOperacionCuentaToTarjetaPrepago(IniciarOperacionCuentaToTarjetaPrepagoRequest request)
        {
            IniciarOperacionCuentaToTarjetaPrepagoResponse response = new IniciarOperacionCuentaToTarjetaPrepagoResponse()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        #endregion


        #region Traspasos Tarjetas
        /// <summary>
        /// idOperacion is ignored, so every operation returns the same receipt bytes.
        /// </summary>
        public async Task<GetJustificanteOperacionTraspasoTarjetaResponse> GetJustificanteOperacionTraspasoTarjeta(Guid idOperacion)
        {
            // FromBase64String decodes DemoConstants.FicheroDemoBase64 on every call into a new
            // byte array, so one caller changing its bytes does not affect later calls. Text that
            // is not valid Base64 would throw FormatException here, before PreExecute runs.
            GetJustificanteOperacionTraspasoTarjetaResponse response = new GetJustificanteOperacionTraspasoTarjetaResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute runs only after the receipt bytes have been decoded.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// idOperacion is ignored. The returned IdOperacion is a new Guid, so it never equals the
        /// one requested.
        /// </summary>
        public async Task<ObtenerDetalleOperacionTraspasosTarjetasResponse> ObtenerDetalleOperacionTraspasosTarjetas(Guid idOperacion)
        {
            // FechaOrden, FechaOperacion and FechaFirma each read DateTime.Now separately, in
            // local time, so they can differ by a few ticks. They also change from call to call.
            var o = new ObtenerDetalleOperacionTraspasosTarjetasResponse()
            {
                IdOperacion = Guid.NewGuid(),
                Ordenante = "ORDENANTE TEST",
                FechaOrden = DateTime.Now,
                FechaOperacion = DateTime.Now,
                TipoFlujo = TipoFlujo.OTROS_TIPOS_TARJETAS,
            };
            // Origin is an account-style number and destination a card-style number. The pair does
            // not follow TipoFlujo or the requested operation.
            o.Origen = new ProductoTraspasoTarjeta() { Numero = "20850101120330185785", Nombre = "Ahorro" };
            // The destination's Nombre and Numero are fixed sample values and never come from the
            // request.
            o.Destino = new ProductoTraspasoTarjeta() { Numero = "4921630598354373", Nombre = "Visa Universal" };
            // Importe is 10 as a decimal. With Comision 0.01 below, the fee is a tenth of a
            // percent of the amount.
            o.Importe = 10M;
            // Estado is CONFIRMADA whatever the signer list below shows.
            o.Estado = EstadoOperacionTraspasoTarjeta.CONFIRMADA;
            // TipoOperacionTraspaso is always INMEDIATA; no scheduled case is ever produced.
            o.TipoOperacionTraspaso = TipoOperacionTraspasoTarjeta.INMEDIATA;
            // Comision is a nonzero 0.01 while percentage and minimum are zero, so the fee cannot
            // be rebuilt from those two fields.
            o.Comision = 0.01M;
            // default(decimal) is 0m, so this equals assigning 0.
            o.PorcentajeComision = default(decimal);
            // MinimoComision is zero as well, like PorcentajeComision.
            o.MinimoComision = default(decimal);
            // This read of DateTime.Now is a separate reading from the two dates set in the
            // initializer above.
            o.FechaFirma = DateTime.Now;
            // Titular is a fixed sample string and is distinct from Ordenante.
            o.Titular = "TITULAR TEST";
            // The counters say zero pending and one accepted. The list below holds one signed and
            // one unsigned signer, so the counters and the list do not agree.
            o.Firmantes = new DatosFirma()
            {
                FirmasPendientes = 0,
                FirmasAceptadas = 1,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false,
                DatosFirmantes = new List<Firmante>()
                            {
                                new Firmante()
                                {
                                    // Signer identifiers are fixed sample strings. Ip is left
                                    // null, so consumers must tolerate a missing address.
                                    IdFirmante = "12345678",
                                    FechaFirma = DateTime.Now,
                                    Firmado = true,
                                    Ip = null
                                },
                                new Firmante()
                                {
                                    IdFirmante = "12348765",
                                    FechaFirma = DateTime.Now,
                                    Firmado = false,
                                    Ip = null
                                }
                            },
            };

            // This is only a rename of the same reference; no copy is made.
            ObtenerDetalleOperacionTraspasosTarjetasResponse response = o;

            // PreExecute runs only after the whole detail object, signers included, has been
            // assembled.
            await PreExecute();
            // The explicit type argument matches the declared return type. response and o are the
            // same object.
            return await Task.FromResult<ObtenerDetalleOperacionTraspasosTarjetasResponse>(response);
        }

        #endregion
    }
}
