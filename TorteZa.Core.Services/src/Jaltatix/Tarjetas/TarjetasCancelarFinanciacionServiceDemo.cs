/*
 * Returns a fixed, locally built financing-cancellation detail instead of fetching one, as the
 * demo counterpart of ITarjetasCancelarFinanciacionService. Each call builds a new response
 * object, awaits the inherited PreExecute, then returns the object.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    public class TarjetasCancelarFinanciacionServiceDemo : BaseServiceDemo, ITarjetasCancelarFinanciacionService

    {
        /// <summary>
        /// The idOperacion argument is never read, so every request gets the same sample data, and
        /// IdOperacion is a fresh Guid that will not match the one passed in.
        /// </summary>
        public async Task<GetDetalleCancelarFinanciacionResponse> GetDetalleCancelarFinanciacion([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The dates are offsets from DateTime.Now, so they shift on every call; the operation
            // and its FechaOperacion are placed five days in the past.
            var response = new GetDetalleCancelarFinanciacionResponse()
            {
                DetalleCancelarFinanciacion = new DetalleCancelarFinanciacion { 
                    IdOperacion = Guid.NewGuid(),
                    CreadaPorUsuario = "Usuario Demo",
                    FechaHora = DateTime.Now.AddDays(-5),
                    TipoOperacion = "Cancelación",
                    FechaCancelacion = DateTime.Now,
                    Estado = EstadoOperacionTarjeta.Autorizada,
                    Tarjeta= "1234567891234568",
                    FechaOperacion= DateTime.Now.AddDays(-5),
                    Concepto = "Concepto demo",
                    Importe = (decimal)2.05,
                    Interes = (decimal)0.01,
                    TipoInteres = (decimal)0.25,
                    TasaAnualEquivalente= (decimal)1.850,
                    NumeroMeses = 4,
                    NumeroOperacion= 8188,
                    ImportePagado = 0,
                    ImportePendiente = (decimal)2.05,
                    Vencimientos = new List<VencimientoDto>()
                    {
                        new VencimientoDto() { 
                            // The single instalment carries the whole ImportePendiente, which
                            // works out as Importe 2.05 minus ImportePagado 0 = 2.05.
                            Importe = (decimal)2.05,
                            Fecha = DateTime.Now.AddMonths(1),
                            Vencido = false
                        }
                    },
                    FechaFirma = DateTime.Now,
                    DatosFirma = new DatosFirma()
                    {
                        
                        FirmasPendientes = 0,
                        FirmasAceptadas = 1,
                        IsFirmasPendientes = false,
                        IsFirmaUsuarioPendiente = false,
                        DatosFirmantes = new List<Firmante>()
                        {
                            new Firmante() { 
                                // There is one signer, marked as signed, which matches
                                // FirmasAceptadas = 1 and FirmasPendientes = 0.
                                IdFirmante = "12345678",
                                Firmado= true,
                                FechaFirma = DateTime.Now,
                                Ip = ""
                            }
                            }
                    },
                    Titular = "Titular demo"

                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // This runs after the response is built, so if PreExecute throws, the prepared
            // response is discarded and the exception reaches the caller.
            await PreExecute();

            // Task.FromResult wraps an object that is already available, so this await completes
            // at once.
            return await Task.FromResult(response);
        }
    }
}
