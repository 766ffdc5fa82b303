using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Usuario
{

    /// <summary>
    /// Condiciones uso negocios
    /// </summary>
    public interface ICondicionesUsoNegocioManager
    {
        /// <summary>
        /// Aceptar condiciones uso negocios.
        /// </summary>
        Task<PostContratoAceptarCondicionesResponse> AceptarCondicionesContrato(int version);

        /// <summary>
        /// Obtener el detalle del contrato de condiciones uso no PSD2
        /// </summary>
        Task<GetContratosCondicionesResponse> ObtenerContratosCondiciones(int? version);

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
