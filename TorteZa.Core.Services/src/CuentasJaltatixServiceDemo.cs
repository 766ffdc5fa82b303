/*
 * Stands in for the accounts service with fixed sample data, so screens can run without the
 * backend. Every method ignores its arguments and builds a canned response. Each then awaits
 * PreExecute from BaseServiceDemo and returns that response. Values are shared across calls so a
 * demo flow stays consistent. The certificate type codes 1 and 2 appear in both the certificate
 * list and the type list. The simulate and start-signature steps return the same operation id. The
 * finalize step returns the id of the first listed certificate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;
using TorteZa.Core.Services.Jaltatix;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Implements ICuentasJaltatixService, so it can replace the real client wherever that
    /// interface is resolved; it keeps no state between calls.
    /// </summary>
    public class CuentasJaltatixServiceDemo : BaseServiceDemo, ICuentasJaltatixService
    {
        /// <summary>
        /// Returns the same bank, city, country and branch for any BIC, null or empty included, and
        /// always reports IBAN as available.
        /// </summary>
        public async Task<ValidarBicCuentaResponse> ValidarBic(string bic)
        {
            var response = new ValidarBicCuentaResponse
            {
                Banco = "BANCODEMO",
                Ciudad = "CIUDADDEMO",
                IbanDisponible = true,
                Pais = "PAISDEMO",
                Sucursal = "SUCURSALDEMO"
            };

            // Runs the shared demo step before answering; the response object is already complete,
            // so building it first has no effect on the result.
            await PreExecute();

            // Task.FromResult gives an already-completed task, so this await returns the response
            // at once; PreExecute is the only real wait in the method.
            return await Task.FromResult<ValidarBicCuentaResponse>(response);
        }

        /// <summary>
        /// Always answers with three holders, whatever account number is passed; here PreExecute
        /// runs before the response is built.
        /// </summary>
        public async Task<GetTitularesCuentaResponse> GetTitularesCuenta(string numeroCuenta)
        {
            await PreExecute();

            return new GetTitularesCuentaResponse
            {
                Titulares = new List<TitularDetalle>
                {
                    new TitularDetalle
                    {
                        // Only this first holder has EsTitularPrincipal set to true; the other two
                        // have Titularidad "U" and "F", so screens that pick the main holder
                        // always find exactly one.
                        Clalf = "DEMO012345678",
                        IndicadorDomicilio = 1,
                        Nici = "DEMO012345678",
                        Nif = "DEMO012345678",
                        Nombre = "DEMO",
                        NumeroRelacion = "11111111110111111111",
                        Titularidad = "T",
                        Codigo = "0DEMO012345678",
                        EsTitularPrincipal = true
                    },
                    new TitularDetalle
                    {
                        Clalf = "DEMO123456789",
                        IndicadorDomicilio = 1,
                        Nici = "DEMO123456789",
                        Nif = "DEMO123456789",
                        Nombre = "DEMODOS",
                        NumeroRelacion = "22222222220322222222",
                        Titularidad = "U",
                        Codigo = "0DEMO123456789",
                        EsTitularPrincipal = false
                    },
                     new TitularDetalle
                    {
                        Clalf = "DEMO323452349",
                        IndicadorDomicilio = 1,
                        Nici = "99999999",
                        Nif = "99999999",
                        Nombre = "DEMOTRES",
                        NumeroRelacion = "32222222222222222223",
                        Titularidad = "F",
                        Codigo = "0DEMO123452349",
                        EsTitularPrincipal = false
                    }
                }
            };
        }

        /// <summary>
        /// Grants permission for any IBAN, with Rejected false and an empty message, so the
        /// certificate flow is never blocked at this step.
        /// </summary>
        public async Task<ValidarPermisosCertificadoCuentaResponse> ValidarPermisosCertificadoCuenta([AliasAs("ibanCuenta")] string ibanCuenta)
        {
            var response = new ValidarPermisosCertificadoCuentaResponse
            {
                Valido = true,
                Rejected = false,
                RejectedMessage = String.Empty
            };

            await PreExecute();

            return await Task.FromResult<ValidarPermisosCertificadoCuentaResponse>(response);
        }

        /// <summary>
        /// The request is not read, so no filter or paging changes the result; there are always two
        /// certificates.
        /// </summary>
        public async Task<ObtenerCertificadosCuentaResponse> ObtenerCertificadosCuenta([Query] ObtenerCertificadosCuentaRequest request)
        {
            var response = new ObtenerCertificadosCuentaResponse
            {
                Certificados = new List<CertificadoDto>
                {
                    new CertificadoDto
                    {
                        // Dates come from DateTime.Today at call time, so the list always holds
                        // one certificate dated today and one dated two days earlier.
                        FechaCertificado = DateTime.Today,
                        FechaSolicitud = DateTime.Today,
                        IdCertificado = "IdCertificadoDemo",
                        TipoCertificado = 1,
                        TipoCertificadoDescripcion = "DescripcionTipoCertificadoDemo"
                    },
                    new CertificadoDto
                    {
                        FechaCertificado = DateTime.Today.AddDays(-2),
                        FechaSolicitud = DateTime.Today.AddDays(-2),
                        IdCertificado = "IdCertificadoDemo2",
                        TipoCertificado = 2,
                        TipoCertificadoDescripcion = "Descripcion2TipoCertificadoDemo"
                    }
                }
            };

            await PreExecute();

            return await Task.FromResult<ObtenerCertificadosCuentaResponse>(response);
        }

        /// <summary>
        /// Type 1 offers Spanish and English; type 2 adds Catalan, so a screen that lists languages
        /// by type shows two or three entries.
        /// </summary>
        public async Task<ObtenerTiposCertificadosCuentaResponse> ObtenerTiposCertificadoCuenta()
        {
            var response = new ObtenerTiposCertificadosCuentaResponse
            {
                TiposCertificado = new List<TipoDeCertificado>
                {
                    new TipoDeCertificado
                    {
                        // Codes 1 and 2 match the TipoCertificado values returned by
                        // ObtenerCertificadosCuenta.
                        Codigo = 1,
                         Descripcion = "Descripcion Tipo de Certificado Demo",
                          Idiomas = new List<IdiomaCertificadoDto>
                          {
                              new IdiomaCertificadoDto
                              {
                                  // Language codes are two-letter upper-case strings paired with a
                                  // Spanish display name.
                                  Codigo = "ES",
                                   Descripcion = "Español"
                              },
                                new IdiomaCertificadoDto
                              {
                                  Codigo = "EN",
                                   Descripcion = "Inglés"
                              }
                          }
                    },
                    new TipoDeCertificado
                    {
                        Codigo = 2,
                         Descripcion = "Tipo 2 de Certificado Demo",
                          Idiomas = new List<IdiomaCertificadoDto>
                          {
                              new IdiomaCertificadoDto
                              {
                                  // Type 2 repeats the ES and EN entries of type 1 and adds CA as
                                  // its third language.
                                  Codigo = "ES",
                                   Descripcion = "Español"
                              },
                                new IdiomaCertificadoDto
                              {
                                  Codigo = "EN",
                                   Descripcion = "Inglés"
                              },
                                new IdiomaCertificadoDto
                              {
                                  Codigo = "CA",
                                   Descripcion = "Catalán"
                              }
                          }
                    }
                }
            };

            await PreExecute();

            return await Task.FromResult<ObtenerTiposCertificadosCuentaResponse>(response);
        }

        /// <summary>
        /// Parses a fixed GUID literal, so every simulation returns the same operation id with a
        /// commission of 3.
        /// </summary>
        public async Task<SimularCertificadoCuentaResponse> SimularCertificadoCuenta([Body] SimularCertificadoCuentaRequest request)
        {
            // Guid.Parse runs on each call; the literal is well formed, so it cannot throw here.
            var response = new SimularCertificadoCuentaResponse
            {
                IdOperacion = Guid.Parse("936DA01F-9ABD-4d9d-80C7-02AF85C822A8"),
                ImporteComision = 3,
                Rejected = false,
                RejectedMessage = String.Empty
            };

            await PreExecute();

            return await Task.FromResult<SimularCertificadoCuentaResponse>(response);
        }

        /// <summary>
        /// Returns the same operation id as SimularCertificadoCuenta, here as a string, plus a
        /// fixed signature URL and Error false.
        /// </summary>
        public async Task<IniciarFirmaCertificadoCuentaResponse> IniciarCertificadoCuenta([Body] IniciarFirmaCertificadoCuentaRequest request)
        {
            var response = new IniciarFirmaCertificadoCuentaResponse
            {
                IdOperacion = "936DA01F-9ABD-4d9d-80C7-02AF85C822A8",
                Error = false,
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };

            await PreExecute();

            return await Task.FromResult<IniciarFirmaCertificadoCuentaResponse>(response);
        }

        /// <summary>
        /// Always reports a successful signature, EstadoFirmaCertificadoCuenta.Ok, whatever
        /// operation is passed.
        /// </summary>
        public async Task<FinalizarOperacionCertificadoCuentaResponse> FinalizarCertificadoCuenta([Body] FinalizarOperacionRequest request)
        {
            // IdCertificado matches the first certificate from ObtenerCertificadosCuenta, so a
            // follow-up download can use it.
            var response = new FinalizarOperacionCertificadoCuentaResponse
            {
                DatosExtras = new DatosExtrasFinalizarFirma
                {
                    IdCertificado = "IdCertificadoDemo"
                },
                EstadoFirma = EstadoFirmaCertificadoCuenta.Ok,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de firma de certificado de cuenta ha sido realizada satisfactoriamente",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult<FinalizarOperacionCertificadoCuentaResponse>(response);
        }

        /// <summary>
        /// Decodes DemoConstants.FicheroDemoBase64 into raw bytes; Convert.FromBase64String throws
        /// FormatException if that constant is not valid Base64.
        /// </summary>
        public async Task<ObtenerJustificanteCertificadoCuentaResponse> ObtenerJustificanteCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerJustificanteCertificadoCuentaResponse
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };

            await PreExecute();

            return await Task.FromResult<ObtenerJustificanteCertificadoCuentaResponse>(response);
        }

        /// <summary>
        /// Unlike the receipt, Contenido carries the same Base64 text undecoded, together with a
        /// fixed .pdf file name.
        /// </summary>
        public async Task<DescargaCertificadoCuentaResponse> DescargarCertificadoCuenta([AliasAs("idCertificado")] string idCertificado)
        {
            var response = new DescargaCertificadoCuentaResponse
            {
                Contenido = DemoConstants.FicheroDemoBase64,
                NombreFichero = "NombreFicheroDemo.pdf",
                TipoContenido = "TipoContenidoDemo",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();

            return await Task.FromResult<DescargaCertificadoCuentaResponse>(response);
        }

        /// <summary>
        /// Ignores the requested accounts and returns one entry. CuentaCcc is CuentaIban without
        /// its first four characters. CuentaInternaSinDC is CuentaInterna without its last two.
        /// </summary>
        public async Task<ObtenerCuentasFormateadasResponse> ObtenerCuentasFormateadas([Body] ObtenerCuentasFormateadasRequest request)
        {
            var response = new ObtenerCuentasFormateadasResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                CuentasFormateadas = new List<CuentaFormateadaDto>()
                {
                    new CuentaFormateadaDto
                    {
                        CuentaIban = "ES4320857452430930062636",
                        CuentaCcc = "20857452430930062636",
                        CuentaInterna = "501010930062636",
                        CuentaInternaSinDC = "5010109300626"
                    }
                }
            };

            await PreExecute();

            return await Task.FromResult<ObtenerCuentasFormateadasResponse>(response);
        }

        /// <summary>
        /// Returns eight concepts with consecutive ids from 0 to 7, each with a long and a short
        /// description.
        /// </summary>
        public async Task<GetConceptosMovimientosResponse> ObtenerListaConceptos()
        {
            var response = new GetConceptosMovimientosResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                Conceptos = new List<ConceptoCuenta>
                {
                    new ConceptoCuenta
                    {
                        ConceptoId=0,
                        Descripcion="OPERACION EN EFECTIVO",
                        DescripcionCorta ="EFECTIVO" },
                    new ConceptoCuenta
                    {
                        ConceptoId=1,
                        Descripcion="RECIBO AGUA",
                        DescripcionCorta ="AGUA" },
                    new ConceptoCuenta
                    {
                        ConceptoId=2,
                        Descripcion="RECIBO ENERGIA",
                        DescripcionCorta ="ENERGIA" },

                   new ConceptoCuenta
                    {
                        ConceptoId=3,
                        Descripcion="RECIBO GAS",
                        DescripcionCorta ="GAS" },

                      new ConceptoCuenta
                    {
                        ConceptoId=4,
                        Descripcion="RECIBO TELEFONO",
                        DescripcionCorta ="TELEFONO" },

                       new ConceptoCuenta
                    {
                        ConceptoId=5,
                        Descripcion="RECIBO IMPUESTO BIENES INMUEBLES",
                        DescripcionCorta ="I. BIENES INMUEBLES" },

                       new ConceptoCuenta
                    {
                        ConceptoId=6,
                        Descripcion="IMPUESTO LOCAL",
                        DescripcionCorta ="IMPUESTO LOCAL" },

                        new ConceptoCuenta
                    {
                        ConceptoId=7,
                        Descripcion="RECIBO ALQUILER",
                        DescripcionCorta ="ALQUILER" },
                }
            };

            await PreExecute();

            return await Task.FromResult<GetConceptosMovimientosResponse>(response);
        }
    }
}
