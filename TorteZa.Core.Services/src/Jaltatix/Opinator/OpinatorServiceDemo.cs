/*
 * Implements IOpinatorService with a fixed answer: after awaiting the inherited PreExecute, the
 * survey lookup always returns a response that shows a constant URL.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;
using TorteZa.Core.Services.RefitInternalGenerated;
using Refit;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.Opinator
{
    public class OpinatorServiceDemo : BaseServiceDemo, IOpinatorService
    {
        public async Task<GetUrlEncuestaOpinatorResponse> GetUrlEncuestaOpinator([Query] TipoEncuestaOpinator tipoEncuesta)
        {
            await PreExecute();
            // tipoEncuesta is not consulted, so every survey type gets the same URL.
            return new GetUrlEncuestaOpinatorResponse{ MostrarUrl = true, Url = "https://www.opinator.com/opi/ValoraApp?id=0" };
        }
    }
}
