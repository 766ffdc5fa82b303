/*
 * Returns a fixed sample of a cheque and promissory-note numbering operation for
 * IChequesPagaresService. It follows the same pattern as the other demo services: build the
 * response from literals, await the inherited PreExecute, and return it through Task.FromResult.
 * No state is kept between calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio REST de Operación. Demo
    /// </summary>
    public  class ChequesPagaresServiceDemo : BaseServiceDemo, IChequesPagaresService
    {


        /// <summary>
        /// Detalle operación cheques y pagarés
        /// </summary>
		public async Task<ObtenerDetalleChequesPagaresResponse> GetDetalleChequesPagares([AliasAs("idOperacion")] System.Guid idOperacion)
        {

            // IdOperacion gets a new Guid on every call, so two calls never return the same
            // identifier. The numbering range stays consistent with NumeroDocumentos: 400 − 201 +
            // 1 = 200 documents. FechaFirma and the signers' dates use the current time, while
            // FechaOrden and FechaOperacion are one day earlier.
            ObtenerDetalleChequesPagaresResponse response =  new ObtenerDetalleChequesPagaresResponse()
            {
                IdOperacion = Guid.NewGuid(),
                NombreCreador = "Usuario test",
                Ordenante = "Usuario test",
                FechaOrden = DateTime.Now.AddDays(-1),
                FechaOperacion = DateTime.Now.AddDays(-1),
                FechaFirma = DateTime.Now,
                FirmasAceptadas = 0,
                Estado = EstadoOperacionChequesPagares.ACEPTADA,
                Cuenta = "ES2312345678912345687957",
                TipoOperacion = "Numeración Cheques Pagarés",
                NumeroDocumentos = 200,
                NumeracionInicial = "201",
                NumeracionFinal = "400",
                CodigoIdentificacion = "4200-0",
                TipoDocumento = "Cheques",
                Titular = "Usuario test",
                Firmantes = new DatosFirma()
                {
                     FirmasPendientes = 0,
                     FirmasAceptadas = 1,
                     IsFirmasPendientes = false,
                     IsFirmaUsuarioPendiente = false,
                     DatosFirmantes = new List<Firmante>() { new Firmante {IdFirmante = "12345678",
                                                                           FechaFirma = DateTime.Now,
                                                                           Firmado = true,
                                                                           Ip = null},
                                                             new Firmante {IdFirmante = "12348765",
                                                                           FechaFirma = DateTime.Now,
                                                                           Firmado = false,
                                                                           Ip = null}
                                                           }
                }
            };

            // Runs the inherited pre-step after the response is built. If it throws, the response
            // is discarded.
            await PreExecute();

            // Returns the prebuilt object through an already completed task, with the same effect
            // as returning it directly.
            return await Task.FromResult(response);


        }
    }
}
