/*
 * Returns a fixed detail of one post-financed movement, with its amounts, a single tranche and a
 * signature summary. The idOperacion argument selects nothing. Every call gets the same content,
 * except that IdPostFinanciacion is a new Guid and the dates are the current moment. PreExecute
 * from the base class is awaited before the response is returned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public class CuentasPostFinanciacionServiceDemo : BaseServiceDemo, ICuentasPostFinanciacionService
    {
        /// <summary>
        /// The amounts are consistent: Importe 400 splits into ImporteFinanciable 250 and
        /// ImporteAFinanciar 150.
        /// </summary>
        public async Task<GetDetalleMovimientoPostFinanciacionResponse> GetDetalleMovimientoPostFinanciado([AliasAs("idOperacion")] Guid idOperacion)
        {
            // IdPostFinanciacion comes from Guid.NewGuid, so two calls with the same idOperacion
            // return different ids. Liquidaciones and MensajeError are null rather than empty, so
            // readers must handle null.
            var response = new GetDetalleMovimientoPostFinanciacionResponse
            {
                Movimiento = new PostFinanciacionDetalleDto
                {
                    IdPostFinanciacion = Guid.NewGuid(),
                    Cuenta58 = "20850101112340148340",
                    CuentaCCC = "20850101171234172798",
                    Referencia = "",
                    Observaciones = "",
                    Importe = 400M,
                    ImporteFinanciable = 250M,
                    ImporteAFinanciar = 150M,
                    Moneda = "EUR",
                    Intereses = 0,
                    ConceptoPago = "TRANSFERENCIA TEST",
                    FechaMovimiento = DateTime.Now,
                    FechaEjecucion = DateTime.Now,
                    NumeroDocumento = 18,
                    CodigoConcepto = 13,
                    ConceptoCorto = "TRANSFERENCIA TEST",
                    NumeroMovimiento = 18,
                    FechaFinanciacion = DateTime.Now,
                    NombreCreador = "USUARIO TEST",
                    NombreOrdenante = "ORDENANTE TEST",
                    Titular = "USUARIO TITULAR TEST",
                    Tramos = new List<TramoDto>
                    {
                        new TramoDto
                        {
                           // The single tranche carries the full 150 of ImporteAFinanciar with
                           // zero days.
                           Importe = 150M,
                           Moneda = "EUR",
                           Fecha = DateTime.Now,
                           Dias = 0
                        }
                    },
                    Liquidaciones = null,
                    Estado = EstadoOperacionFinanciacion.LiquidadaTotal,
                    MensajeError = null
                },
                DatosFirma = new DatosFirma
                {
                    FirmasPendientes = 0,
                    FirmasAceptadas = 1,                    
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false,
                    DatosFirmantes = new List<Firmante>()
                    {
                        new Firmante{
                            // Two signers are listed, one marked signed and one not;
                            // FirmasAceptadas 1 counts the signed one.
                            IdFirmante = "12345678",
                            FechaFirma = DateTime.Now,
                            Firmado = true,
                            Ip = null
                        },
                        new Firmante{
                            IdFirmante = "12348765",
                            FechaFirma = DateTime.Now,
                            Firmado = false,
                            Ip = null
                        }
                    }
                }
            };

            // Runs after the response is built, so its DateTime.Now values are taken before
            // PreExecute starts.
            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
