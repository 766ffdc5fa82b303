/*
 * Returns fixed sample data for the transfer contract: IBAN and account checks, fee simulations,
 * the start, finish and leave-pending steps of SEPA, immediate, OMF and international transfers,
 * cancellations, receipts, country and purpose lists. Each method builds or returns a response and
 * awaits the inherited PreExecute before handing it back. The listing and detail methods all read
 * the one static lsMovimientos list, which is the only state shared between calls. No method
 * depends on another having run first, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Refit;


namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Demo implementation of ITransferenciasService that inherits BaseServiceDemo. Every method
    /// returns fixed sample data and ignores its request, except the detail lookups and the page
    /// number, as noted where they are used.
    /// </summary>
    public class TransferenciasServiceDemo : BaseServiceDemo, ITransferenciasService
    {
        /// <summary>
        /// The iban argument is never read. Every call reports the same sample IBAN as valid and
        /// SEPA, so the IBAN in the response can differ from the one the caller sent.
        /// </summary>
        public async Task<ValidarIbanResponse> ValidarIban(string iban)
        {
            var response = new ValidarIbanResponse
            {
                Iban = "ES9910002000300040005000",
                IsSepa = true,
                IsValid = true
            };

            // The response is built before PreExecute is awaited. If PreExecute throws, the
            // exception reaches the caller and the built response is dropped.
            await PreExecute();

            // Task.FromResult wraps a value that is already complete, so awaiting it yields
            // response at once. The result is the same as returning response directly, which
            // several later methods do.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The cuenta argument is never read. The fixed answer marks the account valid and in a
        /// SEPA country, and it carries the same sample IBAN as ValidarIban, so both checks agree
        /// in a demo flow.
        /// </summary>
        public async Task<ValidarCuentaResponse> ValidarCuenta(string cuenta)
        {
            var response = new ValidarCuentaResponse
            {
                BIC = "BICDEMO123",
                Entidad = "ENTIDADDEMO",
                EsPaisSEPA = true,
                IBAN = "ES9910002000300040005000",
                NombreEntidad = "NOMBREENTIDADDEMO",
                NombreOficina = "NOMBREOFICINADEMO",
                Oficina = "OFICINADEMO",
                Pais = "PAISDEMO",
                Valido = true
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Combines fields of one sample row (both IBANs, beneficiary name, amount, currency,
        /// creation date) with fixed text for address, concept, reference and fees. The Guid.Parse
        /// inside the lambda runs once for each row tested, and FirstOrDefault stops at the first
        /// match, so it runs three times: rows 0, 1 and 2.
        /// </summary>
        public async Task<GetDetalleMovimientoTransferenciaResponse> GetDetalleMovimientoTransferencia(string idOperacion)
        {
            // The idOperacion argument is not used. The lookup is fixed to the fe3 id, so every
            // call returns the detail of the first "BancoDemo SEPA" entry: index 2, 65 EUR,
            // created 5 days before type initialisation.
            var movSeleccionado = lsMovimientos.Where(s => s.IdOperacion.Equals(Guid.Parse("757af7ca-9bfa-4531-85b4-2688845a6fe3"))).FirstOrDefault();
            // Both FechaEjecucion and FechaCaducidad are the row's FechaCreacion plus one day,
            // which is 4 days before initialisation for the fe3 row. FechaFirma in DatosFirmaV2 is
            // read from DateTime.Now on each call, so those times move on every call while the row
            // dates stay fixed. If the fe3 row were removed, movSeleccionado would be null and the
            // first field read here would throw NullReferenceException.
            var response = new GetDetalleMovimientoTransferenciaResponse
            {
                Beneficiario = new BeneficiarioMovimientoDto
                {
                    Iban = movSeleccionado.IbanBeneficiario,
                    Nombre = movSeleccionado.NombreBeneficiario,
                    Domicilio = "Domicilio",
                    Poblacion = "Poblacion",
                    Pais = "Pais"
                },
                DatosFirma = new DatosFirmaDto
                {
                    Firmantes = new List<string> { "LUIS", "PEPE" },
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = true,
                    IsFirmaUsuarioPendiente = true
                },
                Operacion = new MovimientoTransferenciaDto
                {
                    Importe = movSeleccionado.Importe,
                    MonedaCargo = movSeleccionado.MonedaCargo,
                    Comision = 15,
                    Concepto = "Test",
                    Id = movSeleccionado.IdOperacion.ToString(),
                    NumeroReferencia = "001",
                    FechaCreacion = movSeleccionado.FechaCreacion,
                    FechaEjecucion = movSeleccionado.FechaCreacion.AddDays(1),
                    SimboloMonedaCargo = "€",
                    MonedaEmision = movSeleccionado.MonedaCargo,
                    SimboloMonedaEmision = "€",
                    ComisionInternacional = "Gastos Internacional",
                    ComisionInternacionalFormateada = new List<KeyValuePair<string, string>>
                                                      {
                                                          new KeyValuePair<string, string>("Gastos Internacionales", "3")
                                                      },
                    FechaCaducidad = movSeleccionado.FechaCreacion.AddDays(1)
                },
                Ordenante = new OrdenanteMovimientoDto
                {
                    Iban = movSeleccionado.IbanOrdenante,
                    Nombre = "LOPE LOPEZ LOPEZ"
                },
                DatosFirmaV2 = new DatosFirma
                {
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = true,
                    IsFirmaUsuarioPendiente = true,
                    DatosFirmantes = new List<Firmante>
                    {
                        new Firmante { IdFirmante = "12345678", FechaFirma= DateTime.Now, Firmado= true},
                        new Firmante { IdFirmante = "12348765", FechaFirma= DateTime.Now, Firmado= false}
                    }
                }
            };

            // PreExecute runs only after the lookup and the build, so a failed lookup throws
            // before PreExecute is reached.
            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request's filters and page are never read. Every call returns all 14 sample rows,
        /// and only Movimientos is set on the response.
        /// </summary>
        public async Task<GetMovimientosResponse> GetMovimientos([Body] GetMovimientosRequest request)
        {
            // The static list itself is handed out, not a copy, so any caller that changes
            // Movimientos changes what every later demo call returns.
            var response = new GetMovimientosResponse
            {
                Movimientos = lsMovimientos
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request argument is ignored, so every combination of amount, account or transfer
        /// type gets the same three fees.
        /// </summary>
        public async Task<SimulacionesResponse> GetSimulaciones([Body] SimulacionesRequest request)
        {
            // Fixed fees per transfer type, whatever the request holds. The 2.44 SEPA fee matches
            // the 2.44 line in the international simulation.
            var response = new SimulacionesResponse
            {
                Inmediata = new ComisionDto { Comision = 3M, InformacionError = "", Permitida = true, InformacionErrorFriendly = "" },
                Sepa = new ComisionDto { Comision = 2.44M, InformacionError = "", Permitida = true, InformacionErrorFriendly = "" },
                Urgente = new ComisionDto { Comision = 5M, InformacionError = "", Permitida = true, InformacionErrorFriendly = "" }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request is ignored. Estado is always Aceptado and Rejected is false. ImporteComision
        /// (5) is set on its own and is not the sum of the itemised GastosLiquidacion lines.
        /// </summary>
        public async Task<SimulacionInternacionalResponse> GetSimulacionTransferenciaInternacional([Body] SimulacionInternacionalRequest request)
        {
            // Comisiones and DivisaComision hold empty strings, so the fee detail lives only in
            // the GastosLiquidacion list.
            var response = new SimulacionInternacionalResponse
            {
                Comisiones = "",
                DivisaComision = "",
                Estado = EstadoSimulacionInternacional.Aceptado,
                ImporteComision = 5M,
                Rejected = false,
                RejectedMessage = "",
                GastosLiquidacion = new List<GastoLiquidacion>
                                    {
                                        new GastoLiquidacion
                                        {
                                            // The first three lines add up to the last one: 1.00 +
                                            // 2.44 + 15.00 = 18.44 for "Nominal de cargo". Keep
                                            // them consistent if any amount changes.
                                            Descripcion = "Importe de Cargo",
                                            Importe = 1.00M,
                                            Moneda = "EUR"
                                        },
                                        new GastoLiquidacion
                                        {
                                            Descripcion = "Comispago al exterior belect",
                                            Importe = 2.44M,
                                            Moneda = "EUR"
                                        },
                                        new GastoLiquidacion
                                        {
                                            Descripcion = "GTOSADICIONTRANSFNO Autombelect",
                                            Importe =  15.00M,
                                            Moneda = "EUR"
                                        },
                                        new GastoLiquidacion
                                        {
                                            Descripcion = "Nominal de cargo",
                                            Importe = 18.44M,
                                            Moneda = "EUR"
                                        }

                                    }

            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reports a started transfer with no error and an empty message for any request. Nothing
        /// links this to FinalizarTransferenciaSepa: the finish step never checks the id returned
        /// here.
        /// </summary>
        public async Task<TransferenciaSepaIniciarResponse> IniciarTransferenciaSepa([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaSepa> request)
        {
            // The operation id is always the all-zero GUID, so every demo transfer started here
            // shares the same id.
            var response = new TransferenciaSepaIniciarResponse
            {
                IdOperacion = Guid.Empty.ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request, including any operation id or signature data, is never read, so every
        /// finish call gets the same outcome.
        /// </summary>
        public async Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaSepa([Body] FinalizarOperacionRequest request)
        {
            // Error is false, yet the message texts describe pending signatures, so the demo
            // always shows the "accepted with pending signatures" outcome.
            var response = new FinalizarBaseTransferenciaResponse
            {
                Error = false,
                ErrorMessage = "La Operación de Transferencia tiene Firmas Pendientes",
                TituloMensaje = "Operación aceptada correctamente (FIRMAS PENDIENTES)"

            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same values as IniciarTransferenciaSepa, field for field, in the response
        /// type for immediate transfers. The request is ignored.
        /// </summary>
        public async Task<TransferenciaInmediataIniciarResponse> IniciarTransferenciaInmediata([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaInmediata> request)
        {
            var response = new TransferenciaInmediataIniciarResponse
            {
                IdOperacion = Guid.Empty.ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Repeats the pending-signature texts of FinalizarTransferenciaSepa and adds DatosExtras.
        /// That block shows no immediate-transfer limit error, an empty user message for it, and
        /// GestionarLimitesyCanales set to true.
        /// </summary>
        public async Task<TransferenciaInmediataFinalizarResponse> FinalizarTransferenciaInmediata([Body] FinalizarOperacionRequest request)
        {
            var response = new TransferenciaInmediataFinalizarResponse
            {
                Error = false,
                ErrorMessage = "La Operación de Transferencia tiene Firmas Pendientes",
                TituloMensaje = "Operación aceptada correctamente (FIRMAS PENDIENTES)",
                DatosExtras = new DatosExtrasTransferenciasInmediatas
                {
                    ErrorLimiteInmediata = false,
                    GestionarLimitesyCanales = true,
                    MensajeUsuarioErrorLimiteInmediata = ""
                }

            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same started-transfer values as the SEPA and immediate variants, in the OMF
        /// response type. The request is not read.
        /// </summary>
        public async Task<TransferenciaOmfIniciarResponse> IniciarTransferenciaOmf([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaOmf> request)
        {
            var response = new TransferenciaOmfIniciarResponse
            {
                IdOperacion = Guid.Empty.ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Shares FinalizarBaseTransferenciaResponse and its pending-signature texts with the SEPA
        /// finish, so both flows end on the same screen text.
        /// </summary>
        public async Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaOmf([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarBaseTransferenciaResponse
            {
                Error = false,
                ErrorMessage = "La Operación de Transferencia tiene Firmas Pendientes",
                TituloMensaje = "Operación aceptada correctamente (FIRMAS PENDIENTES)"

            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same started-transfer values as the other Iniciar methods, in the
        /// international response type. The request is ignored.
        /// </summary>
        public async Task<TransferenciaInternacionalIniciarResponse> IniciarTransferenciaInternacional([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaInternacional> request)
        {
            var response = new TransferenciaInternacionalIniciarResponse
            {
                IdOperacion = Guid.Empty.ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the same pending-signature result as the SEPA and OMF finish methods.
        /// </summary>
        public async Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaInternacional([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarBaseTransferenciaResponse
            {
                Error = false,
                ErrorMessage = "La Operación de Transferencia tiene Firmas Pendientes",
                TituloMensaje = "Operación aceptada correctamente (FIRMAS PENDIENTES)"

            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Takes no arguments and returns eleven countries.
        /// </summary>
        public async Task<GetPaisesResponse> GetPaises()
        {

            // PreExecute runs before the country list is built here, whereas most other methods
            // build the response first. Either order returns the same fixed data.
            await PreExecute();
            // A new list is built on each call. Unlike lsMovimientos, a caller may change the
            // returned Paises without affecting later calls.
            return await Task.FromResult(new GetPaisesResponse
            {
                Paises = new List<Pais>()
                             {
                                new Pais
                                {
                                    // The entries run in order of Nombre, from AFGANISTAN to
                                    // ESPAÑA, not in order of CodigoIso. The codes are returned
                                    // exactly as written here.
                                    CodigoIso = "AF",
                                    Nombre = "AFGANISTAN"
                                },
                                new Pais
                                {
                                    CodigoIso = "AL",
                                    Nombre = "ALBANIA"
                                },
                                new Pais
                                {
                                    CodigoIso = "DE",
                                    Nombre = "ALEMANIA"
                                },
                                new Pais
                                {
                                    CodigoIso = "AD",
                                    Nombre = "ANDORRA"
                                },
                                new Pais
                                {
                                    CodigoIso = "AO",
                                    Nombre = "ANGOLA"
                                },
                                new Pais
                                {
                                    CodigoIso = "AI",
                                    Nombre = "ANGUILA"
                                },
                                new Pais
                                {
                                    CodigoIso = "AQ",
                                    Nombre = "ANTARTIDA"
                                },
                                new Pais
                                {
                                    CodigoIso = "AG",
                                    Nombre = "ANTIGUA Y BARBUDA"
                                },
                                new Pais
                                {
                                    CodigoIso = "AN",
                                    Nombre = "ANTILLAS HOLANDESAS"
                                },
                                new Pais
                                {
                                    CodigoIso = "XX",
                                    Nombre = "APATRIDAS"
                                },
                                new Pais
                                {
                                    CodigoIso = "ES",
                                    Nombre = "ESPAÑA"
                                },
                             }
            });
        }

        /// <summary>
        /// Awaits PreExecute first, then reports success. The request is not read. Only UrlFirma,
        /// Error and Mensaje are set, so this response carries no operation id.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAnularTransferencia(AnularTransferenciaIniciarRequest request)
        {
            await PreExecute();

            // A new response object is returned directly. The async method wraps it in a completed
            // task, so Task.FromResult is not needed here.
            return new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Error = false,
                Mensaje = string.Empty
            };
        }

        /// <summary>
        /// Every finish call reports a successful cancellation, with an empty title and message,
        /// whatever the request holds.
        /// </summary>
        public async Task<AnularTransferenciaFinalizarResponse> FinalizarAnularTransferencia(FinalizarOperacionRequest request)
        {
            await PreExecute();

            return new AnularTransferenciaFinalizarResponse
            {
                Titulo = string.Empty,
                Mensaje = string.Empty,
                Error = false
            };
        }

        /// <summary>
        /// The idOperacion argument is not read, so every cancelled transfer gets the same receipt
        /// bytes.
        /// </summary>
        public async Task<ConsultaJustificanteTransferenciaAnuladaResponse> ConsultaJustificanteTransferenciaAnulada(Guid idOperacion)
        {
            await PreExecute();

            // Convert.FromBase64String decodes the shared constant on each call, so every caller
            // gets its own new byte array. It throws FormatException if the constant is not valid
            // Base64.
            return new ConsultaJustificanteTransferenciaAnuladaResponse
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };
        }

        /// <summary>
        /// Lists every sample row, not only cancellable ones: of the 14 rows, only the two
        /// "BancoDemo Anulable" rows have PermiteAnulacion true, yet the other rows appear as well.
        /// A null request throws NullReferenceException when Pagina is read, after PreExecute has
        /// run.
        /// </summary>
        public async Task<GetMovimientosResponse> GetMovimientosAnulables([Body] GetMovimientosAnulablesRequest request)
        {
            // PreExecute runs before Pagina is read. A PreExecute failure therefore surfaces even
            // for a request that would later fail.
            await PreExecute();

            // Page 1 returns the first 10 entries. Any other page number returns the rest. With 14
            // entries the second call gets 4 items (GetRange(10, 14 - 10)). GetRange throws
            // ArgumentException if the list ever holds fewer than 10 entries, so keep at least 10
            // sample rows.
            if (request.Pagina == 1)
            {
                // Take is lazy, so the rows are read from the static list when the caller
                // enumerates Movimientos, not at this point. PaginaActual is 0 although page 1 was
                // asked for. Pages 0, 2 or negative numbers all take the else branch, which
                // returns rows 10 to 13 in order: Urgente (−15 days), Traspaso (−15), Urgente
                // (−17), Traspaso (−17).
                return new GetMovimientosResponse
                {
                    Movimientos = lsMovimientos.Take(10),
                    PaginaActual = 0,
                    MaxElementosPagina = 10
                };
            }
            else
            {
                // PaginaActual and MaxElementosPagina are fixed sample values and are not derived
                // from request.Pagina or the item count.
                return new GetMovimientosResponse
                {
                    Movimientos = lsMovimientos.GetRange(10, lsMovimientos.Count() - 10),
                    PaginaActual = 1,
                    MaxElementosPagina = 50
                };
            }
        }

        /// <summary>
        /// Any id present in the sample list works, not only cancellable rows. For fe6 the
        /// Transferencia block shows 60 EUR to "BancoDemo Anulable", and for fe3 it shows 65 EUR to
        /// "BancoDemo SEPA". A null idOperacion makes Guid.Parse throw ArgumentNullException.
        /// </summary>
        public async Task<GetDetalleMovimientoTransferenciaAnuladaResponse> GetDetalleMovimientoTransferenciaAnulada(string idOperacion)
        {
            // Guid.Parse throws FormatException for input that is not a GUID. The id must also
            // match one of the sample entries, because the Transferencia block below reads
            // movSeleccionado's fields directly.
            Guid idOperacionGuid = Guid.Parse(idOperacion);
            // If two entries share the same id, the earlier one wins. For example, fe6 resolves to
            // the "BancoDemo Anulable" row created 5 days back, not the one created 11 days back.
            OperacionMovimientoListadoDto movSeleccionado = lsMovimientos.Where(s => s.IdOperacion == idOperacionGuid).FirstOrDefault();
            // Parsing and lookup come before PreExecute, so a malformed id throws before
            // PreExecute runs. A well-formed id that matches no row passes this point and fails
            // only when movSeleccionado's fields are read below.
            await PreExecute();

            // The Anulacion dates come from DateTime.Now on each call: created one hour ago,
            // cancelled now, expiring a day ahead, independent of the row's own FechaCreacion.
            // IdOperacion echoes the caller's string unchanged, while
            // Transferencia.IdTransferencia is the row's Guid. Tipo is Omf whatever the row's
            // TipoMovimiento. Every Permite flag is false, so the detail offers no further
            // actions.
            return new GetDetalleMovimientoTransferenciaAnuladaResponse
            {
                DatosFirma = new DatosFirmaDto() { Firmantes = new string[] { "55500006" }, FirmasAceptadas = 1, FirmasPendientes = 0, IsFirmasPendientes = false, IsFirmaUsuarioPendiente = false },
                DatosFirmaV2 = new DatosFirma
                {
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = true,
                    IsFirmaUsuarioPendiente = true,
                    DatosFirmantes = new List<Firmante>
                    {
                        new Firmante { IdFirmante = "55500006", FechaFirma= DateTime.Now, Firmado= true}
                    }
                },
                Anulacion = new AnulacionDto
                {
                    Estado = EstadosOperacionTransferencia.AnulacionAceptada,
                    FechaAnulacion = DateTime.Now,
                    FechaCreacion = DateTime.Now.AddHours(-1),
                    IdOperacion = idOperacion,
                    MotivoAnulacion = string.Empty,
                    NombreCreador = "",
                    NombreOrdenante = "",
                    NumeroReferencia = "123456",
                    Tipo = TipoTransferenciaDto.Omf,
                    TipoOperacionMovimiento = TipoOperacionMovimiento.Anulacion,
                    FechaCaducidad = DateTime.Now.AddDays(1)
                },
                Canal = "MOV",
                PermiteAnulacion = false,
                PermiteBorrar = false,
                PermiteFirmar = false,
                PermiteRepetir = false,
                TieneFinanciacion = false,
                Transferencia = new DetalleAnularTransferenciaDto
                {
                    Concepto = "Demo transferencia",
                    NumeroReferencia = "123456",
                    IbanBeneficiario = movSeleccionado.IbanBeneficiario,
                    IbanOrdenante = movSeleccionado.IbanOrdenante,
                    IdTransferencia = movSeleccionado.IdOperacion,
                    Importe = movSeleccionado.Importe,
                    Moneda = "EUR",
                    NombreBeneficiario = movSeleccionado.NombreBeneficiario,
                    SimboloMoneda = "€"
                }
            };
        }

        /// <summary>
        /// Leaves a SEPA transfer pending for signature with no error for any request. It reports
        /// through Error and ErrorMessage.
        /// </summary>
        public async Task<DejarFirmaPendienteSepaResponse> DejarPendienteTransferenciaSepa([Body] DejarFirmaPendienteSepaRequest request)
        {
            var response = new DejarFirmaPendienteSepaResponse
            {
                ErrorMessage = string.Empty,
                Error = false
            };

            // Same build-then-PreExecute order as the transfer methods above. A PreExecute failure
            // is what reaches the caller, not this response.
            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Unlike the SEPA variant, it reports through Rejected and RejectedMessage. It is never
        /// rejected, whatever the request holds.
        /// </summary>
        public async Task<DejarPendienteTransferenciaInmediataResponse> DejarPendienteTransferenciaInmediata([Body] DejarPendienteTransferenciaInmediataRequest request)
        {
            var response = new DejarPendienteTransferenciaInmediataResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reports through Error and ErrorMessage, like the SEPA variant, with no error for any
        /// request.
        /// </summary>
        public async Task<DejarPendienteTransferenciaOmfResponse> DejarPendienteTransferenciaOmf([Body] DejarPendienteTransferenciaOmfRequest request)
        {
            var response = new DejarPendienteTransferenciaOmfResponse
            {
                Error = false,
                ErrorMessage = string.Empty,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// This method and DejarPendienteTransferenciaInternacional share request and response
        /// types and return equal content. Callers get the same not-rejected result from either.
        /// </summary>
        public async Task<DejarPendienteTransferenciaInternacionalFirmaResponse> DejarFirmaPendienteInternacional([Body] DejarPendienteTransferenciaInternacionalFirmaRequest request)
        {
            var response = new DejarPendienteTransferenciaInternacionalFirmaResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Leaving a cancellation pending is never rejected, and the request is not read.
        /// </summary>
        public async Task<DejarPendienteAnularTransferenciaResponse> DejarPendienteAnularTransferencia([Body] DejarPendienteAnularTransferenciaRequest request)
        {
            var response = new DejarPendienteAnularTransferenciaResponse
            {
                RejectedMessage = string.Empty,
                Rejected = false,

            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Same not-rejected result as DejarFirmaPendienteInternacional. Only the order of the two
        /// properties in the initializer differs.
        /// </summary>
        public async Task<DejarPendienteTransferenciaInternacionalFirmaResponse> DejarPendienteTransferenciaInternacional([Body] DejarPendienteTransferenciaInternacionalFirmaRequest request)
        {
            var response = new DejarPendienteTransferenciaInternacionalFirmaResponse
            {
                RejectedMessage = string.Empty,
                Rejected = false,
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// The idTransferencia argument is not read. PreExecute is awaited before the receipt is
        /// decoded.
        /// </summary>
        public async Task<ConsultaJustificanteTransferenciaResponse> ConsultaJustificanteTransferencia(Guid idTransferencia)
        {
            await PreExecute();

            // The same demo file serves as the receipt for any idTransferencia.
            return new ConsultaJustificanteTransferenciaResponse
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "Justificante"
            };
        }

        /// <summary>
        /// The idTransferencia argument is not read. Rejected is false on every call, so a
        /// recipient receipt is always available in the demo.
        /// </summary>
        public async Task<ConsultaJustificanteDestinatarioTransferenciaResponse> ConsultaJustificanteDestinatarioTransferencia(Guid idTransferencia)
        {
            await PreExecute();

            // The recipient receipt reuses the same demo file as the sender receipt; only Nombre
            // differs.
            return new ConsultaJustificanteDestinatarioTransferenciaResponse
            {
                JustificanteDestinatario = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "Justificante_Destinatario",
                Rejected = false,
                RejectedMessage = string.Empty
            };
        }

        /// <summary>
        /// The request is ignored. PreExecute is awaited before the response is built, the reverse
        /// of GetSimulaciones, and the fees returned are the same.
        /// </summary>
        public async Task<SimulacionesResponse> GetSimulacionesV2([Body] SimulacionesV2Request request)
        {
            await PreExecute();

            // Same fees as GetSimulaciones, with Code set explicitly to 0 on each entry.
            return new SimulacionesResponse
            {
                Inmediata = new ComisionDto { Comision = 3M, InformacionError = "", Permitida = true, InformacionErrorFriendly = "", Code = 0 },
                Sepa = new ComisionDto { Comision = 2.44M, InformacionError = "", Permitida = true, InformacionErrorFriendly = "", Code = 0 },
                Urgente = new ComisionDto { Comision = 5M, InformacionError = "", Permitida = true, InformacionErrorFriendly = "", Code = 0 }
            };
        }

        /// <summary>
        /// The request is ignored. This V2 method awaits PreExecute before building, while the V1
        /// method builds first. Both return the same status, the same 5 commission and the same
        /// four lines.
        /// </summary>
        public async Task<SimulacionInternacionalResponse> GetSimulacionTransferenciaInternacionalV2([Body] SimulacionInternacionalV2Request request)
        {
            await PreExecute();
            return new SimulacionInternacionalResponse
            {
                Comisiones = "",
                DivisaComision = "",
                Estado = EstadoSimulacionInternacional.Aceptado,
                ImporteComision = 5M,
                Rejected = false,
                RejectedMessage = "",
                GastosLiquidacion = new List<GastoLiquidacion>
                                    {
                                        new GastoLiquidacion
                                        {
                                            // Same breakdown as
                                            // GetSimulacionTransferenciaInternacional: 1.00 + 2.44
                                            // + 15.00 = 18.44. Change both together so the V1 and
                                            // V2 demos agree.
                                            Descripcion = "Importe de Cargo",
                                            Importe = 1.00M,
                                            Moneda = "EUR"
                                        },
                                        new GastoLiquidacion
                                        {
                                            Descripcion = "Comispago al exterior belect",
                                            Importe = 2.44M,
                                            Moneda = "EUR"
                                        },
                                        new GastoLiquidacion
                                        {
                                            Descripcion = "GTOSADICIONTRANSFNO Autombelect",
                                            Importe =  15.00M,
                                            Moneda = "EUR"
                                        },
                                        new GastoLiquidacion
                                        {
                                            Descripcion = "Nominal de cargo",
                                            Importe = 18.44M,
                                            Moneda = "EUR"
                                        }

                                    }

            };
        }

        /// <summary>
        /// Always reports a name match with a fixed registered name and a fixed description.
        /// Nothing from the request is compared with that name.
        /// </summary>
        public async Task<ValidarVopResponse> ValidarVop([Body] ValidarVopRequest request)
        {

            // IdVop is a new Guid on each call. Unlike the fixed ids of the Iniciar methods, it
            // differs from one call to the next.
            var response = new ValidarVopResponse
            {
                IdVop = Guid.NewGuid().ToString(),
                NombreRegistradoEntidadDestinataria = "NombreDemo ApellidoDemo",
                ResultDescripcionVOP = "El nombre del destinatario coincide con el titular de la cuenta.",
                Rejected = false,
                RejectedMessage = string.Empty,
                ResultVOP = VerificationOfPayeeResult.VopCemAccountNameMatchOk
            };

            // Built before PreExecute, as in most transfer methods. The plain return below lets
            // the async method wrap the result.
            await PreExecute();
            return response;
        }

        /// <summary>
        /// Returns the same two payment purposes for any request, so country or currency filters in
        /// the request have no effect.
        /// </summary>
        public async Task<GetPropositosResponse> GetPropositos([Body] GetPropositosRequest request)
        {
            var response = new GetPropositosResponse
            {
                Propositos = new List<PropositosDto>
                {
                    new PropositosDto
                    {
                        // Both entries share CodigoInterno 2. They differ only in Catalogo,
                        // CodigoPais and Descripcion.
                        Catalogo = 1,
                        CodigoInterno = 2,
                        CodigoPais = "1",
                        Descripcion = "Descrirpcion1 Demo",
                        Moneda = "EU"
                    },
                    new PropositosDto
                    {
                        Catalogo = 2,
                        CodigoInterno = 2,
                        CodigoPais = "2",
                        Descripcion = "Descrirpcion2 Demo",
                        Moneda = "EU"
                    }
                },
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            await PreExecute();
            return response;
        }

        /// <summary>
        /// The request is never read, so the transfer data in it cannot change the answer.
        /// </summary>
        public async Task<ValidarDuplicidadResponse> ValidarDuplicidad(ValidarDuplicidadRequest request)
        {
            // Always reports the transfer as a duplicate, so demo flows that check this flag take
            // the duplicate branch every time.
            var response = new ValidarDuplicidadResponse
            {
                esTransferenciaDuplicada = true,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute still runs after the response is built. If it throws, the duplicate flag
            // never reaches the caller.
            await PreExecute();
            return response;
        }

        /// <summary>
        /// The iban argument is not read. The BIC and entity returned here differ from the sample
        /// BIC and entity that ValidarCuenta returns.
        /// </summary>
        public async Task<ObtenerBicResponse> ObtenerBic([AliasAs("iban")] string iban)
        {
            var response = new ObtenerBicResponse
            {
                Bic = "BicDemo",
                Entidad = "EntidadDemo",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return response;
        }

        /// <summary>
        /// Every transfer passes this check: InfoError carries code 0 with Informational severity
        /// and empty messages, and Rejected is false. The request is not read.
        /// </summary>
        public async Task<ControlBlanqueoTransferenciaResponse> ControlBlanqueoTransferencia([Body] ControlBlanqueoTransferenciaRequest request)
        {
            var response = new ControlBlanqueoTransferenciaResponse
            {
                InfoError = new InfoError
                {
                    Code = 0,
                    Message = string.Empty,
                    MessageFriendly = string.Empty,
                    Severity = InfoErrorSeverityLevel.Informational
                },
                Rejected = false,
                RejectedMessage = ""

            };

            // Awaited after the response is built. The same response is returned once PreExecute
            // completes.
            await PreExecute();
            return response;
        }

        /// <summary>
        /// Shared static sample history that every listing and detail method reads. DateTime.Now is
        /// evaluated once, when the type is initialised, so the dates are relative to the first use
        /// of the class and do not move on later calls. Each IdOperacion appears twice (fe1 to fe6
        /// are reused), so lookups by id with FirstOrDefault always get the earlier entry. The list
        /// holds 14 entries, which the paging in GetMovimientosAnulables relies on.
        /// </summary>
        private static List<OperacionMovimientoListadoDto> lsMovimientos = new List<OperacionMovimientoListadoDto>()
        {
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES1212121212121212121212", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Inmediata", PermiteFirmar = true, PermiteAnulacion = false,Importe = 25,TipoMovimiento = TipoMovimiento.TransferenciaInmediata,FechaCreacion =DateTime.Now.AddDays(-1),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe1"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES3434343434343434343434", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Internacional", PermiteFirmar = true, PermiteAnulacion = false,Importe = 50,TipoMovimiento = TipoMovimiento.TransferenciaInternacional,FechaCreacion =DateTime.Now.AddDays(-2),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe2"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES454545454545454545454545", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo SEPA", PermiteFirmar = true, PermiteAnulacion = false,Importe = 65,TipoMovimiento = TipoMovimiento.TransferenciaSepa,FechaCreacion =DateTime.Now.AddDays(-5),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe3"), MonedaCargo = "EUR" },
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES454545454545454545454545", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Anulable", PermiteFirmar = true, PermiteAnulacion = true,Importe = 60,TipoMovimiento = TipoMovimiento.TransferenciaSepa,FechaCreacion =DateTime.Now.AddDays(-5),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe6"), MonedaCargo = "EUR", AnulacionFinalizada = false,PermiteBorrar = true,TipoOperacionMovimiento = TipoOperacionMovimiento.Anulacion},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES5656565656565656565656", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Urgente", PermiteFirmar = true, PermiteAnulacion = false,Importe = 20,TipoMovimiento = TipoMovimiento.TransferenciaUrgente,FechaCreacion =DateTime.Now.AddDays(-6),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe4"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES6767676767676767676767", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Traspaso", PermiteFirmar = true, PermiteAnulacion = false,Importe = 37,TipoMovimiento = TipoMovimiento.Traspaso,FechaCreacion =DateTime.Now.AddDays(-8),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe5"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES1212121212121212121212", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Inmediata", PermiteFirmar = true, PermiteAnulacion = false,Importe = 25,TipoMovimiento = TipoMovimiento.TransferenciaInmediata,FechaCreacion =DateTime.Now.AddDays(-8),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe1"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES3434343434343434343434", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Internacional", PermiteFirmar = true, PermiteAnulacion = false,Importe = 50,TipoMovimiento = TipoMovimiento.TransferenciaInternacional,FechaCreacion =DateTime.Now.AddDays(-8),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe2"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES454545454545454545454545", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo SEPA", PermiteFirmar = true, PermiteAnulacion = false,Importe = 65,TipoMovimiento = TipoMovimiento.TransferenciaSepa,FechaCreacion =DateTime.Now.AddMonths(-10),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe3"), MonedaCargo = "EUR" },
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES454545454545454545454545", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Anulable", PermiteFirmar = true, PermiteAnulacion = true,Importe = 60,TipoMovimiento = TipoMovimiento.TransferenciaSepa,FechaCreacion =DateTime.Now.AddDays(-11),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe6"), MonedaCargo = "EUR", AnulacionFinalizada = false,PermiteBorrar = true ,TipoOperacionMovimiento = TipoOperacionMovimiento.Anulacion},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES5656565656565656565656", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Urgente", PermiteFirmar = true, PermiteAnulacion = false,Importe = 20,TipoMovimiento = TipoMovimiento.TransferenciaUrgente,FechaCreacion =DateTime.Now.AddDays(-15),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe4"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES6767676767676767676767", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Traspaso", PermiteFirmar = true, PermiteAnulacion = false,Importe = 37,TipoMovimiento = TipoMovimiento.Traspaso,FechaCreacion =DateTime.Now.AddDays(-15),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe5"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES5656565656565656565656", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Urgente", PermiteFirmar = true, PermiteAnulacion = false,Importe = 20,TipoMovimiento = TipoMovimiento.TransferenciaUrgente,FechaCreacion =DateTime.Now.AddDays(-17),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe4"),MonedaCargo = "EUR"},
            new OperacionMovimientoListadoDto {EstadoOperacion = EstadoOperacionMovimiento.EnProceso, IbanBeneficiario = "ES6767676767676767676767", IbanOrdenante = "ES2323232323232323232323",NombreBeneficiario = "BancoDemo Traspaso", PermiteFirmar = true, PermiteAnulacion = false,Importe = 37,TipoMovimiento = TipoMovimiento.Traspaso,FechaCreacion =DateTime.Now.AddDays(-17),IdOperacion = new Guid("757af7ca-9bfa-4531-85b4-2688845a6fe5"),MonedaCargo = "EUR"}

        };
    }
}
