using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Usuario
{

    /// <summary>
    /// Condiciones uso particulares.
    /// </summary>
    public interface ICondicionesUsoParticularesManager
    {
        /// <summary>
        /// Aceptar condiciones uso particulares.
        /// </summary>
        Task<PostContratoAceptarCondicionesResponse> AceptarCondicionesContrato(int version);

        /// <summary>
        /// Obtener el detalle del contrato de condiciones uso no PSD2 
        /// </summary>
        Task<GetContratosCondicionesResponse> ObtenerContratosCondiciones(int? version = null);

        /// <summary>
        /// Obtener la última versión del contrato de condiciones uso no PSD2
        /// </summary>
        Task<GetUltimaVersionContratoCondicionesAceptadaResponse> ObtenerUltimaVersionContratoCondicionesAceptada();

        /// <summary>
        /// Obtener el detalle del contrato de condiciones uso no PSD2 aceptado
        /// </summary>
        Task<GetContratoCondicionesAceptadasResponse> ObtenerContratoCondicionesAceptadas(int version);
    }
}
