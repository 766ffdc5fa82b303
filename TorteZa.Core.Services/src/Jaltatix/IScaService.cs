using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Interfaz de acceso a los servicios de SCA (autenticación reforzada Open Banking)
    /// </summary>
    public interface IScaService
    {
        /// <summary>
        /// Servicio que devuelve los parámetros de configuración del proceso para iniciar la autenticación
        /// </summary>
        /// <param name="request">Request de iniciar proceso SCA, con la idDispositivo</param>
        /// <returns>Response de SCA, con la información del proceso (Parámetros según el método SCA)</returns>
        [Post("/api/sca/procesos/iniciar")]
        Task<ScaIniciarProcesoResponse> IniciarProceso(ScaIniciarProcesoRequest request);


        /// <summary>
        /// Servicio que reintenta el proceso de autenticación
        /// </summary>
        /// <param name="request">Request de reintentar proceso SCA, con la idDispositivo</param>
        /// <returns>Response de SCA, con la información del proceso (Parámetros según el método SCA)</returns>
        [Post("/api/sca/procesos/reintentar")]
        Task<ScaReintentarProcesoResponse> ReintentarProceso(ScaReintentarProcesoRequest request);

        /// <summary>
        /// Servicio que finaliza el proceso SCA y devuelve la autorización.
        /// </summary>
        /// <param name="request">Request de finalizar proceso SCA</param>
        /// <returns>La respuesta contiene la autorización utilizable en llamadas a la API Multicanal y un identificadorProcesoMulticanal, que se suele enviar en la cabecera de cada llamada</returns>
        [Post("/api/sca/procesos/finalizar")]
        Task<ScaFinalizarProcesoResponse> FinalizarProceso(ScaFinalizarProcesoRequest request);
    }
}
