/*
 * Declares a Refit client for a start/finish pair of POST calls plus a GET of the receipt. The
 * receipt GET is keyed by an operation Guid placed in the URL path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.PlanesEmpleo.AnulacionAportacion;

public interface IPlanesEmpleoAnulacionAportacionService
{
    #region POST

    [Post("/api/planes-empleo/aportacion/anulacion/iniciar")]
    Task<IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse> IniciarAnulacionAportacionPlanEmpleo(
        [Body] IniciarAnulacionAportacionExtraordinariaPlanEmpleoRequest request);

    /// <summary>
    /// Uses the general FinalizarOperacionRequest shared with other finish calls rather than a type
    /// specific to this flow.
    /// </summary>
    [Post("/api/planes-empleo/aportacion/anulacion/finalizar")]
    Task<FinalizarAnulacionAportacionExtraordinariaPlanEmpleoResponse> FinalizarAnulacionAportacionPlanEmpleo(
        [Body] FinalizarOperacionRequest request);

    #endregion


    #region GET

    /// <summary>
    /// AliasAs binds the Guid to the {idOperacion} path segment. Refit formats it as text
    /// (hyphenated digits) and inserts it into the path.
    /// </summary>
    [Get("/api/planes-empleo/aportacion/anulacion/{idOperacion}/justificante")]
    Task<GetJustificanteAnulacionAportacionExtraordinariaPlanPensionesEmpleoResponse> ObtenerJustificanteAnulacionAportacionPlanEmpleo(
        [AliasAs("idOperacion")] Guid idOperacion);

    #endregion
}
