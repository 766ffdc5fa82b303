/*
 * Refit contract for the Mifid routes: listing document ids, downloading one by id, creating a
 * process, starting and finishing a firma, reading pre-firma documents, the contrato marco, the
 * history and the test type. Every call is a GET except finalizar, which posts
 * FinalizarFirmaDocumentosMifidRequest as its body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IMifidService
    {
        [Get("/api/Mifid/Documento/ConsultarDocumentos")]
        Task<ConsultarIdDocumentosMifidResponse> ConsultarIdDocumentosMifid();

        [Get("/api/Mifid/Documento/{id}/descarga")]
        Task<GetMifidDocumentoResponse> GetMifidDocumento(string id);

        [Get("/api/Mifid/procesos")]
        Task<CrearProcesoMifidResponse> CrearProcesoMifid();

        [Get("/api/Mifid/iniciar")]
        Task<IniciarFirmaDocumentosMifidResponse> IniciarFirmaDocumentosMifid();

        [Post("/api/Mifid/finalizar")]
        Task<FinalizarFirmaDocumentosMifidResponse> FinalizarFirmaDocumentosMifid(FinalizarFirmaDocumentosMifidRequest request);

        [Get("/api/Mifid/documentosPrefirma")]
        Task<ObtenerDocumentosPrefirmaMifidResponse> ObtenerDocumentosPrefirmaMifid();

        [Get("/api/Mifid/GetContratoMarco")]
        Task<ObtenerContratosMarcoMifidResponse> ObtenerContratosMarcoMifid();

        /// <summary>
        /// [Query] flattens the request object's properties into query-string parameters, because
        /// this GET sends no body.
        /// </summary>
        [Get("/api/Mifid/ObtenerHistoricoDocumentos")]
        Task<ObtenerHistoricoDocumentosMifidResponse> ObtenerHistoricoDocumentosMifid([Query] ObtenerHistoricoDocumentosMifidRequest request);

        [Get("/api/Mifid/ObtenerTipoTest")]
        Task<ObtenerTipoTestMifidResponse> ObtenerTipoTestMifid();
    }
}
