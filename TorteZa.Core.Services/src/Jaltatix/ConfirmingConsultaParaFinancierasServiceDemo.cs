/*
 * Answers the confirming operation-detail queries for financing entities with responses assembled
 * in memory. Each of the six methods fills one detail response with fixed amounts, holder and
 * account data, a two-entry signer list, the state Aceptada and every permission flag set to
 * false. None of them reads its idOperacion argument. Each builds its response first, then awaits
 * PreExecute from BaseServiceDemo, then returns the response through an already completed task.
 * Dates come from DateTime.Now when the call runs, so every call gives new timestamps and a new
 * IdOperacion.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using TorteZa.Core.Models;
using Refit;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Implements IConfirmingConsultaParaFinancierasService, so it can be used wherever that
    /// interface is expected. It keeps no state of its own between calls; each method creates a new
    /// response object every time.
    /// </summary>
    public class ConfirmingConsultaParaFinancierasServiceDemo : BaseServiceDemo, IConfirmingConsultaParaFinancierasService
    {
        #region DetalleAmortizacionFinanciacion

        /// <summary>
        /// The amounts fit together: NetoTotalCargo 110.89 is ImporteAmortizar 111.11 minus
        /// InteresDevolver 0.22 minus ComisionesModificacion 0. SaldoPendiente 52603.79 is
        /// ImporteFinanciado 52714.90 minus the 111.11 amortised. Keep these relations when editing
        /// a figure, or the detail no longer adds up.
        /// </summary>
        public async Task<GetDetalleAmortizacionFinanciacionResponse> DetalleAmortizacionFinanciacion([AliasAs("idOperacion")] Guid idOperacion)
        {
            // IdOperacion is a fresh Guid on every call, so it never equals the idOperacion passed
            // in. Code that matches the response to its request by id cannot rely on it.
            var response = new GetDetalleAmortizacionFinanciacionResponse
            {
                IdOperacion = Guid.NewGuid(),
                UsuarioCreador = "Usuario test",
                FechaOperacion = DateTime.Now,
                NumeroOperacion = "123456",
                TitularLinea = "Titular linea",
                TitularNif = "12345678A",
                NumeroProducto = "4926343396",
                CuentaAsociada = "ES8220852052030330042313",
                FechaVencimientoFinanciacion = DateTime.Now.AddDays(30),
                ImporteFinanciado = 52714.90m,
                ImporteAmortizar = 111.11m,
                InteresDevolver = 0.22m,
                ComisionesModificacion = 0m,
                NetoTotalCargo = 110.89m,
                SaldoPendiente = 52603.79m,
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new List<Firmante>(){
                        new Firmante
                        {
                            // Only the first signer has Firmado true, which matches
                            // FirmasAceptadas = 1. Both entries get FechaFirma from DateTime.Now,
                            // even the unsigned one, and both have a null Ip, so consumers must
                            // accept a null address.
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
                },
                PermiteBorrar = false,
                PermiteFirmar = false,
                PermiteAnular = false,
                Estado = EstadosOperacionesConsultaConfirming.Aceptada
            };
            // PreExecute runs only after the response is fully built. If it throws, the built
            // response is dropped and the exception reaches the caller from this awaited call.
            await PreExecute();
            // Awaiting Task.FromResult finishes at once, so this line just returns the response
            // built above.
            return await Task.FromResult(response);
        }

        #endregion

        #region DetalleAnulacionRecompraFacturas

        /// <summary>
        /// TotalCargo 1779.17 is Importe 1784.75 minus ImporteLiquidacion 5.58. The single
        /// ResumenFactura repeats the header's Importe and TipoInteres 5.117, and NumeroFacturas =
        /// 1 matches the one entry in Facturas. Change them together so the totals match the list.
        /// </summary>
        public async Task<GetDetalleAnulacionRecompraFacturasResponse> DetalleAnulacionRecompraFacturas([AliasAs("idOperacion")] Guid idOperacion)
        {
            // FechaRecompra is the moment of the call. The invoice's FechaVencimiento is one month
            // later, counted with AddMonths, so the gap between the two dates depends on the
            // current month.
            var response = new GetDetalleAnulacionRecompraFacturasResponse
            {
                IdOperacion = Guid.NewGuid(),
                UsuarioCreador = "Usuario test",
                FechaOperacion = DateTime.Now,
                NumeroOperacion = "123456",
                TitularLinea = "Titular linea",
                NumeroProducto = "4926343396",
                CuentaAsociada = "ES8220852052030330042313",
                FechaRecompra = DateTime.Now,
                Importe = 1784.75m,
                NumeroFacturas = 1,
                TipoInteres = 5.117m,
                TotalCargo = 1779.17m,
                ImporteLiquidacion = 5.58m,
                Facturas = new List<ResumenFactura>() { new ResumenFactura() { ReferenciaFactura = "ALQ24023829", Proveedor = "Proveedor test", Importe = 1784.75m, FechaVencimiento = DateTime.Now.AddMonths(1), FechaAnticipo = DateTime.Now, DiasLiquidacion = 22, TipoInteres = 5.117m } },
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new List<Firmante>(){
                        new Firmante
                        {
                            // The signer list has the same shape as in the other detail methods:
                            // one signed entry, counted in FirmasAceptadas, and one unsigned, both
                            // with a null Ip.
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
                },
                PermiteBorrar = false,
                PermiteFirmar = false,
                PermiteAnular = false,
                Estado = EstadosOperacionesConsultaConfirming.Aceptada
            };
            // Same order as the other methods: build the response, await PreExecute, then return.
            await PreExecute();
            return await Task.FromResult(response);
        }

        #endregion

        #region DetalleCancelarFinanciacion

        /// <summary>
        /// Follows the amortisation detail, with ImporteCancelar in place of ImporteAmortizar and
        /// no SaldoPendiente. NetoTotalCargo 110.89 again equals 111.11 minus interest 0.22 minus
        /// commissions 0.
        /// </summary>
        public async Task<GetDetalleCancelarFinanciacionResponse> DetalleCancelarFinanciacion([AliasAs("idOperacion")] Guid idOperacion)
        {

            // FechaVencimientoFinanciacion is thirty days after the call. FechaOperacion is the
            // call time itself.
            var response = new GetDetalleCancelarFinanciacionResponse
            {
                IdOperacion = Guid.NewGuid(),
                UsuarioCreador = "Usuario test",
                FechaOperacion = DateTime.Now,
                NumeroOperacion = "123456",
                TitularLinea = "Titular linea",
                TitularNif = "12345678A",
                NumeroProducto = "4926343396",
                CuentaAsociada = "ES8220852052030330042313",
                FechaVencimientoFinanciacion = DateTime.Now.AddDays(30),
                ImporteFinanciado = 52714.90m,
                ImporteCancelar = 111.11m,
                InteresDevolver = 0.22m,
                ComisionesModificacion = 0m,
                NetoTotalCargo = 110.89m,
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new List<Firmante>(){
                        new Firmante
                        {
                            // One signed and one unsigned signer, matching FirmasAceptadas = 1.
                            // Each FechaFirma reads DateTime.Now on its own, so the two values can
                            // differ by a few ticks.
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
                },
                PermiteBorrar = false,
                PermiteFirmar = false,
                PermiteAnular = false,
                Estado = EstadosOperacionesConsultaConfirming.Aceptada
            };
            // PreExecute is awaited after the response is built, as in the other methods, so any
            // failure there leaves this response unused.
            await PreExecute();
            return await Task.FromResult(response);
        }

        #endregion

        #region DetalleFinanciacion

        /// <summary>
        /// Describes a financing request: FechaAltaPrevista is the call time and
        /// FechaVencimientoFinanciacion is thirty days later. The Importe, Intereses,
        /// InteresPorcentaje, Comisiones and Tae values are set as literals and are not computed
        /// from each other here.
        /// </summary>
        public async Task<GetDetalleFinanciacionResponse> DetalleFinanciacion([AliasAs("idOperacion")] Guid idOperacion)
        {
            // TipoOperacion is plain display text set here. Unlike the amortisation and
            // cancellation details, which do not set it.
            var response = new GetDetalleFinanciacionResponse
            {
                IdOperacion = Guid.NewGuid(),
                UsuarioCreador = "Usuario test",
                FechaOperacion = DateTime.Now,
                TipoOperacion = "Solicitud de financiación",
                NumeroOperacion = "123456",
                TitularLinea = "Titular linea",
                TitularNif = "12345678A",
                NumeroProducto = "4926343396",
                CuentaAsociada = "ES8220852052030330042313",
                FechaVencimientoFinanciacion = DateTime.Now.AddDays(30),
                Importe = 1000,
                FechaAltaPrevista = DateTime.Now,
                Intereses = 0.45m,
                InteresPorcentaje = 4.127m,
                Comisiones = 3,
                Tae = 37.075m,
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new List<Firmante>(){
                        new Firmante
                        {
                            // Same two-entry signer list: only the first entry is signed.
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
                },
                PermiteBorrar = false,
                PermiteFirmar = false,
                PermiteAnular = false,
                Estado = EstadosOperacionesConsultaConfirming.Aceptada
            };
            // Response first, then PreExecute, then an already completed task.
            await PreExecute();
            return await Task.FromResult(response);
        }

        #endregion

        #region DetalleModificacionFinanciacion

        /// <summary>
        /// FechaVencimientoFinanciacionAnterior is the call time plus thirty days, while the new
        /// FechaVencimientoFinanciacion is the call time itself. The modified due date therefore
        /// comes thirty days before the previous one. ImporteAnterior 200 is the only amount from
        /// before the change.
        /// </summary>
        public async Task<GetDetalleModificacionFinanciacionResponse> DetalleModificacionFinanciacion([AliasAs("idOperacion")] Guid idOperacion)
        {
            // ClaveOrden is a fixed string that appears only in this detail type among the six
            // methods.
            var response = new GetDetalleModificacionFinanciacionResponse
            {
                IdOperacion = Guid.NewGuid(),
                UsuarioCreador = "Usuario test",
                FechaOperacion = DateTime.Now,
                TipoOperacion = "Modificación de la financiacion",
                NumeroOperacion = "123456",
                TitularLinea = "Titular linea",
                TitularNif = "12345678A",
                NumeroProducto = "4926343396",
                CuentaAsociada = "ES8220852052030330042313",
                ImporteAnterior = 200,
                FechaVencimientoFinanciacionAnterior = DateTime.Now.AddDays(30),
                FechaAltaPrevista = DateTime.Now,
                FechaVencimientoFinanciacion = DateTime.Now,
                Intereses = 0.11m,
                InteresPorcentaje = 4.127m,
                Comisiones = 3,
                Tae = 13.952m,
                ClaveOrden = "132131231",
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new List<Firmante>(){
                        new Firmante
                        {
                            // Same signer layout as the other details: one signed entry to match
                            // FirmasAceptadas = 1, and one unsigned.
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
                },
                PermiteBorrar = false,
                PermiteFirmar = false,
                PermiteAnular = false,
                Estado = EstadosOperacionesConsultaConfirming.Aceptada
            };
            // PreExecute is awaited after the response is built, like in every method here.
            await PreExecute();
            return await Task.FromResult(response);
        }

        #endregion

        #region DetalleRecompraFacturas

        /// <summary>
        /// Has the same figures as the cancelled-buyback detail, but no FechaRecompra. TotalCargo
        /// 1779.17 is Importe 1784.75 minus ImporteLiquidacion 5.58, and the one invoice listed
        /// accounts for the whole Importe.
        /// </summary>
        public async Task<GetDetalleRecompraFacturasResponse> DetalleRecompraFacturas([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The invoice's FechaAnticipo is the call time and its FechaVencimiento is one month
            // later. DiasLiquidacion = 22 is a literal, not worked out from those dates.
            var response = new GetDetalleRecompraFacturasResponse
            {
                IdOperacion = Guid.NewGuid(),
                UsuarioCreador = "Usuario test",
                FechaOperacion = DateTime.Now,
                NumeroOperacion = "123456",
                TitularLinea = "Titular linea",
                NumeroProducto = "4926343396",
                CuentaAsociada = "ES8220852052030330042313",
                Importe = 1784.75m,
                NumeroFacturas = 1,
                TipoInteres = 5.117m,
                TotalCargo = 1779.17m,
                ImporteLiquidacion = 5.58m,
                Facturas = new List<ResumenFactura>() { new ResumenFactura() { ReferenciaFactura = "ALQ24023829", Proveedor = "Proveedor test", Importe = 1784.75m, FechaVencimiento = DateTime.Now.AddMonths(1), FechaAnticipo = DateTime.Now, DiasLiquidacion = 22, TipoInteres = 5.117m } },
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new List<Firmante>(){
                        new Firmante
                        {
                            // First signer signed, second not, both with a null Ip, the same as
                            // every other detail in this class.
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
                },
                PermiteBorrar = false,
                PermiteFirmar = false,
                PermiteAnular = false,
                Estado = EstadosOperacionesConsultaConfirming.Aceptada
            };
            // The response is built before PreExecute, so it is returned only if PreExecute
            // completes without throwing.
            await PreExecute();
            return await Task.FromResult(response);
        }
        #endregion
    }
}
