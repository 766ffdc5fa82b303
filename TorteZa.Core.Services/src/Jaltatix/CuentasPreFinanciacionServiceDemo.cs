/*
 * Returns one hard-coded prefinancing movement detail, holding its tranche, its settlement rows
 * and its signature data, wherever ICuentasPreFinanciacionService is expected.
 * GetDetalleMovimientoPreFinanciado builds the whole object graph in a single initializer, awaits
 * PreExecute from BaseServiceDemo and returns the graph. Amounts and texts are fixed, but ids come
 * from Guid.NewGuid and dates from DateTime.Now, so both change from call to call.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class CuentasPreFinanciacionServiceDemo : BaseServiceDemo, ICuentasPreFinanciacionService
    {
        public async Task<GetDetalleMovimientoPreFinanciacionResponse> GetDetalleMovimientoPreFinanciado([AliasAs("idOperacion")] Guid idOperacion)
        {
            // DateTime.Now is read separately for each date property, so FechaFirmante,
            // FechaFinanciacion, the tranche date and the signer dates can differ by a few ticks.
            // FechaPrevista is 22 days ahead, which matches the 22 days named in the interest row.
            var response = new GetDetalleMovimientoPreFinanciacionResponse()
            {
                PreFinanciacion = new PreFinanciacionDetalleDto
                {
                    IdOperacion = Guid.NewGuid(),
                    CuentaCCC = "20850101170330171234",
                    Cuenta58 = "20850101155800113450",
                    CodigoConcepto = "6",
                    Concepto = "TEST PREFINANCIACION",
                    Referencia = "PRUEBA",
                    ImportePrevistoPago = 1000,
                    FechaPrevista = DateTime.Now.AddDays(22),
                    Moneda = "EUR",
                    Intereses = 0,
                    FechaFirmante = DateTime.Now,
                    Estado = EstadoOperacionFinanciacion.Procesada,
                    MensajeError = null,
                    FechaFinanciacion = DateTime.Now,
                    NombreCreador = "USUARIO TEST",
                    NombreOrdenante = "ORDENANTE TEST",
                    Tramos = new System.Collections.Generic.List<TramoDto>
                    {
                        new TramoDto
                        {
                            // The single tranche carries 500 of the 1000 ImportePrevistoPago, with
                            // Dias 0, and its 500 is the "Importe financiado" amount the
                            // settlement rows start from.
                            Importe = 500,
                            Moneda = "EUR",
                            Fecha= DateTime.Now,
                            Dias = 0
                        }
                    },
                    Liquidaciones = new System.Collections.Generic.List<LiquidacionesTramoDto>
                    {
                        new LiquidacionesTramoDto
                        {
                            // The rows follow fixed arithmetic: 500 financed minus 1.53 interest
                            // gives 498.47, the figure repeated in the three total rows. The 1.53
                            // equals 500 × 0.05 × 22 / 360 = 1.5278 rounded to cents. Interest is
                            // stored as a negative amount because it is subtracted from the
                            // financed sum.
                            Liquidaciones = new System.Collections.Generic.List<LiquidacionTramoDto>
                         {
                            new LiquidacionTramoDto
                            {
                                // In each group only the last row, "Total a su favor", sets Strong
                                // true, and the four rows above it set it false.
                                Texto = "Importe financiado",
                                Importe = 500,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Intereses por 022 dias al 5,0%",
                                Importe = -1.53m,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Importe a su favor",
                                Importe = 498.47m,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Total divisa financ.",
                                Importe = 498.47m,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Total a su favor",
                                Importe = 498.47m,
                                Moneda = "EUR",
                                Strong = true
                            }
                        },                            
                            EsTotal = false
                        },
                        new LiquidacionesTramoDto
                        {
                            Liquidaciones = new System.Collections.Generic.List<LiquidacionTramoDto>
                         {
                            new LiquidacionTramoDto
                            {
                                // This group repeats the first group's five rows exactly; the only
                                // difference is EsTotal, true here and false above. A consumer
                                // telling the groups apart has to rely on that flag, and any
                                // amount change must be made in both groups.
                                Texto = "Importe financiado",
                                Importe = 500,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Intereses por 022 dias al 5,0%",
                                Importe = -1.53m,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Importe a su favor",
                                Importe = 498.47m,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Total divisa financ.",
                                Importe = 498.47m,
                                Moneda = "EUR",
                                Strong = false
                            },
                            new LiquidacionTramoDto
                            {
                                Texto = "Total a su favor",
                                Importe = 498.47m,
                                Moneda = "EUR",
                                Strong = true
                            }
                        },                            
                            EsTotal = true
                        }
                    },
                    IdLiquidacion = Guid.NewGuid(),
                    Titular = "TITULAR TEST"
                },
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
                            // FirmasAceptadas is 1, matching the one Firmante with Firmado true,
                            // while the second signer has Firmado false. Both signers leave Ip
                            // null and carry fixed IdFirmante strings.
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
            };

            // PreExecute runs only after the full graph is built, and Task.FromResult returns that
            // same instance in an already completed task.
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
