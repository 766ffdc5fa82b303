/*
 * Returns one fixed file-detail response for GetDetalleFichero, in a state waiting for signatures.
 * The response includes its signature data and a single ordering party. The method builds the
 * object, awaits PreExecute from BaseServiceDemo and returns the object through Task.FromResult.
 * IdOperacionFirma is a new Guid string on each call.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros;
using System.Collections.Generic;
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Services.Jaltatix {
    public class FicherosServiceDemo : BaseServiceDemo, IFicherosService {

        public async Task<GetDetalleFicheroByIdOperacionResponse> GetDetalleFichero([AliasAs("idOperacion")] Guid idOperacion)
        {
            // FullPath, FechaFacturacion, VerificacionPendienteConfirmacion and FechaProceso are
            // left null, so consumers must handle null in those fields.
            GetDetalleFicheroByIdOperacionResponse response = new GetDetalleFicheroByIdOperacionResponse()
            {
                UsuarioAlta = "X01015TEST",
                FechaEnvio = DateTime.Now,
                FechaVencimiento = DateTime.Now.Date,
                CuentaLiquidacion = "ES9220857656190330123456",
                Importe = 15,
                Comentarios = "Prueba",
                NumOrden = 1,
                Estado = "Pend. Firmas",
                Tipo = "Adeudos Sepa - Core",
                Origen = "Envío directo",
                FullPath = null,
                CodContrato = "X01015",
                PlataformaOrigen = "DIG",
                CodigoEstado = "PF",
                IdOperacionFirma = Guid.NewGuid().ToString(),
                FirmaIniciada = true,
                IdFichero = (long)53631,
                FechaFacturacion = null,
                IsTipoPago = false,
                VerificacionPendienteConfirmacion = null,
                PuedeVerOrdenes = true,
                DatosFirma = new DatosFirma()
                {
                    FirmasPendientes = 2,
                    FirmasAceptadas = 0,
                    IsFirmasPendientes = true,
                    IsFirmaUsuarioPendiente = true,
                    DatosFirmantes = new List<Firmante>()
                    {
                    new Firmante()
                    {
                        // FirmasPendientes 2, FirmasAceptadas 0 and both pending flags are
                        // literals and are not derived from DatosFirmantes, whose one entry has
                        // Firmado true; editing the list leaves the counts as they are.
                        FechaFirma=DateTime.Now.AddMinutes(-1),
                        Firmado=true,
                        IdFirmante="IdFirmanteDemo",
                        Ip="203.0.113.88"
                    }
                    }
                },
                FechaProceso = null,
                Ordenantes = new List<OrdenanteFicheroDto>()
                {
                new OrdenanteFicheroDto()
                {
                    // FechaEnvio reads DateTime.Now again, so it can differ by a few ticks from
                    // the response's FechaEnvio. FechaVencimiento uses .Date, which is midnight of
                    // the current day.
                    Codigo="ES86002B19190487",
                    Nombre="PRUEBAS EXPED.",
                    Oficina="7656",
                    FechaEnvio = DateTime.Now,
                    FechaProceso=null
                }
                }
            };

            // PreExecute runs after the whole object graph is built, so an exception from it
            // discards the response.
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
