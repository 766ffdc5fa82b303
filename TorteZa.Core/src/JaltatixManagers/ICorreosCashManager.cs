/*
 * Drives three cash flows: depositing, sending to a home or an office, and cancelling a send. Each
 * confirmation is split into an IniciarFirma call returning the generic IniciarOperacionResponse
 * and a FinalizarFirma call taking the shared FinalizarOperacionRequest. Details are read by
 * string operation id, and operations, resources and parameters are fetched separately.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ICorreosCashManager
    {
        /// <summary>
        /// Starting a deposit returns its own response; confirming it then goes through the
        /// signature pair below.
        /// </summary>
        Task<IngresarEfectivoCorreosCashResponse> IniciarIngresoEfectivo(IngresarEfectivoCorreosCashRequest request);
        
        Task<IniciarOperacionResponse> ConfirmarIngresoEfectivoIniciarFirma(IniciarFirmaIngresoEfectivoCorreosCashRequest request);

        Task<FinalizarFirmaIngresoEfectivoCorreosCashResponse> ConfirmarIngresoEfectivoFinalizarFirma(FinalizarOperacionRequest request);

        /// <summary>
        /// The operation id is a string here, not a Guid as in other managers.
        /// </summary>
        Task<GetDetalleIngresoCorreosCashResponse> GetDetalleIngreso(string idOperacion);

        Task<EnviarEfectivoCorreosCashResponse> EnviarEfectivo(EnviarEfectivoCorreosCashRequest request);

        /// <summary>
        /// Home and office delivery each have their own start and finish pair; only the start
        /// requests and finish responses differ.
        /// </summary>
        Task<IniciarOperacionResponse> ConfirmarEnvioDomicilioIniciarFirma(IniciarFirmaEnvioDomicilioCorreosCashRequest request);
        Task<FinalizarFirmaEnvioDomicilioCorreosCashResponse> ConfirmarEnvioDomicilioFinalizarFirma(FinalizarOperacionRequest request);

        Task<IniciarOperacionResponse> ConfirmarEnvioOficinaIniciarFirma(IniciarFirmaEnvioOficinaCorreosCashRequest request);
        Task<FinalizarFirmaEnvioOficinaCorreosCashResponse> ConfirmarEnvioOficinaFinalizarFirma(FinalizarOperacionRequest request);

        /// <summary>
        /// Cancellation begins with one call, then splits into separate office and home signature
        /// pairs.
        /// </summary>
        Task<CancelarEnvioCorreosCashResponse> IniciarCancelacionEnvioEfectivo(CancelarEnvioCorreosCashRequest request);

        Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioOficinaIniciarFirma(IniciarFirmaCancelarEnvioOficinaCorreosCashRequest request);
        Task<FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse> ConfirmarCancelacionEnvioOficinaFinalizarFirma(FinalizarOperacionRequest request);

        Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioDomicilioIniciarFirma(IniciarFirmaCancelarEnvioDomicilioCorreosCashRequest request);
        Task<FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse> ConfirmarCancelacionEnvioDomicilioFinalizarFirma(FinalizarOperacionRequest request);

        Task<GetDetalleEnvioCorreosCashResponse> GetDetalleEnvio(string idOperacion);

        Task<GetOperacionesCorreosCashResponse> GetOperaciones(GetOperacionesCorreosCashRequest request);

        Task<GetRecursosCorreosCashResponse> GetRecursosCorreosCash();

        /// <summary>
        /// Deposit and send parameters come from two separate calls.
        /// </summary>
        Task<GetParametrosIngresoCorreosCashResponse> GetParametrosIngreso();
        Task<GetParametrosEnvioCorreosCashResponse> GetParametrosEnvio();
    }
}
