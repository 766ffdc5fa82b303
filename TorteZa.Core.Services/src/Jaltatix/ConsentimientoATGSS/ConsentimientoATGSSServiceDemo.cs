/*
 * Implements the ATGSS consent query with a fixed response instead of an HTTP call, awaiting the
 * inherited PreExecute step before returning it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS;

namespace TorteZa.Core.Services.Jaltatix.ConsentimientoATGSS;

public class ConsentimientoATGSSServiceDemo : BaseServiceDemo, IConsentimientoATGSSService
{
    public async Task<ObtenerConsentimientoATGSSResponse> ObtenerConsentimientoATGSS()
    {
        // Every call gets the same result: consent granted, not rejected, with an empty rejection
        // message.
        var response = new ObtenerConsentimientoATGSSResponse()
        {
            Consiente = true,
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
}
