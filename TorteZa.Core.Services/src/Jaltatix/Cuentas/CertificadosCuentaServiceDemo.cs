/*
 * Serves fixed sample data for every account-certificate operation of ICertificadosCuentaService
 * instead of forwarding any request. Each method builds its response from literals and the current
 * clock, awaits the inherited PreExecute, then returns the response through Task.FromResult. No
 * method reads its parameters and the class keeps no fields, so repeated calls give the same
 * content apart from clock-based dates and newly generated Guids. Identifiers repeat across
 * methods, so a client that chains listing, signing, finishing and downloading sees matching ids.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Cuentas;

/// <summary>
/// Gets PreExecute from BaseServiceDemo. The Refit attributes on the parameters follow the
/// interface signatures, but none of the method bodies reads those arguments.
/// </summary>
public class CertificadosCuentaServiceDemo : BaseServiceDemo, ICertificadosCuentaService
{
    public async Task<ValidarPermisosCertificadoCuentaResponse> ValidarPermisosCertificadoCuenta([AliasAs("ibanCuenta")] string ibanCuenta)
    {
        // Reports the account as permitted and not rejected for whatever IBAN is passed, including
        // null or empty.
        var response = new ValidarPermisosCertificadoCuentaResponse
        {
            Valido = true,
            Rejected = false,
            RejectedMessage = string.Empty
        };

        // The response is built before PreExecute is awaited, so if PreExecute throws, the built
        // response is dropped and the exception reaches the caller. Every method below follows the
        // same order.
        await PreExecute();
        // Awaiting Task.FromResult only unwraps a value that is already complete, so this step
        // adds no further asynchronous work.
        return await Task.FromResult(response);
    }

    public async Task<ObtenerCertificadosCuentaResponse> ObtenerCertificadosCuenta([Query] ObtenerCertificadosCuentaRequest request)
    {
        var response = new ObtenerCertificadosCuentaResponse
        {
            Certificados = new List<CertificadoDto>()
            {
                new CertificadoDto
                {
                    // DateTime.Today is the local date at midnight, so these dates carry no time
                    // of day. The second entry is two days earlier; when called on the 10th, it is
                    // dated the 8th.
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
        return await Task.FromResult(response);
    }

    public async Task<ObtenerTiposCertificadosCuentaResponse> ObtenerTiposCertificadoCuenta()
    {
        var response = new ObtenerTiposCertificadosCuentaResponse
        {
            TiposCertificado = new List<TipoDeCertificado>
            {
                new TipoDeCertificado
                {
                    // Type 1 offers two languages, ES and EN. Type 2 below offers those two plus
                    // CA, three in all.
                    Codigo = 1,
                    Descripcion = "Descripcion Tipo de Certificado Demo",
                    Idiomas = new List<IdiomaCertificadoDto>
                    {
                        new IdiomaCertificadoDto
                        {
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
        return await Task.FromResult(response);
    }

    public async Task<SimularCertificadoCuentaResponse> SimularCertificadoCuenta([Body] SimularCertificadoCuentaRequest request)
    {
        // Guid.Parse on a fixed literal gives the same IdOperacion on every call. The same text is
        // returned as a string by IniciarCertificadoCuenta.
        var response = new SimularCertificadoCuentaResponse
        {
            IdOperacion = Guid.Parse("936DA01F-9ABD-4d9d-80C7-02AF85C822A8"),
            ImporteComision = 3,
            Saldo = 153_475,
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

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
        return await Task.FromResult(response);
    }

    public async Task<FinalizarOperacionCertificadoCuentaResponse> FinalizarCertificadoCuenta([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarOperacionCertificadoCuentaResponse
        {
            DatosExtras = new DatosExtrasFinalizarFirma
            {
                IdCertificado = "IdCertificadoDemo"
            },
            EstadoFirma = EstadoFirmaCertificadoCuenta.CorrectaCompleta,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de firma de certificado de cuenta ha sido realizada satisfactoriamente",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerJustificanteCertificadoCuentaResponse> ObtenerJustificanteCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new ObtenerJustificanteCertificadoCuentaResponse
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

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
        return await Task.FromResult(response);
    }

    public async Task<ObtenerCuentasConPermisoResponse> ObtenerCuentasConPermiso([Body] ObtenerCuentasConPermisoRequest request)
    {
        // Returns the same three account strings whatever the request contains.
        var response = new ObtenerCuentasConPermisoResponse
        {
            Cuentas = new List<string>
            {
                "ES9844444444444444444444",
                "ES9833333333330633333333",
                "ES9822222222220322222222",
            }
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerOrdenesCertificadosResponse> ObtenerOrdenesCertificados([Query] ObtenerOrdenesCertificadosRequest request)
    {
        var response = new ObtenerOrdenesCertificadosResponse
        {
            Ordenes = new List<OrdenesCertificadosDto>
            {
                new OrdenesCertificadosDto
                {
                    // The two orders differ only in their generated IdOperacion. VerMas is false,
                    // which tells the caller there are no further pages to fetch.
                    Cuenta = "12345678901234567890",
                    CuentaCargo = "908765432100987654321",
                    Estado = EstadosOperacionCertificadosDto.Correcta,
                    FechaOperacion = DateTime.Now.AddDays(-1),
                    IdCertificado = "IdCertificadoDemo",
                    IdOperacion = Guid.NewGuid(),
                    IsFirmaUsuarioPendiente = false,
                    TipoCertificado = TipoCertificadoEnum.F2058,
                    TipoOperacionFirma = "TipoOperacionFirmaDemo"
                },
                new OrdenesCertificadosDto
                {
                    Cuenta = "12345678901234567890",
                    CuentaCargo = "908765432100987654321",
                    Estado = EstadosOperacionCertificadosDto.Correcta,
                    FechaOperacion = DateTime.Now.AddDays(-1),
                    IdCertificado = "IdCertificadoDemo",
                    IdOperacion = Guid.NewGuid(),
                    IsFirmaUsuarioPendiente = false,
                    TipoCertificado = TipoCertificadoEnum.F2058,
                    TipoOperacionFirma = "TipoOperacionFirmaDemo"
                }
            },
            Rejected = false,
            RejectedMessage = string.Empty,
            VerMas = false
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerDetalleCertificadoCuentaResponse> ObtenerDetalleCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion)
    {
        // The balance is held in a local and assigned to Saldo below. It is the only value in this
        // response that is not written inline.
        var saldo = 250;
        var response = new ObtenerDetalleCertificadoCuentaResponse
        {
            Bic = "BICDEMO",
            Comision = 5,
            IdiomaCodigo = "ES",
            Cuenta = "12345678901234567890",
            CuentaCargo = "908765432100987654321",
            DatosFirma = new DatosFirma
            {
                DatosFirmantes = new List<Firmante>
                {
                    new Firmante
                    {
                        // There is one signer, and it has Firmado set to true. FirmasAceptadas 1,
                        // FirmasPendientes 0 and both pending flags being false agree with that
                        // list.
                        FechaFirma = DateTime.Now.AddMinutes(-1),
                        Firmado = true,
                        IdFirmante = "IdFirmanteDemo",
                        Ip = "88.88.88.88"
                    }
                },
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = false,
                IsFirmaUsuarioPendiente = false
            },
            Intervinientes = new List<IntervinientesCertificadosCuentaDto>
            {
                new IntervinientesCertificadosCuentaDto
                {
                    // There are three intervinientes, with Titularidad values T, U and F. Each one
                    // repeats its Nif value as its Nici.
                    Titularidad = "T",
                    Nif = "DEMO012345678",
                    Nombre = "DEMO",
                    NumeroRelacion = "11111111110111111111",
                    Nici = "DEMO012345678"
                },
                new IntervinientesCertificadosCuentaDto
                {
                    Titularidad = "U",
                    Nif = "DEMO123456789",
                    Nombre = "DEMODOS",
                    NumeroRelacion = "22222222220322222222",
                    Nici = "DEMO123456789"
                },
                new IntervinientesCertificadosCuentaDto
                {
                    Titularidad = "F",
                    Nif = "99999999",
                    Nombre = "DEMOTRES",
                    NumeroRelacion = "32222222222222222223",
                    Nici = "99999999"
                }
            },
            FechaConsultaSaldo = DateTime.Now.AddDays(-1),
            Saldo = saldo,
            IdiomaDescripcion = "Español",
            FechaFirma = DateTime.Now,
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<DejarPendienteOperacionCertificadoCuentaResponse> DejarPendienteCertificadoCuenta([Body] DejarPendienteOperacionCertificadoCuentaRequest request)
    {
        // Reports success with Error false and an empty Mensaje. Unlike
        // ContinuarCertificadoCuenta, it returns no operation id.
        var response = new DejarPendienteOperacionCertificadoCuentaResponse
        {
            Error = false,
            Mensaje = string.Empty,
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ContinuarPendienteOperacionCertificadoCuentaResponse> ContinuarCertificadoCuenta([Body] ContinuarPendienteOperacionCertificadoCuentaRequest request)
    {
        // Returns a fixed IdOperacion whose text differs from the id given by
        // SimularCertificadoCuenta and IniciarCertificadoCuenta. It also returns a signing URL, as
        // IniciarCertificadoCuenta does.
        var response = new ContinuarPendienteOperacionCertificadoCuentaResponse
        {
            Error = false,
            Mensaje = string.Empty,
            IdOperacion = "936DA01F-9ABD-4d9d-80C7-02AF85C822A1",
            Rejected = false,
            RejectedMessage = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<BorrarOperacionCertificadoCuentaResponse> BorrarCertificadoCuenta([AliasAs("idOperacion")] Guid idOperacion, BorrarOperacionCertificadoCuentaRequest request)
    {
        // Reports Borrada true for any idOperacion. The class holds no stored operations, so
        // nothing is removed and later listings are unchanged.
        var response = new BorrarOperacionCertificadoCuentaResponse
        {
            Borrada = true,
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
}
