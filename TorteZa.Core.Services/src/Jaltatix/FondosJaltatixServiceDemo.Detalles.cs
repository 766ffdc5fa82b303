/*
 * Serves fixed, locally built responses for the fund operations and queries of
 * IFondosJaltatixService, with no call to any remote system. Every method follows the same three
 * steps: build a populated response object, await PreExecute inherited from BaseServiceDemo, then
 * return the object. Input is used only to echo an operation or account identifier back into the
 * response, and most parameters are ignored. Dates are computed from DateTime.Now at call time, so
 * they move with the clock. All lists and objects are created fresh on each call, so no state is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Services;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class FondosJaltatixServiceDemo : BaseServiceDemo, IFondosJaltatixService
    {
        /// <summary>
        /// Starts a sale cancellation and reports success (Error false, empty Mensaje). The same
        /// request identifier string is copied into both IdOperacion and IdOperacionAnulacion.
        /// </summary>
        public async Task<IniciarAnulacionVentaFondoResponse> IniciarAnulacionVentaFondo([Body] IniciarAnulacionVentaFondoRequest request)
        {
            // The response is built before PreExecute, so reading request.IdOperacion on a null
            // request throws NullReferenceException before the base hook ever runs.
            IniciarAnulacionVentaFondoResponse response = new IniciarAnulacionVentaFondoResponse() { UrlFirma = "https://www.dummy.com/dummyurl", Mensaje = "", Error = false, IdOperacion = request.IdOperacion.ToString(), IdOperacionAnulacion = request.IdOperacion.ToString()};

            // PreExecute comes from BaseServiceDemo and is awaited on every call after the
            // response is ready, so any delay or failure it produces applies to each method in
            // this file.
            await PreExecute();
            // Task.FromResult gives an already completed task, so this await returns the prebuilt
            // response at once without suspending.
            return await Task.FromResult(response);
        }

        public async Task<IniciarCompraFondoResponse> IniciarCompraFondo([Body] IniciarCompraFondoRequest request)
        {
            IniciarCompraFondoResponse response = new IniciarCompraFondoResponse() { UrlFirma = "https://www.dummy.com/dummyurl", Mensaje = "", Error = false, IdOperacion = request.IdOperacion.ToString() };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The declared return type is IniciarOperacionResponse, but the object built is an
        /// IniciarCompraFondoResponse. The compiler accepts this only because that type converts
        /// implicitly to IniciarOperacionResponse.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarTraspasoExternoFondo([Body] IniciarTraspasoExternoFondoRequest request)
        {
            IniciarCompraFondoResponse response = new IniciarCompraFondoResponse() { UrlFirma = "https://www.dummy.com/dummyurl", Mensaje = "", Error = false, IdOperacion = request.IdOperacion.ToString() };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Follows the same pattern as IniciarCompraFondo: it returns success with the request's
        /// operation id as a string.
        /// </summary>
        public async Task<IniciarTraspasoFondoResponse> IniciarTraspasoFondo([Body] IniciarTraspasoFondoRequest request)
        {
            IniciarTraspasoFondoResponse response = new IniciarTraspasoFondoResponse() { UrlFirma = "https://www.dummy.com/dummyurl", Mensaje = "", Error = false, IdOperacion = request.IdOperacion.ToString() };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarVentaFondoResponse> IniciarVentaFondo([Body] IniciarVentaFondoRequest request)
        {
            IniciarVentaFondoResponse response = new IniciarVentaFondoResponse() { UrlFirma = "https://www.dummy.com/dummyurl", Mensaje = "", Error = false, IdOperacion = request.IdOperacion.ToString() };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Neither cuenta nor fondo is read, so every account and fund gets the same pending
        /// changes: one modification, one resumption and one suspension.
        /// </summary>
        public async Task<GetCambiosPendientesFondosPlanSistematicoResponse> ObtenerCambiosPendientesAportacionPeriodica(string cuenta, string fondo)
        {
            GetCambiosPendientesFondosPlanSistematicoResponse response = new GetCambiosPendientesFondosPlanSistematicoResponse()
            {
                Modificacion = new ModificacionesPendientesPlanSistematicoDTo() { AumentoCuota = 1, Crecimiento = TipoAumentoCuotaFondos.Euros, Importe = 100, Periodicidad = TipoPeriodicidadFondos.Mensual },
                Reanudacion = new ReanudacionPendienteFondoPlanSistematicoDto() { FechaEfecto = DateTime.Now.AddDays(15) },
                Rejected = false,
                RejectedMessage = string.Empty,
                Suspension = new SuspensionPendienteFondoPlanSistematicoDto() { FechaEfecto = DateTime.Now.AddMonths(2) },
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The idOperacion argument is not used. Every operation gets the same document bytes and
        /// file name.
        /// </summary>
        public async Task<ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse> ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo([AliasAs("idOperacion")] Guid idOperacion)
        {
            ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse response = new ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocuemntoCuentasGlobales.pdf",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// new Guid(idOperacion) throws ArgumentNullException for null and FormatException for text
        /// that is not a Guid. Either exception happens while the response is built, so PreExecute
        /// is skipped.
        /// </summary>
        public async Task<GetDetalleAnulacionCompraFondosResponse> ObtenerDetalleAnulacionCompraFondos(string idOperacion)
        {
            GetDetalleAnulacionCompraFondosResponse response = new GetDetalleAnulacionCompraFondosResponse()
            {
                CodigoIsin = "ES0147642039", Comision = 1, CuentaOrigen = "1111111111111111", DatosFirma = new DatosFirmaDto(),
                Estado = EstadosOperacionFondo.Procesada, FechaCreacion = DateTime.Now, FechaOperacion = DateTime.Now.AddDays(1), FechaOperacionGestora = DateTime.Now.AddDays(2), IdFondo = "", IdOperacion = new Guid(idOperacion), Importe = 100,
                NombreFondo = "", NumeroParticipaciones = 13, Operacion = TipoOperacionFondos.Compra, Ordenante = "", SimboloMoneda = "€", TienePreContrato = true
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns a partial transfer cancellation between two funds. It has separate ISIN,
        /// commission, unit count and fund-manager date for the origin side and the destination
        /// side.
        /// </summary>
        public async Task<GetDetalleAnulacionTraspasoFondosResponse> ObtenerDetalleAnulacionTraspaso(string idOperacion)
        {
            GetDetalleAnulacionTraspasoFondosResponse response = new GetDetalleAnulacionTraspasoFondosResponse()
            {
                CuentaOrigen = "1111111111111111", DatosFirma = new DatosFirmaDto(),
                Estado = EstadosOperacionFondo.Procesada, FechaCreacion = DateTime.Now, FechaOperacion = DateTime.Now.AddDays(1), IdOperacion = new Guid(idOperacion), Importe = 110, Operacion = TipoOperacionFondos.Compra, Ordenante = "", SimboloMoneda = "€",
                TienePreContrato = true, CodigoIsinDestino = "ES0147642042", CodigoIsinOrigen = "ES0147642043", ComisionDestino = 2, ComisionOrigen = 1, CuentaDestino = "222222222222222", FechaOperacionGestoraDestino = DateTime.Now.AddDays(3), FechaOperacionGestoraOrigen = DateTime.Now.AddDays(4),
                IdFondoDestino = "", NombreFondoDestino = "Fondo Destino DEMO", IdFondoOrigen = "", NombreFondoOrigen = "Fondo Origen DEMO", NumeroParticipacionesDestino = 12, NumeroParticipacionesOrigen = 13, Tipo = TipoTraspaso.Parcial
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The shape matches ObtenerDetalleVentaFondo and adds a partial refund type and a
        /// retention of 3. The idOperacion string must parse as a Guid, as in the other detail
        /// methods.
        /// </summary>
        public async Task<GetDetalleAnulacionVentaFondosResponse> ObtenerDetalleAnulacionVentaFondos(string idOperacion)
        {
            GetDetalleAnulacionVentaFondosResponse response = new GetDetalleAnulacionVentaFondosResponse()
            {
                CuentaOrigen = "1111111111111111", DatosFirma = new DatosFirmaDto(),
                Estado = EstadosOperacionFondo.Procesada, FechaCreacion = DateTime.Now, FechaOperacion = DateTime.Now.AddDays(1), IdOperacion = new Guid(idOperacion), Importe = 120, Operacion = TipoOperacionFondos.Compra, Ordenante = "", SimboloMoneda = "€", Tipo = TipoReembolso.Parcial,
                CodigoIsin = "ES0147642042", Comision = 2, FechaOperacionGestora = DateTime.Now.AddDays(2), NombreFondo = "Fondo Venta DEMO", IdFondo = "", NumeroParticipaciones = 13, Retencion = 3
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Purchase detail has the largest Importe of the detail methods at 150. It is the only one
        /// here that fills Creador.
        /// </summary>
        public async Task<GetDetalleCompraFondosResponse> ObtenerDetalleCompraFondos(string idOperacion)
        {
            GetDetalleCompraFondosResponse response = new GetDetalleCompraFondosResponse()
            {
                CuentaOrigen = "1111111111111111", DatosFirma = new DatosFirmaDto(),
                Estado = EstadosOperacionFondo.Procesada, FechaCreacion = DateTime.Now, FechaOperacion = DateTime.Now.AddDays(1), IdOperacion = new Guid(idOperacion), Importe = 150, Operacion = TipoOperacionFondos.Compra, Ordenante = "", SimboloMoneda = "€", TienePreContrato = true,
                NumeroParticipaciones = 13, IdFondo = "", NombreFondo = "Fondo Venta DEMO", FechaOperacionGestora = DateTime.Now.AddDays(3), Comision = 3, CodigoIsin = "ES0147642042", Creador = "Usuario DEMO"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Copies idCuentaFondo unchanged into Cuenta, CuentaAbonosAsociada and
        /// CuentaCargosAsociada. A null argument therefore gives null in all three fields instead
        /// of an exception.
        /// </summary>
        public async Task<GetDetalleCuentaFondoResponse> ObtenerDetalleCuentaFondo(string idCuentaFondo)
        {
            GetDetalleCuentaFondoResponse response = new GetDetalleCuentaFondoResponse()
            {
                Condiciones = "condiciones", Cuenta = idCuentaFondo, CuentaAbonosAsociada = idCuentaFondo, CuentaCargosAsociada = idCuentaFondo,
                DatosCorrespondencia = new List<string>() { "Calle Demo, 123 - VillaDemo" }, FechaApertura = DateTime.Now, Representantes = new List<string>() { "DemoUsuario" },
                Titulares = new List<string>() { "DemoUsuario" },
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// No properties are set here, so the response carries only whatever defaults its own
        /// constructor gives. The idOperacion argument is not parsed, so no Guid format exception
        /// can occur.
        /// </summary>
        public async Task<GetDetallePlanSistematicoFondoResponse> ObtenerDetallePlanSistemicoFondo(string idOperacion)
        {
            GetDetallePlanSistematicoFondoResponse response = new GetDetallePlanSistematicoFondoResponse();

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Transfer detail uses the same dates, amounts and partial type as
        /// ObtenerDetalleAnulacionTraspaso, but with different origin and destination ISINs.
        /// </summary>
        public async Task<GetDetalleTraspasoFondosResponse> ObtenerDetalleTraspasoFondo(string idOperacion)
        {
            GetDetalleTraspasoFondosResponse response = new GetDetalleTraspasoFondosResponse()
            {
                CuentaOrigen = "1111111111111111", DatosFirma = new DatosFirmaDto(),
                Estado = EstadosOperacionFondo.Procesada, FechaCreacion = DateTime.Now, FechaOperacion = DateTime.Now.AddDays(1), IdOperacion = new Guid(idOperacion), Importe = 110, Operacion = TipoOperacionFondos.Compra, Ordenante = "", SimboloMoneda = "€",
                TienePreContrato = true, CodigoIsinDestino = "ES0147642044", CodigoIsinOrigen = "ES0147642045", ComisionDestino = 2, ComisionOrigen = 1, CuentaDestino = "222222222222222", FechaOperacionGestoraDestino = DateTime.Now.AddDays(3),
                FechaOperacionGestoraOrigen = DateTime.Now.AddDays(4), IdFondoDestino = "", NombreFondoDestino = "Fondo Destino DEMO", IdFondoOrigen = "", NombreFondoOrigen = "Fondo Origen DEMO", NumeroParticipacionesDestino = 12, NumeroParticipacionesOrigen = 13, Tipo = TipoTraspaso.Parcial
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The fields and values match ObtenerDetalleAnulacionVentaFondos one for one, apart from
        /// the response type. A change to one sale example may need to be mirrored in the other.
        /// </summary>
        public async Task<GetDetalleVentaFondosResponse> ObtenerDetalleVentaFondo(string idOperacion)
        {
            GetDetalleVentaFondosResponse response = new GetDetalleVentaFondosResponse()
            {
                CuentaOrigen = "1111111111111111", DatosFirma = new DatosFirmaDto(),
                Estado = EstadosOperacionFondo.Procesada, FechaCreacion = DateTime.Now, FechaOperacion = DateTime.Now.AddDays(1), IdOperacion = new Guid(idOperacion), Importe = 120, Operacion = TipoOperacionFondos.Compra, Ordenante = "", SimboloMoneda = "€", Tipo = TipoReembolso.Parcial,
                CodigoIsin = "ES0147642042", Comision = 2, FechaOperacionGestora = DateTime.Now.AddDays(2), NombreFondo = "Fondo Venta DEMO", IdFondo = "", NumeroParticipaciones = 13, Retencion = 3
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The idCuentaFondo argument is ignored. The list always holds nine entries in this fixed
        /// order, and the first eight share one naming pattern that differs only in the suffix.
        /// </summary>
        public async Task<GetDocumentosFondosResponse> ObtenerDocumentosCuentaFondo(string idCuentaFondo)
        {
            GetDocumentosFondosResponse response = new GetDocumentosFondosResponse()
            {
                Documentos = new List<FondosDocumentos>() { 
                    new FondosDocumentos() { 
                        Nombre = "DFI o Folleto informativo simplificado", Url = "http://media.fondos.example/fondos/ES0146942034_FS.pdf"
                    },            
                    new FondosDocumentos() { 
                        Nombre = "Folleto informativo", Url = "http://media.fondos.example/fondos/ES0146942034_FC.pdf"
                    },
                    new FondosDocumentos() { 
                        Nombre = "Informe Semestral simplificado", Url = "http://media.fondos.example/fondos/ES0146942034_SS.pdf"
                    },
                    new FondosDocumentos() { 
                        Nombre = "Informe Semestral completo", Url = "http://media.fondos.example/fondos/ES0146942034_SC.pdf"
                    },
                    new FondosDocumentos() { 
                        Nombre = "Informe Trimestral simplificado", Url = "http://media.fondos.example/fondos/ES0146942034_TS.pdf"
                    },
                    new FondosDocumentos() { 
                        Nombre = "Informe Trimestral completo", Url= "http://media.fondos.example/fondos/ES0146942034_TC.pdf"
                    },
                    new FondosDocumentos() { 
                        Nombre = "Memoria", Url = "http://media.fondos.example/fondos/ES0146942034_ME.pdf"
                    },
                    new FondosDocumentos() { 
                        Nombre = "Seguimiento Mensual", Url = "http://media.fondos.example/fondos/ES0146942034_FI.pdf"
                    },
                    new FondosDocumentos() { 
                        Nombre = "Informe de Evolucion (Revista de fondos)",Url = "http://media.fondos.example/fondos/revista.pdf"
                    }
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request is not read, so filters or paging in GetFamiliasRequest have no effect. The
        /// same eight families come back in the order listed.
        /// </summary>
        public async Task<GetFamiliasResponse> ObtenerFamilias([Query] GetFamiliasRequest request)
        {
            GetFamiliasResponse response = new GetFamiliasResponse()
            {
                Familias = new List<FamiliaDto>() { 
                    new FamiliaDto() { Id = 22, Texto = "FONDOS MONETARIOS Y R.FIJA C-P"},
                    new FamiliaDto() { Id = 23, Texto = "FONDOS DE RENTA FIJA"},
                    new FamiliaDto() { Id = 241, Texto = "FONDOS DE RENTA VARIABLE EURO"},
                    new FamiliaDto() { Id = 242, Texto = "FONDOS DE RENTA VARIABLE INTERNACIONAL"},
                    new FamiliaDto() { Id = 25, Texto = "FONDOS GARANTIZADOS"},
                    new FamiliaDto() { Id = 40, Texto = "FONDOS MIXTOS"},
                    new FamiliaDto() { Id = 41, Texto = "FONDOS DE RETORNO ABSOLUTO"},
                    new FamiliaDto() { Id = 42, Texto = "FONDOS GLOBALES"},
                }
            };

            // As in the other methods, the families list is complete before PreExecute runs, and
            // the response is returned only after it finishes.
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
