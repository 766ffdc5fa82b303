/*
 * Returns fixed detail responses for a drawdown in DetalleDisposicion and an advance in
 * DetalleAnticipo. Both responses carry a DatosFirma block with one signer who has already signed.
 * Each method builds its object, awaits PreExecute from BaseServiceDemo and returns the object
 * through Task.FromResult. The idOperacion parameter is bound by Refit's AliasAs attribute.
 * DetalleDisposicion sets a fresh Guid as IdOperacion on each call, and DetalleAnticipo sets none.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring;
using System.Collections.Generic;
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Services.Jaltatix {
    public class FactoringServiceDemo : BaseServiceDemo, IFactoringService {

        public async Task<DisposicionDetalleResponse> DetalleDisposicion([AliasAs("idOperacion")] Guid idOperacion) {

            // Estado is EnCurso, but the signature block already shows one accepted signature and
            // none pending, with both pending flags false.
            DisposicionDetalleResponse response = new DisposicionDetalleResponse() {
                IdOperacion = Guid.NewGuid(),
                Estado = EstadoDisposicionEnum.EnCurso,
                UsuarioCreador = "USUARIO DEMO",
                FechaOperacion = DateTime.Now,
                NumeroOperacion = "123132fa",
                Importe = 10,
                CuentaAsociada = "ES9720850103980340357474",
                TitularLinea ="TITULALINEA DEMO",
                Linea="4500156375",
                NifTitularLinea = "12345678A",
                DatosFirma = new DatosFirma()
                {
                    DatosFirmantes = new List<Firmante>()
                    {
                    new Firmante()
                    {
                        // The object initializer sets FechaOperacion to now before this line runs,
                        // so the signing time ends up about one minute earlier than the operation
                        // time.
                        FechaFirma=DateTime.Now.AddMinutes(-1),
                        Firmado=true,
                        IdFirmante="IdFirmanteDemo",
                        Ip="203.0.113.88"
                    }
                    },
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The amounts are literals that agree with each other but are not computed.
        /// </summary>
        public async Task<AnticipoDetalleResponse> DetalleAnticipo([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Importe 10 minus Intereses 0.49 gives TotalAbono 9.51. CantidadFacturas 1 matches
            // the single invoice, which finances the full 10 with ImporteInteres 0.49. Changing
            // one amount means updating the others by hand.
            AnticipoDetalleResponse response = new AnticipoDetalleResponse()
            {
                Estado = EstadoAnticipoDisposicionEnum.Completada,
                UsuarioCreador = "USUARIO DEMO",
                FechaOperacion = DateTime.Now,
                NumeroOperacion = "123132fa",
                Importe = 10,
                CuentaIban = "ES9720850103980340357474",
                TitularLinea = "TITULALINEA DEMO",
                CantidadFacturas=1,
                Tae=0.0761m,
                Intereses=0.49m,
                TotalAbono=9.51m,
                NifTitularLinea = "12345678A",
                Facturas=new List<FacturaSimulada>()
                {
                new FacturaSimulada()
                {
                    // DiasLiquidacion 250 and TipoInteres 7 are literals; they are not derived
                    // from FechaVencimiento, which is set to the moment of the call.
                    ReferenciaFactura="REFERENCIA DEMO",
                    Deudor="DEUDOR DEMO",
                    NifDeudor="12345678Z",
                    FechaVencimiento=DateTime.Now,
                    ImporteFinanciado=10,
                    DiasLiquidacion=250,
                    TipoInteres=7,
                    ImporteInteres=0.49m
                }
                },
                DatosFirma = new DatosFirma()
                {
                    DatosFirmantes = new List<Firmante>()
                    {
                    new Firmante()
                    {
                        // The signer entry here repeats the one built in DetalleDisposicion, with
                        // FechaFirma one minute before the call.
                        FechaFirma=DateTime.Now.AddMinutes(-1),
                        Firmado=true,
                        IdFirmante="IdFirmanteDemo",
                        Ip="203.0.113.88"
                    }
                    },
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false
                }
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
