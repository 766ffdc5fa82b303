/*
 * Declares asynchronous signed-document calls: one argument-free listing, plus condition and
 * download lookups keyed by string id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IDocumentosFirmadosManager
	{
		Task<ConsultaDocumentosFirmadosResponse> ConsultaDocumentosFirmados();
		Task<ConsultaDetalleFirmaDocumentoResponse> ConsultaDocumentoCondicionesFirma(string id);
		Task<DescargaDocumentoResponse> DescargaDocumento(string id);
	}
}
