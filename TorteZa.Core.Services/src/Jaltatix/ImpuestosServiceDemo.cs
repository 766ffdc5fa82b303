/*
 * Serves fixed sample answers for the tax operations of IImpuestosService: AEAT payments, Social
 * Security payments, and payments of fees, taxes and receipts together with their cancellations.
 * No remote service or store is consulted. Each method builds a complete response object in place,
 * awaits PreExecute from BaseServiceDemo, and returns that object as a completed task. The class
 * keeps no state between calls, so the start, continue, leave-pending, finish and delete steps of
 * a flow can be called in any order, and each reports success. Only the new Guids and the
 * DateTime.Now readings change from one call to the next.
 */
namespace TorteZa.Core.Services.Jaltatix
{
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
    using Refit;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// The class declares no fields, so a method's answer never depends on earlier calls. For
    /// example, FinalizarPagoTasasTributosRecibos returns an accepted result even if
    /// IniciarPagoTasasTributosRecibos was never called.
    /// </summary>
    public class ImpuestosServiceDemo : BaseServiceDemo, IImpuestosService
    {
        /// <summary>
        /// The answer does not depend on idOperacion, and every call returns the same values apart
        /// from new ids and timestamps. The Refit attributes on the parameter are metadata that
        /// match the interface signature, and they do not change how this body runs.
        /// </summary>
        public async Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT.GetDetalleAnulacionPagoAEATResponse> DetalleAnulacionPagoAEAT([AliasAs("idOperacion")] Guid idOperacion)
        {
            // IdOperacion is a new Guid on every call, so it will not equal the idOperacion passed
            // in, and callers cannot match the result to their request by id. Each DateTime.Now is
            // read separately in local time, so the creation, execution and operation dates can
            // differ by a few ticks.
            global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT.GetDetalleAnulacionPagoAEATResponse response = new()
            {
                IdOperacion = Guid.NewGuid(),
                FechaCreacion = DateTime.Now,
                FechaEjecucion = DateTime.Now,
                FechaOperacion = DateTime.Now,
                Ordenante = "Usuario test",
                TipoImpuesto = TipoImpuestoAeatEnum.NotDefined,
                Modelo = "790",
                DenominacionImpuesto = "Tasas prueba",
                NIFContribuyente = "12345678Z",
                Importe = 10,
                Anagrama = null,
                Nrc = "123456789012",
                NumeroJustificante = "12345678",
                CuentaCargo = "ES1212345678901234567890",
                Ejercicio = null,
                Periodo = TipoPeriodo.NotDefined,
                Estado = EstadoOperacionConsultaImpuestoEnum.Aceptada,
                TipoAccion = TipoAccionImpuestosEnum.Anulacion,
                AnulacionFinalizada = false,
                DatosFirma = new DatosFirma()
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = [
                        new Firmante()
                        {
                            // The counters FirmasPendientes = 0 and FirmasAceptadas = 1 are
                            // literals set apart from this list, and nothing recounts them from
                            // the Firmante entries. If the signers change, the counters and flags
                            // have to be edited by hand to match.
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
                    ]
                },
                MensajeError = string.Empty
            };

            // PreExecute runs only after the response is fully built. If it throws or faults, the
            // prepared object is discarded and the exception reaches the caller instead.
            await PreExecute();
            // Task.FromResult wraps a value that is already known in a completed task, so this
            // await finishes at once and yields the same response instance.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This answer matches DetalleAnulacionPagoAEAT except for its response type and
        /// TipoAccion, which is Pago instead of Anulacion. A change to the shared sample values has
        /// to be made in both methods to keep them alike.
        /// </summary>
        public async Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT.GetDetallePagoAEATResponse> GetDetalleOperacionAEAT([AliasAs("idOperacion")] Guid idOperacion)
        {
            global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT.GetDetallePagoAEATResponse response = new()
            {
                IdOperacion = Guid.NewGuid(),
                FechaCreacion = DateTime.Now,
                FechaEjecucion = DateTime.Now,
                FechaOperacion = DateTime.Now,
                Ordenante = "Usuario test",
                TipoImpuesto = TipoImpuestoAeatEnum.NotDefined,
                Modelo = "790",
                DenominacionImpuesto = "Tasas prueba",
                NIFContribuyente = "12345678Z",
                Importe = 10,
                Anagrama = null,
                Nrc = "123456789012",
                NumeroJustificante = "12345678",
                CuentaCargo = "ES1212345678901234567890",
                Ejercicio = null,
                Periodo = TipoPeriodo.NotDefined,
                Estado = EstadoOperacionConsultaImpuestoEnum.Aceptada,
                TipoAccion = TipoAccionImpuestosEnum.Pago,
                AnulacionFinalizada = false,
                DatosFirma = new DatosFirma()
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = [
                        new Firmante()
                        {
                            // This is the same two-entry signer list as in the AEAT cancellation
                            // detail: the first entry is signed and the second is not, and both
                            // have a null Ip.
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
                    ]
                },
                MensajeError = string.Empty
            };

            // The response is complete before this await, so PreExecute cannot affect its content.
            // It can only delay the return or replace it with an exception.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Social Security details use Emisora, Referencia and Identificacion in place of the AEAT
        /// model fields. Modelo, TipoImpuesto, TipoAccion and the execution dates are not set here,
        /// so those properties keep the default values of the contract type.
        /// </summary>
        public async Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial.GetDetallePagoSeguridadSocialImpuestoResponse> GetDetallePagoSeguridadSocial([AliasAs("idOperacion")] Guid idOperacion)
        {
            global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial.GetDetallePagoSeguridadSocialImpuestoResponse response = new()
            {
                IdOperacion = Guid.NewGuid(),
                FechaCreacion = DateTime.Now,
                Descripcion = "Test",
                Ordenante = "Usuario test",
                Importe = 10,
                Emisora = "1234",
                Referencia = "123456789012",
                Identificacion = "1234",
                CuentaCargo = "ES1212345678901234567890",
                Nrc = "123456789012",
                Estado = EstadoOperacionConsultaImpuestoEnum.Aceptada,
                DatosFirma = new DatosFirma()
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = [
                        new Firmante()
                        {
                            // The signers repeat the AEAT methods' pair, so a screen showing them
                            // gets one signed and one unsigned entry.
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
                    ]
                },
                MensajeError = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The field values are identical to GetDetallePagoSeguridadSocial, and only the response
        /// type differs. This makes the payment and cancellation views indistinguishable apart from
        /// the new IdOperacion.
        /// </summary>
        public async Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial.GetDetalleAnulacionPagoSeguridadSocialImpuestoResponse> GetDetalleAnulacionPagoSeguridadSocial([AliasAs("idOperacion")] Guid idOperacion)
        {
            global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial.GetDetalleAnulacionPagoSeguridadSocialImpuestoResponse response = new()
            {
                IdOperacion = Guid.NewGuid(),
                FechaCreacion = DateTime.Now,
                Descripcion = "Test",
                Ordenante = "Usuario test",
                Importe = 10,
                Emisora = "1234",
                Referencia = "123456789012",
                Identificacion = "1234",
                CuentaCargo = "ES1212345678901234567890",
                Nrc = "123456789012",
                Estado = EstadoOperacionConsultaImpuestoEnum.Aceptada,
                DatosFirma = new DatosFirma()
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = [
                        new Firmante()
                        {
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
                    ]
                },
                MensajeError = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This cancellation detail adds the fee-specific fields Justificante, NifCif,
        /// NumeroExpediente, FechaDevengo, EsDomiciliado and DatoEspecifico to the Social Security
        /// shape, and it also sets an expiry date.
        /// </summary>
        public async Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos.GetDetalleAnulacionPagoTasasTributosRecibosImpuestoResponse> DetalleAnulacionPagoTasasTributosRecibos([AliasAs("idOperacion")] Guid idOperacion)
        {
            // FechaCaducidad is the call time plus two days, for example a call at 10:00 on day N
            // gives 10:00 on day N+2. FechaDevengo is the call time itself, so expiry always comes
            // after accrual in this answer.
            global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos.GetDetalleAnulacionPagoTasasTributosRecibosImpuestoResponse response = new()
            {
                IdOperacion = Guid.NewGuid(),
                FechaCreacion = DateTime.Now,
                Descripcion = "Test",
                Ordenante = "Usuario test",
                Importe = 10,
                Emisora = "1234",
                Referencia = "123456789012",
                Identificacion = "1234",
                Justificante = "3204900010011",
                NifCif = "12345678Z",
                NumeroExpediente = "12346",
                FechaDevengo = DateTime.Now,
                EsDomiciliado = false,
                DatoEspecifico = "1321646546851",
                CuentaCargo = "ES1212345678901234567890",
                Nrc = "123456789012",
                Estado = EstadoOperacionConsultaImpuestoEnum.Aceptada,
                DatosFirma = new DatosFirma()
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = [
                        new Firmante()
                        {
                            // The signer data is copied literally rather than shared with the
                            // other methods, so each method's list is a separate set of objects
                            // built on each call.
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
                    ]
                },
                FechaCaducidad = DateTime.Now.AddDays(2),
                MensajeError = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Borrada is always true. No operation is looked up, so deleting any id, known or not,
        /// reports success.
        /// </summary>
        public async Task<BorrarPagoTasasTributosRecibosResponse> BorrarPagoTasasTributosRecibos([AliasAs("idOperacion")] Guid idOperacion)
        {
            BorrarPagoTasasTributosRecibosResponse response = new()
            {
                Borrada = true
            };

            // The same build-then-PreExecute order applies here: the Borrada flag is fixed before
            // the base-class step runs.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request body is not read. The answer always reports no error, an empty Mensaje and
        /// the same fixed signing URL.
        /// </summary>
        public async Task<ContinuarPagoPendienteTasasTributosRecibosResponse> ContinuarPagoPendienteTasasTributosRecibos([Body] ContinuarPagoPendienteTasasTributosRecibosRequest request)
        {
            ContinuarPagoPendienteTasasTributosRecibosResponse response = new()
            {
                Error = false,
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request body is not read, and the answer is always a success with an empty Mensaje.
        /// </summary>
        public async Task<DejarPendientePagoTasasTributosRecibosResponse> DejarPendientePagoTasasTributosRecibos([Body] DejarPendientePagoTasasTributosRecibosRequest request)
        {
            DejarPendientePagoTasasTributosRecibosResponse response = new()
            {
                Error = false,
                Mensaje = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The answer is a fixed accepted result with sample extra data. Its Importe of 30.35 is a
        /// decimal literal (M suffix), so it is held exactly. It is not tied to the amounts
        /// returned by other methods (10, 30.15, 33.02), so a flow walked end to end shows a
        /// different amount at each step.
        /// </summary>
        public async Task<FinalizarPagoTasasTributosRecibosResponse> FinalizarPagoTasasTributosRecibos([Body] FinalizarOperacionRequest request)
        {
            // Justificante is set to an empty string here. The titles and message are the fixed
            // texts shown for an accepted signed payment, and EstadoFirma is Aceptada on every
            // call.
            FinalizarPagoTasasTributosRecibosResponse response = new()
            {
                DatosExtras = new DatosExtraFinalizar()
                {
                    CuentaCargo = "ES1212345678901234567890",
                    Descripcion = "Descripcion Tributo Demo",
                    Emisora = "123456",
                    EsDomiciliado = true,
                    FechaEjecucion = DateTime.Now,
                    FechaOperacion = DateTime.Now,
                    Identificacion = "123456789",
                    Importe = 30.35M,
                    Justificante = "",
                    NifContribuyente = "4012345678A",
                    Referencia = "123456789012"
                },
                EstadoFirma = EstadoFirmaImpuestos.Aceptada,
                Mensaje = "El pago de impuesto ha sido procesado y firmado correctamente. El justificante de la operación estará disponible en breve.",
                Titulo = "Operación aceptada correctamente"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// DemoConstants.FicheroDemoBase64 is decoded on every call, giving a new byte array per
        /// response, so callers may change it without affecting later calls. If the constant were
        /// not valid Base64, Convert.FromBase64String would throw FormatException before PreExecute
        /// runs.
        /// </summary>
        public async Task<GetJustificantePagoTasasTributosRecibosResponse> GetJustificantePagoTasasTributosRecibos([AliasAs("idOperacion")] Guid idOperacion)
        {
            GetJustificantePagoTasasTributosRecibosResponse response = new()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "JustificanteDemo.pdf",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // Decoding happens while the object is built, so its cost is paid even if PreExecute
            // then throws.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Unlike the other detail methods, DatosFirma is a default-constructed DatosFirmaDto, so
        /// this answer carries no signer list or counters. FechaDevengo is set 30 days after the
        /// call time.
        /// </summary>
        public async Task<GetDetallePagoTasasTributosRecibosImpuestoResponse> GetDetallePagoTasasTributosRecibos([AliasAs("idOperacion")] Guid idOperacion)
        {
            GetDetallePagoTasasTributosRecibosImpuestoResponse response = new()
            {
                IdOperacion = Guid.NewGuid(),
                FechaCreacion = DateTime.Now,
                Descripcion = "Prueba",
                Ordenante = "Usuario test",
                Importe = 10,
                Emisora = "1234",
                Referencia = "123456789012",
                Justificante = "1234",
                Identificacion = "1234",
                CuentaCargo = "ES1212345678901234567890",
                DatosFirma = new DatosFirmaDto(),
                NumeroExpediente = "123456789012",
                NifCif = "4012345678A",
                FechaDevengo = DateTime.Now.AddDays(30),
                DatoEspecifico = "123456789012",
                Nrc = "123456789012",
                EsDomiciliado = false,
                Estado = EstadoOperacionConsultaImpuestoEnum.Aceptada,
                MensajeError = ""
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The answer is a one-element list whatever filters the request carries. The target-typed
        /// new() in the collection expression creates an instance of the list's element type.
        /// </summary>
        public async Task<GetOperacionesImpuestosResponse> GetOperacionesImpuestos([Body] GetOperacionesImpuestosRequest request)
        {
            GetOperacionesImpuestosResponse response = new()
            {
                Operaciones =
                [
                    new()
                    {
                        // IdOperacion and IdOperacionPadre come from two separate Guid.NewGuid
                        // calls, so the parent id matches no other returned operation.
                        // FechaOperacionAlta is ten days before the call time, and both
                        // PermiteAnulacion and PermiteBorrar are true.
                        DenominacionImpuesto = "DenominacionImpuestoDemo1",
                        EstadoConsulta = EstadoOperacionConsultaImpuestoEnum.Aceptada,
                        FechaOperacion = DateTime.Now,
                        FechaOperacionAlta = DateTime.Now.AddDays(-10),
                        IdOperacion = Guid.NewGuid(),
                        IdOperacionPadre = Guid.NewGuid(),
                        Importe = 30.15M,
                        Modelo = "ModeloImpuestoDemo",
                        PermiteAnulacion = true,
                        PermiteBorrar = true
                    }
                ]
            };

            // PreExecute is awaited only after the list is built, as in the other methods.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This method returns the general IniciarOperacionResponse rather than a type specific to
        /// fees and receipts. IdOperacion is a Guid converted to text in the default "D" format: 32
        /// hex digits in groups of 8-4-4-4-12 separated by hyphens, 36 characters in all.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarPagoTasasTributosRecibos([Body] IniciarPagoTasasTributosRecibosRequest request)
        {
            // Rejected is false and both message fields are empty, so callers always follow the
            // path where the operation is accepted and signing continues.
            IniciarOperacionResponse response = new()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// IdOperacionAnulacion is also a new Guid in "D" text form. The response type has no
        /// Rejected fields to set.
        /// </summary>
        public async Task<IniciarAnulacionPagoTasasTributosRecibosResponse> IniciarAnulacionPagoTasasTributosRecibos([Body] IniciarAnulacionPagoTasasTributosRecibosRequest request)
        {
            IniciarAnulacionPagoTasasTributosRecibosResponse response = new()
            {
                IdOperacionAnulacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This method takes the same FinalizarOperacionRequest type as
        /// FinalizarPagoTasasTributosRecibos but sets only DatosExtras. EstadoFirma, Mensaje and
        /// Titulo are not assigned, so they keep the defaults of the response type.
        /// </summary>
        public async Task<FinalizarAnulacionPagoTasasTributosRecibosResponse> FinalizarAnulacionPagoTasasTributosRecibos([Body] FinalizarOperacionRequest request)
        {
            // Identificacion and Justificante are new Guid strings, so they differ on every call.
            // FechaOperacion is exactly one day before the call time and FechaAnulacion is the
            // call time.
            FinalizarAnulacionPagoTasasTributosRecibosResponse response = new()
            {
                DatosExtras = new DatosExtraFinalizarAnulacion()
                {
                    CuentaCargo = "ES1212345678901234567890",
                    Descripcion = "DescripcionDemo",
                    Emisora = "EmisoraDemo",
                    Expediente = "ExpedienteDemo",
                    FechaAnulacion = DateTime.Now,
                    FechaOperacion = DateTime.Now.AddDays(-1),
                    Identificacion = Guid.NewGuid().ToString(),
                    Importe = 33.02M,
                    Justificante = Guid.NewGuid().ToString(),
                    Nif = "12345678A",
                    NRC = "NRCDemo"
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The cancellation receipt returns bytes decoded from the same constant as the payment
        /// receipt, so both downloads have identical content. Here Nombre has no file extension.
        /// </summary>
        public async Task<GetJustificanteAnulacionPagoTasasTributosRecibosResponse> GetJustificanteAnulacionPagoTasasTributosRecibos([AliasAs("idOperacion")] Guid idOperacion)
        {
            GetJustificanteAnulacionPagoTasasTributosRecibosResponse response = new()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "Justificante-Anulacion-Pago-Tasas-Tributos-Recibos"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Like the payment delete, this always answers Borrada = true without looking up
        /// idOperacion.
        /// </summary>
        public async Task<BorrarAnulacionPagoTasasTributosRecibosResponse> BorrarAnulacionPagoTasasTributosRecibos([AliasAs("idOperacion")] Guid idOperacion)
        {
            BorrarAnulacionPagoTasasTributosRecibosResponse response = new()
            {
                Borrada = true
            };

            // PreExecute is the only awaited step, so any delay or failure in this call comes from
            // the base class.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This mirrors ContinuarPagoPendienteTasasTributosRecibos: no error, an empty Mensaje and
        /// the same fixed signing URL, with the request left unread.
        /// </summary>
        public async Task<ContinuarAnulacionPagoTasasTributosRecibosResponse> ContinuarAnulacionPagoTasasTributosRecibos([Body] ContinuarAnulacionPagoTasasTributosRecibosRequest request)
        {
            ContinuarAnulacionPagoTasasTributosRecibosResponse response = new()
            {
                Error = false,
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This mirrors DejarPendientePagoTasasTributosRecibos: it always succeeds with an empty
        /// Mensaje.
        /// </summary>
        public async Task<DejarPendienteAnulacionPagoTasasTributosRecibosResponse> DejarPendienteAnulacionPagoTasasTributosRecibos([Body] DejarPendienteAnulacionPagoTasasTributosRecibosRequest request)
        {
            DejarPendienteAnulacionPagoTasasTributosRecibosResponse response = new()
            {
                Error = false,
                Mensaje = string.Empty
            };

            // Like every method here, the response is returned only after PreExecute completes.
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
