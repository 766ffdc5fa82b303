/*
 * Declares a Refit client with a single GET that sends the survey type as a query-string value.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Opinator;

public interface IOpinatorService
{
    #region GET

    [Get("/api/opinator/encuesta")]
    public Task<GetUrlEncuestaOpinatorResponse> GetUrlEncuestaOpinator([Query] TipoEncuestaOpinator tipoEncuesta);

    #endregion
}
