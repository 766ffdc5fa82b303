using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Interfaz de acceso a los servicios de Documentos
    /// </summary>
    public interface ISegurosDocumentosService
    {
        /// <summary>
        /// Devuelve un documento PDF firmado en base al tipo de seguro para poder firmar en un operativa de primer o segundo nivel
        /// </summary>
        [Post("/api/seguros/documentos/firmarProvisionalDocumentosSeguroRiesgo")]
        Task FirmarProvisionalDocumentosSeguroRiesgo([Body] FirmarProvisionalDocumentosSeguroRiesgoRequest request);

        /// <summary>
        /// Devuelve la URL desde un documento precontractual de seguro en base al tipo de seguro de riesgo y a la operación pasada si no firmó el primer nivel de seguro e hizo precontractual
        /// </summary>
        [Get("/api/seguros/documentos/generarProvisionalDocumentoPrecontractualSeguroRiesgo")]
        Task<GenerarProvisionalDocumentoPrecontractualSeguroRiesgoResponse> GenerarProvisionalDocumentoPrecontractualSeguroRiesgo([Query] TipoSeguro tipoSeguro);
    }
}
