/*
 * Declares pending-document operations: listing pending documents, fetching or downloading one by
 * string id, reading its signing conditions, and signing it through an Iniciar/Finalizar pair that
 * takes the shared FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using Refit;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IAsuntosPendientesManager
	{
		Task<ConsultaDocumentosPendientesResponse> ConsultaDocumentosPendientes();
		Task<ConsultaDocumentoResponse> ConsultaDocumento(string id);
		Task<DescargaDocumentoResponse> DescargaDocumento(string id);
		Task<IniciarOperacionResponse> IniciarFirmaDocumento(IniciarFirmaDocumentoRequest request);
		Task<FinalizarFirmaDocumentoResponse> FinalizarFirmaDocumento(FinalizarOperacionRequest request);
		Task<ConsultaDetalleFirmaDocumentoResponse> ConsultaDocumentoCondicionesFirma(string id);
	}
}
