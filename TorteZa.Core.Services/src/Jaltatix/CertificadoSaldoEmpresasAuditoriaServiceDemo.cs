/*
 * Implements ICertificadoSaldoEmpresasAuditoriaService with a single fixed answer for the detail
 * of a balance-certificate audit operation. It builds a confirmed operation with one signed signer
 * and one successful Cuenta product group, then awaits the inherited PreExecute before returning
 * it. The only values that change from call to call are the new operation id and the timestamps
 * taken from the local clock.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;
using Refit;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace TorteZa.Core.Services.Jaltatix
{

    public class CertificadoSaldoEmpresasAuditoriaServiceDemo : BaseServiceDemo, ICertificadoSaldoEmpresasAuditoriaService
    {
        /// <summary>
        /// The idOperacion argument is not read. The returned IdOperacion is a new Guid string, so
        /// it never matches the id that was asked for.
        /// </summary>
        public async Task<ObtenerDetalleOperacionCertificadoAuditoriaResponse> ObtenerDetalleOperacionCertificadoAuditoria([AliasAs("idOperacion")] Guid idOperacion) {
            var response = new ObtenerDetalleOperacionCertificadoAuditoriaResponse() { 
                IdOperacion = Guid.NewGuid().ToString(),
                CifTitular = "A12345678",
                Bic = "BICDEMO",
                Comision = 5m,
                Divisa = "DIVISADEMO",
                Estado = EstadoOperacionCertificadoAuditorias.Confirmada,
                NiciCreador = "DEMO12345689",
                FechaConsultaCertificado = DateTime.Now,
                NombreCreador = "Usuario demo",
                TipoCertificado = TipoCertificadoDto.CuentaCatalogada,
                CuentaCargo = "908765432100987654321",
                DatosFirma = new DatosFirma
                {
                    DatosFirmantes = new List<Firmante> {
                        new Firmante {
                            // One minute before the outer FechaFirma, so the signer's timestamp
                            // comes before the operation-level one in the same response.
                            FechaFirma = DateTime.Now.AddMinutes(-1),
                            Firmado = true,
                            IdFirmante = "IdFirmanteDemo",
                            Ip = "203.0.113.88",
                        }
                    },
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false
                },
                FechaFirma = DateTime.Now,
                GrupoProductos = new List<CertificadoGrupoProductosDto> {
                    new CertificadoGrupoProductosDto {
                        // The single entry is marked SolicitudCorrecta with empty Estado and
                        // Mensaje, which matches the operation state Confirmada set above.
                        GrupoProductos = GrupoProductosEnum.Cuenta,
                        Estado = "",
                        IdCertificado = "IdCertificado",
                        IdHost = "IdHostDemo",
                        Mensaje = "",
                        SolicitudCorrecta = true
                    }
                },
                ProductosSeleccionados = ProductosSeleccionadosEnum.Saldo,
            };

            await PreExecute();

            // The response is built before PreExecute runs, so its timestamps are taken before any
            // delay that PreExecute may add.
            return await Task.FromResult(response);
        }
    }
}
