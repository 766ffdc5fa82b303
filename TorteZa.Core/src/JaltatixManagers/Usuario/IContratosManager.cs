using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Usuario
{

    /// <summary>
    /// Gestión de operaciones de contratos del usuario
    /// </summary>
    public interface IContratosManager
    {

        /// <summary>
        /// Obtener el listado de los códigos de contratos.
        /// </summary>
        Task<GetContratosResponse> GetContratos();

        /// <summary>
        /// Obtener el listado de titulares de un contrato.
        /// </summary>
        Task<GetTitularesContratoResponse> GetTitularesContrato([AliasAs("idOperacion")] string codigoContrato);
    }
}
