/*
 * Stands in for the card-contracting service with fixed, in-memory answers, so callers can run the
 * whole flow without a backend. The flows are: simulate, start, fetch documents, sign the
 * pre-contract, finish, plus the "alta modelo" and duplicate variants. Every method follows the
 * same three steps: build a hard-coded response object, await the inherited PreExecute, then
 * return the object. No method reads its request or id arguments, and no state is kept between
 * calls. An operation id handed out by one call is therefore never remembered or checked by later
 * calls.
 */
namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
    using Refit;

    /// <summary>
    /// TarjetasContratacionServiceDemo.
    /// </summary>
    public class TarjetasContratacionServiceDemo : BaseServiceDemo, ITarjetasContratacionService
    {
        /// <inheritdoc/>
        public async Task<FinalizarContratacionTarjetaResponse> FinalizarContratacionTarjeta([Body] FinalizarOperacionRequest request)
        {
            // The request is never inspected, so any request returns the same finished contract.
            // That includes null or one for an operation that was never started: one card number,
            // one signer, and a signing state of Finalizada.
            var response = new FinalizarContratacionTarjetaResponse
            {
                DatosExtras = new DatosExtrasContratacionTarjeta
                {
                    NumeroTarjeta = "123456789123",
                    TipoTarjeta = "Tarjeta Financiera",
                },
                DatosFirma = new DatosFirma
                {
                    DatosFirmantes = new List<Firmante>
                    {
                        new Firmante
                        {
                            // DateTime.Now is read at the moment of the call and uses local time,
                            // so the signing date differs on every call. Tests should not compare
                            // it to a fixed value.
                            FechaFirma = DateTime.Now,
                            Firmado = true,
                            IdFirmante = "321546877",
                            Ip = "192.168.1.1",
                        },
                    },
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = true,
                    IsFirmaUsuarioPendiente = true,
                },

                EstadoFirma = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion.EstadoFirmaContratacionTarjeta.Finalizada,
                Mensaje = "La operación de contratación de tarjeta ha sido realizada satisfactoriamente",
                Titulo = "Operación Aceptada Correctamente",
            };

             // The response is already fully built when PreExecute is awaited, and every method in
             // this class keeps this order. If PreExecute throws, the exception reaches the caller
             // and the prepared response is discarded.
             await this.PreExecute();

            // Task.FromResult wraps a value that is already available, so awaiting it finishes at
            // once without suspending again. The method's own Task then completes with this
            // response.
            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<FirmarPrecontratoContratacionTarjetaResponse> FirmarPrecontratoContratacionTarjeta([AliasAs("idOperacion")] Guid idOperacion, [Body] FirmarPrecontratoContratacionTarjetaRequest request)
        {
            // Signing always succeeds here: Rejected is false and the message is empty, whatever
            // idOperacion and request hold. An unknown or empty Guid is accepted as well.
            var response = new FirmarPrecontratoContratacionTarjetaResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<GetDatosBasicosTarjetaResponse> GetDatosBasicosProducto([AliasAs("producto")] string producto)
        {
            // The producto route value is ignored, so every product code, even null or empty, gets
            // these same basic card attributes.
            var response = new GetDatosBasicosTarjetaResponse
            {
                AdmiteCuentaTarjeta = true,
                AdmiteEnvioDomicilio = true,
                Convenio = "JOVE",
                IndicadorContratoINE = false,
                RelacionCorrespondencia = "T",
                RequiereDisponente = false,
                RequiereTitular = true,
                TipoTarjeta = "TL",
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<GetDatosMaestrosTarjetaResponse> GetDatosMaestrosTarjetas()
        {
            // Returns two customer addresses with IndiceDomicilio 1 and 2, and only the first is
            // marked as the main address. The bank branch block is also fixed, apart from its
            // opening date.
            var response = new GetDatosMaestrosTarjetaResponse
            {
                Domicilios = new List<DomicilioCliente>
                {
                    new DomicilioCliente
                    {
                        // Postal codes and other address parts are kept as strings, so values such
                        // as "0285" keep their leading zeros.
                        CodigoPostal = "29041",
                        Direccion = "Maestro backend, 2",
                        Escalera = "3",
                        EsDomicilioPrincipal = true,
                        IndiceDomicilio = 1,
                        Piso = "4",
                        Portal = "2",
                        Puerta = "B",
                        Situacion = "Situacion",
                    },
                    new DomicilioCliente
                    {
                        CodigoPostal = "29048",
                        Direccion = "Maestro frontend, 10",
                        Escalera = "2",
                        EsDomicilioPrincipal = false,
                        IndiceDomicilio = 2,
                        Piso = "10",
                        Portal = "10",
                        Puerta = "H",
                        Situacion = "Situacion",
                    },
                },
                OficinaBancaria = new Oficina
                {
                    CAR = "11111111",
                    Codigo = "0285",
                    CodigoSICA = "0285",
                    DatosVentanaCorrespondencia = new VentanaCorrespondencia
                    {
                        CodigoPostal = "29055",
                        Direccion = "Calle banco del mar, 22",
                        Localidad = "Malaaga",
                        Nombre = "Nombre banco",
                    },
                    DireccionTerritorial = "Direccion Territorial",
                    DireccionZona = "Direccion Zona",
                    DSICA = "12165",
                    Fax = "987564321",
                    FechaApertura = DateTime.Now.AddYears(-7),
                    IdRango = "6548321",
                    Nombre = "Banco Ahorro",
                    NombreAbreviado = "BCOAH",
                    OficinaAbsorbedora = "0100",
                    OficinaSuperior = "0001",
                    Prefijo = "2188",
                    Rango = "6787",
                    Telefono1 = "987654321",
                    Telefono2 = "987654322",
                    TelefonoAbsorbedora = "987654320",
                    VentanaCorrespondencia = "Ventana correspondencia",
                },
                OficinaGestora = "22603",
            };

            // PreExecute runs only after both address objects and the branch object have been
            // created. FechaApertura was set to the current local time minus 7 years.
            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<IniciarContratacionTarjetaResponse> IniciarContratacionTarjeta([Body] IniciarContratacionTarjetaRequest request)
        {
            // Starting a contract always reports success: Error is false, the message is empty,
            // and a fixed signing URL is returned. The request content has no effect on any of
            // these.
            var response = new IniciarContratacionTarjetaResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerAnexoDatosContratacionTarjetaResponse> ObtenerAnexoDatosContratacionTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The bytes come from decoding the shared DemoConstants.FicheroDemoBase64 text on each
            // call, so every caller gets its own new array. If that constant were not valid
            // Base64, Convert.FromBase64String would throw FormatException before PreExecute runs.
            var response = new ObtenerAnexoDatosContratacionTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoAnexoDatos",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerContratoContratacionTarjetaResponse> ObtenerContratoContratacionTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Same decoded bytes as the annex document; only NombreDocumento tells this contract
            // apart from the other document methods.
            var response = new ObtenerContratoContratacionTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoContratoTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerDocumentoIneContratacionTarjetaResponse> ObtenerDocumentoIneContratacionTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Returns the shared demo bytes again, under an INE document name. The idOperacion
            // argument is not used to pick them.
            var response = new ObtenerDocumentoIneContratacionTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoIneTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerJustificanteContratacionTarjetaResponse> ObtenerJustificanteContratacionTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Returns the receipt for the card contract, using the same bytes and the same
            // non-rejected result as the other document methods.
            var response = new ObtenerJustificanteContratacionTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_JustificanteContratacionTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerPrecontratoContratacionTarjetaResponse> ObtenerPrecontratoContratacionTarjeta([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Returns the pre-contract document for the contracting flow. The alta modelo flow
            // below reuses this exact NombreDocumento, so the name alone does not show which flow
            // a document came from.
            var response = new ObtenerPrecontratoContratacionTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoPrecontratoTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<SimularContratacionTarjetaResponse> SimularContratacionTarjeta([Body] SimularContratacionTarjetaRequest request)
        {
            // A new Guid is created on every call and is not stored anywhere. Calling twice gives
            // two different ids, and later calls that receive either id behave the same as with
            // any other Guid.
            var response = new SimularContratacionTarjetaResponse
            {
                IdOperacion = Guid.NewGuid(),
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<GetCaracteristicasTarjetaResponse> GetCaracteristicasTarjeta([AliasAs("nTarjeta")] string nTarjeta)
        {
            // The nTarjeta argument is ignored, so every card number gets the same
            // characteristics. Both INE situations are NoBloqueadaNoEmitida and INEAltaModelo is
            // true.
            var response = new GetCaracteristicasTarjetaResponse
            {
                IndicadorINE = "1234567890",
                ReferenciaContrato = "1234567890",
                INECambioModalidadPago = TipoSituacionINE.NoBloqueadaNoEmitida,
                INEAltaModelo = true,
                INEProductoAltaModelo = "INEProductoAltaModelo",
                INEActivacion = TipoSituacionINE.NoBloqueadaNoEmitida,
                PerfilesEMVSolicitud = new PerfilesEMVSolicitud
                {
                    AdmitePerfilesEMV = "1",
                    NumeroPerfilesEMV = 9,
                    TablaPerfilesEMV = new List<PerfilesEMVSolicitud.AgrTablaPerfilesEMV>
                    {
                        new PerfilesEMVSolicitud.AgrTablaPerfilesEMV
                        {
                            // The EMV profile table has two entries, profile 1 with text "uno" and
                            // profile 2 with text "dos".
                            PerfilEMV = 1,
                            TextoPerfil = "uno"
                        },
                        new PerfilesEMVSolicitud.AgrTablaPerfilesEMV
                        {
                            PerfilEMV = 2,
                            TextoPerfil = "dos"
                        }
                    }
                },
                ProductoTJ = "ProductoTJ",
                IndicadorSustitucion = "IndicadorSustitucion"
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<SimularAltaModeloTarjetaResponse> SimularAltaModeloTarjeta(
            [Body] SimularAltaModeloTarjetaRequest request)
        {
            // Simulation returns a fresh operation id with Comision and Cuota left at
            // default(decimal), which is 0. FinalizarAltaModeloTarjeta then reports Cuota 10 and
            // Comision 12, so the finished amounts do not match the simulated ones.
            var response = new SimularAltaModeloTarjetaResponse
            {
                IdOperacion = Guid.NewGuid(),
                Rejected = false,
                RejectedMessage = string.Empty,
                Comision = default(decimal),
                Cuota = default(decimal)
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<IniciarAltaModeloTarjetaResponse> IniciarAltaModeloTarjeta(
            [Body] IniciarAltaModeloTarjetaRequest request)
        {
            // Same fixed success shape as IniciarContratacionTarjeta: the same signing URL, an
            // empty message and Error false.
            var response = new IniciarAltaModeloTarjetaResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<FinalizarAltaModeloTarjetaResponse> FinalizarAltaModeloTarjeta(
         [Body] FinalizarOperacionRequest request)
        {
            // Always ends in state Finalizado with the signature Aceptada, whatever the request
            // holds. The message and title strings are the same ones FinalizarContratacionTarjeta
            // returns.
            var response = new FinalizarAltaModeloTarjetaResponse
            {
                Cuota = 10,
                Comision = 12,
                EstadoOperacion = EstadoOperacionAltaModeloTarjeta.Finalizado,
                EstadoFirma = EstadoFirmaAltaModeloTarjeta.Aceptada,
                Mensaje = "La operación de contratación de tarjeta ha sido realizada satisfactoriamente",
                Titulo = "Operación Aceptada Correctamente"
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<IniciarAltaModeloDuplicadoTarjetaResponse> IniciarAltaModeloDuplicadoTarjeta(
            [Body] IniciarAltaModeloDuplicadoTarjetaRequest request)
        {
            // The duplicate variant returns exactly the same values as IniciarAltaModeloTarjeta,
            // so a caller cannot tell the two apart from the response.
            var response = new IniciarAltaModeloDuplicadoTarjetaResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<FinalizarAltaModeloDuplicadoTarjetaResponse> FinalizarAltaModeloDuplicadoTarjeta(
            [Body] FinalizarOperacionRequest request)
        {
            // Identical values to FinalizarAltaModeloTarjeta: Cuota 10, Comision 12, state
            // Finalizado and signature Aceptada.
            var response = new FinalizarAltaModeloDuplicadoTarjetaResponse
            {
                Cuota = 10,
                Comision = 12,
                EstadoOperacion = EstadoOperacionAltaModeloTarjeta.Finalizado,
                EstadoFirma = EstadoFirmaAltaModeloTarjeta.Aceptada,
                Mensaje = "La operación de contratación de tarjeta ha sido realizada satisfactoriamente",
                Titulo = "Operación Aceptada Correctamente"
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerJustificanteAltaModeloTarjetaResponse> ObtenerJustificanteAltaModeloTarjeta(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Returns the receipt for the alta modelo flow, built from the shared demo bytes under
            // its own name.
            var response = new ObtenerJustificanteAltaModeloTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_JustificanteAltaModeloTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerPrecontratoAltaModeloTarjetaResponse> ObtenerPrecontratoAltaModeloTarjeta(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Gives the same NombreDocumento as ObtenerPrecontratoContratacionTarjeta and the same
            // bytes, so both pre-contract calls return identical content.
            var response = new ObtenerPrecontratoAltaModeloTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoPrecontratoTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<FirmarPrecontratoAltaModeloTarjetaResponse> FirmarPrecontratoAltaModeloTarjeta(
            [AliasAs("idOperacion")] Guid idOperacion,
            [Body] FirmarPrecontratoAltaModeloTarjetaRequest request)
        {
            // Signing the alta modelo pre-contract is never rejected, whatever id or request is
            // passed.
            var response = new FirmarPrecontratoAltaModeloTarjetaResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerAnexoDatosAltaModeloTarjetaResponse> ObtenerAnexoDatosAltaModeloTarjeta(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Returns the annex document for the alta modelo flow. Only its name differs from the
            // contracting annex.
            var response = new ObtenerAnexoDatosAltaModeloTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoAnexoDatosAltaModeloTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }

        /// <inheritdoc/>
        public async Task<ObtenerDocumentoIneAltaModeloTarjetaResponse> ObtenerDocumentoIneAltaModeloTarjeta(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Returns the INE document for the alta modelo flow. Like every other document method,
            // it decodes the shared constant on each call and awaits PreExecute before returning.
            var response = new ObtenerDocumentoIneAltaModeloTarjetaResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoIneAltaModeloTarjeta",
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await this.PreExecute();

            return await Task.FromResult(response);
        }
    }
}
