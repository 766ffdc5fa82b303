/*
 * Refit client that fetches the personal-data contract documents; the call carries no argument
 * that selects whose documents are returned.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IDatosPersonalesDocumentosService
    {
        [Get("/api/DatosPersonalesDocumentos/ObtenerDocumentos")]
        Task<GetMisContratosDocumentosResponse> ObtenerDocumentos();
    }
}
