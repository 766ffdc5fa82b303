/*
 * Contract for the user's account and session. It covers remembering or forgetting the user,
 * loading user data and config, post-login steps, logout, accepting first-access conditions, and
 * changing or recovering the access password and the signing key.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services.OIDC;

namespace TorteZa.Core.Managers
{
    public interface IUserManager
    {
        void UpdateRememberUser(RememberUserModel user);
        void GetUser();
        void GetGeneralConfig();
        /// <summary>
        /// Callers that leave out the argument get a complete logout, because the default is true.
        /// </summary>
        Task LogOut(bool completeLogout = true);
        void ForgetUser();
        void RememberUser(RememberUserModel user);
        void CleanUserData();
        Task AceptarCondicionesPrimerAcceso();
        Task CambiarPassword(UsuariosCambiarPasswordRequest request);
        /// <summary>
        /// Signing-key recovery has two steps. This call starts it, and RecuperarFirmaValidarSMS
        /// finishes it with the SMS code, the new key and a process id.
        /// </summary>
        Task<IniciarOlvideClaveFirmaResponse> RecuperarFirmaSolicitarSMS();
        Task RecuperarFirmaValidarSMS(string codigoSms, string nuevaFirma, string idProcesoSca);
        Task<string> DownloadEnlaceDocumento(string url);
        Task IniciarSesionJaltatix();
        Task PostLogin();
        Task PostLoginRechazo();
        Task<CambiarClaveFirmaResponse> CambiarClaveFirma(string oldPassword, string newPassword);
        /// <summary>
        /// Access-key recovery has three calls. Contracts are looked up from user code, PIN and
        /// optional birth date. Iniciar starts the recovery, and Finalizar completes it with the
        /// SMS code and the new key, with the contract optional.
        /// </summary>
        Task<IniciarRecuperarPasswordResponse> RecuperarClaveAccesoIniciar(string codigoUsuario, string pin, string contrato);
        Task<FinalizarRecuperarPasswordResponse> RecuperarClaveAccesoFinalizar(string codigoUsuario, string codigoSms, string nuevaClave, string contrato = null);
        Task<GetContratosRecuperarPasswordResponse> RecuperarClaveAccesoContratos(string codigoUsuario, string pin, DateTime? fechaNacimiento);
        Task<GetUserInfoResponse> GetInfoUsuario();
    }
}
