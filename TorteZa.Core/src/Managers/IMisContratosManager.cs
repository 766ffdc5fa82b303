/*
 * Declares a single asynchronous query returning the contract documents response.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public interface IMisContratosManager
    {
        Task<GetMisContratosDocumentosResponse> ObtenerContratosDocumentos();
    }
}
