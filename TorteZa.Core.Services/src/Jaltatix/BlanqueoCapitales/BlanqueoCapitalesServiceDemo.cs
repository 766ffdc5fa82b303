using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales;
using Microsoft.AspNetCore.SignalR.Client;
using Refit;
using System.Net.Http;

namespace TorteZa.Core.Services.Jaltatix.BlanqueoCapitales;

/// <summary>
/// Demo version of the anti-money-laundering check. It never calls the backend.
/// </summary>
public class BlanqueoCapitalesServiceDemo : BaseServiceDemo, IBlanqueoCapitalesService
{
    /// <summary>
    /// Metodo para comprobar el servicio de blanqueo de capitales.
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<ComprobarBlanqueoResponse> ComprobarBlanqueo([Body] ComprobarBlanqueoRequest request)
    {
        await PreExecute();
        // The request is ignored, and the check is always reported as validated. Any code path for
        // a failed check is never reached in demo builds.
        return await Task.FromResult(new ComprobarBlanqueoResponse { BlanqueoValidado = true });
    }


}
