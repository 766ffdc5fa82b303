/*
 * Registers the current device in start and finish steps keyed by an SCA flow id. It lists and
 * removes registered devices against a fetched limit, confirms or denies FIDO flows from raw
 * metadata, and keeps a per-user monthly login counter.
 */
using Fido2Xamarin.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IControlDispositivosManager
    {
        int GetContadorLoginsMes(string userId);
        void IncrementarContadorLogins(string userId);
        Task<bool> InicioRegistrarDispositivo(string scaFlowId);
        Task<bool> FinalizarRegistrarDispositivo(string scaFlowId);
        Task<int> GetLimiteDispositivos();
        Task<IEnumerable<Device>> DispositivosRegistrados();
        /// <summary>
        /// Removing a device needs both the Device and an scaFlowId.
        /// </summary>
        Task<bool> EliminarDispositivo(Device deviceInfo, string scaFlowId);
        Task<bool> EsDispositivoActualRegistrado();
        Task<string> ObtenerUrlPorqueAnadir();
        Task<bool> DebeMostrarControlDispositivos();
        Task ActualizarContadorControlDispositivos(bool aceptaControlDispositivos);
        void MarcarRegistroMostrado();
        Task<bool> ConfirmarFlujoFido(string rawMetadata);
        void Reset();
        Task<bool> DenegarFlujoFido(string rawMetadata);
    }
}
