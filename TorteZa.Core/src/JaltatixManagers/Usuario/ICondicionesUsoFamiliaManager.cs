using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Usuario
{

    /// <summary>
    /// Condiciones uso familiares
    /// </summary>
    public interface ICondicionesUsoFamiliaManager
    {
        /// <summary>
        /// Aceptar condiciones uso familiares.
        /// </summary>
        Task<GuardarAceptacionContratoCondicionesFamiliaResponse> AceptarCondicionesFamiliasContrato(int version);

        /// <summary>
        /// Obtener los contratos de condiciones uso no PSD2 familiares
        /// </summary>
        Task<GetContratosCondicionesFamiliaResponse> ObtenerContratosCondicionesFamilias(int? version);

        /// <summary>
        /// Obtener la última versión del contrato de condiciones uso no PSD2 familiares
        /// </summary>
        Task<GetUltimaVersionContratoCondicionesFamiliaAceptadaResponse> ObtenerUltimaVersionContratoCondicionesFamiliasAceptada();

        /// <summary>
        /// Obtener los contratos de condiciones uso no PSD2 familiares aceptadas
        /// </summary>
        Task<ContratoCondicionesFamiliaAceptadasResponse> ObtenerContratoCondicionesFamiliasAceptadas(int version);

        /// <summary>
        /// Rechazar condiciones uso familiares no PSD2.
        /// </summary>
        Task<RechazarContratoCondicionesFamiliaResponse> RechazarCondicionesFamilia(int version);
    }

}
