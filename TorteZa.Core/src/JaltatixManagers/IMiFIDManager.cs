/*
 * Declares the MiFID document calls: listing document ids and fetching one document by id,
 * creating a process, starting and finishing document signing, and reading pre-signing documents,
 * framework contracts, document history and the test type. Every member is asynchronous and
 * returns the service response type directly. Only FinalizarFirmaDocumentosMifid and
 * ObtenerHistoricoDocumentosMifid take a request object, and GetMifidDocumento takes a string id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

public interface IMiFIDManager
{
        /// <summary>
        /// consultarIdDocumentos
        /// </summary>
        /// <returns>ConsultarIdDocumentosMifidResponse</returns>
        Task<ConsultarIdDocumentosMifidResponse> ConsultarIdDocumentosMifid();

        /// <summary>
        /// getMifidDocumento
        /// </summary>
        /// <returns>GetMifidDocumentoResponse</returns>
        Task<GetMifidDocumentoResponse> GetMifidDocumento(string id);

        /// <summary>
        /// MifidCrearProceso
        /// </summary>
        /// <returns>CrearProcesoMifidResponse</returns>
        Task<CrearProcesoMifidResponse> CrearProcesoMifid();

        /// <summary>
        /// MifidIniciarFirmaDocumentos
        /// </summary>
        /// <returns>IniciarFirmaDocumentosMifidResponse</returns>
        Task<IniciarFirmaDocumentosMifidResponse> IniciarFirmaDocumentosMifid();

        /// <summary>
        /// MifidFinalizarFirmaDocumentos
        /// </summary>
        /// <param name="request">FinalizarFirmaDocumentosMifidRequest</param>
        /// <returns>FinalizarFirmaDocumentosMifidResponse</returns>
        Task<FinalizarFirmaDocumentosMifidResponse> FinalizarFirmaDocumentosMifid(
            FinalizarFirmaDocumentosMifidRequest request);

        /// <summary>
        /// MifidObtenerDocumentosPrefirma
        /// </summary>
        /// <returns>ObtenerDocumentosPrefirmaMifidResponse</returns>
        Task<ObtenerDocumentosPrefirmaMifidResponse> ObtenerDocumentosPrefirmaMifid();

        /// <summary>
        /// Framework contracts, fetched with no parameters and returned as the service response.
        /// </summary>
        Task<ObtenerContratosMarcoMifidResponse> ObtenerContratoMarcoMifid();

        /// <summary>
        /// Document history for whatever the request object carries; this is one of only two
        /// queries here that take a request.
        /// </summary>
        Task<ObtenerHistoricoDocumentosMifidResponse> ObtenerHistoricoDocumentosMifid(
            ObtenerHistoricoDocumentosMifidRequest request);

        /// <summary>
        /// MifidObtenerTipoTest
        /// </summary>
        /// <returns>ObtenerTipoTestMifidResponse</returns>
        Task<ObtenerTipoTestMifidResponse> ObtenerTipoTestMifid();
}
