/*
 * Implements IContratosService with fixed, canned data. Each method ignores its argument and
 * builds a new response object on every call, so no state carries over between calls. All methods
 * except GetContratos await the inherited PreExecute before returning. Calls that accept, save or
 * reject report success with Rejected false and an empty RejectedMessage. Acceptance dates are
 * computed from the local clock at call time, so they shift with the day the demo runs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class ContratosServiceDemo : BaseServiceDemo, IContratosService
{
    /// <summary>
    /// Returns one contract, number "12345" with holder order 1. The list is built fresh on each
    /// call. This method returns without awaiting PreExecute.
    /// </summary>
    public async Task<GetContratosResponse> GetContratos()
    {
        var contratos = new List<Contrato>();
        contratos.Add(new Contrato()
        {
            Numero = "12345",
            OrdenTitularidad = 1
        });

        return new GetContratosResponse()
        {
            Contratos = contratos
        };
    }
        
    /// <summary>
    /// Always reports the accumulation as accepted; acumularRequest is never read, so no input can
    /// make Rejected true.
    /// </summary>
    public async Task<PostValidarLimitesAcumularResponse> AcumularLimiteContrato([Body] PostValidarLimitesAcumularRequest acumularRequest)
    {
        var response = new PostValidarLimitesAcumularResponse()
        {
            Rejected = false, 
            RejectedMessage = string.Empty,
        };

        await PreExecute();
        return response;
    }

    /// <summary>
    /// PreExecute runs before the response is built here, so if it throws, no response object is
    /// created. Validation always passes whatever the request holds.
    /// </summary>
    public async Task<PostValidarLimitesResponse> ValidarLimiteContrato([Body] PostValidarLimitesRequest validacionLimitesRequest)
    {
        await PreExecute();
        
        return new PostValidarLimitesResponse()
        {
            Valido = true
        };
    }
        
    /// <summary>
    /// codigoContrato is not used, so any code yields the same single holder with Orden 1.
    /// </summary>
    public async  Task<GetTitularesContratoResponse> GetTitularesContrato([AliasAs("idOperacion")] string codigoContrato)
    {
        
        var response = new GetTitularesContratoResponse()
        {
            Titulares = new List<TitularContrato>()
            {
                new TitularContrato()
                {
                    NombreTitular = "Demo titular",
                    Nici = "123456",
                    Clalf = "01 12345678 00",
                    Nif = "12345678A",
                    Orden = 1
                }
            }
        };
        await PreExecute();
        // Awaiting Task.FromResult yields the response object itself.
        return await Task.FromResult(response);
    }

    public async Task<PostContratoAceptarCondicionesResponse> AceptarCondicionesContrato([Body] PostContratoAceptarCondicionesRequest request)
    {
        var result = new PostContratoAceptarCondicionesResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();
        return result;
    }

    public async Task<GetContratosCondicionesResponse> ObtenerContratosCondiciones([Query] GetContratosCondicionesRequest request)
    {
        // Texto is a small HTML fragment and both PDF fields hold placeholder values. The request
        // is not read.
        var result = new GetContratosCondicionesResponse()
        {
            Texto = "<br /> Condiciones del contrato </br>",
            UrlPdfCondiciones = "http://dummy.urlpdf.com",
            UrlPdfCondicionesAnteriores = "http://dummy.urlpdfcondicionestaneriores.com",
            Rejected = false,
            RejectedMessage = string.Empty,
        };
        await PreExecute();
        return result;
    }

    public async Task<GetUltimaVersionContratoCondicionesAceptadaResponse> ObtenerUltimaVersionContratoCondicionesAceptada()
    {
        // Reports version 2 as accepted one day before the call, in local time. For example, a
        // call at 10:00 gives 10:00 of the previous day.
        var result = new GetUltimaVersionContratoCondicionesAceptadaResponse()
        {
            EsAceptada = true,
            FechaAceptacion = DateTime.Now.AddDays(-1),
            Version = 2,
            Rejected = false,
            RejectedMessage = string.Empty
        };
        await PreExecute();
        return result;
    }

    public async Task<GetContratoCondicionesAceptadasResponse> ObtenerContratoCondicionesAceptadas([Query] GetContratoCondicionesAceptadasRequest request)
    {
        var result = new GetContratoCondicionesAceptadasResponse()
        {
            Aceptado = true,
            FechaAceptacion = DateTime.Now.AddDays(-1),
            Rejected = false,
            RejectedMessage = string.Empty
        };
        await PreExecute();
        return result;
    }

    public async Task<ContratoCondicionesFamiliaAceptadasResponse> ContratoCondicionesFamiliaAceptadas([Query] ContratoCondicionesFamiliaAceptadasRequest request)
    {
        // This acceptance is dated 45 days before the call, while
        // GetUltimaVersionContratoCondicionesFamiliaAceptada dates it 55 days back, so the two
        // dates never coincide.
        var response = new ContratoCondicionesFamiliaAceptadasResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            Aceptado = true,
            FechaAceptacion = DateTime.Now.AddDays(-45)
        };

        await PreExecute();
        return response;
    }
    
    public async Task<GetContratosCondicionesFamiliaResponse> GetContratosCondicionesFamilia([Query] GetContratosCondicionesFamiliaRequest request)
    {
        // Version 1 matches the version that GetUltimaVersionContratoCondicionesFamiliaAceptada
        // reports as accepted, so a caller comparing the two sees the latest family conditions as
        // already accepted. The verbatim string keeps its line breaks and indentation inside
        // Texto. UrlPdfCondicionesAnteriores is null, so consumers must handle a missing previous
        // document.
        var response = new GetContratosCondicionesFamiliaResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            Version = 1,
            Texto = @"< br />
 < p >
              Declaro conocer y aceptar las Condiciones Generales del contrato de banca digital de Talvotix,copia del
              cual su Titular ha puesto a mi disposición,habiéndome entregado,así mismo,las claves de acceso y,en su
              caso,firma del sistema.En particular",
            UrlPdfCondiciones = "https://www3.bank-directo.example/htmanuncio/c00700v0505dd.pdf",
            UrlPdfCondicionesAnteriores = null
        };

        await PreExecute();
        return response;
    }
    
    public async Task<GetUltimaVersionContratoCondicionesFamiliaAceptadaResponse> GetUltimaVersionContratoCondicionesFamiliaAceptada()
    {
        var response = new GetUltimaVersionContratoCondicionesFamiliaAceptadaResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            EsAceptada = true,
            FechaAceptacion = DateTime.Now.AddDays(-55),
            Version = 1
        };

        await PreExecute();
        return response;
    }

    public async Task<GuardarAceptacionContratoCondicionesFamiliaResponse> GuardarAceptacionCondicionesFamilia([Body] GuardarAceptacionContratoCondicionesFamiliaRequest request)
    {
        // Saving stores nothing, so later acceptance queries still return their fixed values.
        var response = new GuardarAceptacionContratoCondicionesFamiliaResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();
        return response;
    }

    public async Task<RechazarContratoCondicionesFamiliaResponse> RechazarCondicionesFamilia([Body] RechazarContratoCondicionesFamiliaRequest request)
    {
        // Rejecting changes nothing either, so afterwards the acceptance methods keep reporting
        // Aceptado and EsAceptada as true.
        var response = new RechazarContratoCondicionesFamiliaResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();
        return response;
    }
}
