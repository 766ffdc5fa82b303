using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Contract for checking whether wallet apps are installed, and for opening Samsung Pay, Google
    /// Pay or Apple Pay.
    /// </summary>
    public interface IProveedoresPagoExternosService
    {
        /// <summary>
        /// Comprueba si el proveedor de pago tiene la plataforma Samsung pay instalada
        /// </summary>
        Task<bool> CheckSamsungPayInstalado();
        /// <summary>
        /// Abre la plataforma de pago Samsung pay
        /// </summary>
        Task AbrirSamsungPay();

        /// <summary>
        /// Comprueba si el proveedor de pago tiene la plataforma Google pay instalada
        /// </summary>
        Task<bool> CheckGooglePayInstalado();
        /// <summary>
        /// Abre la plataforma de pago Google pay
        /// </summary>
        Task AbrirGooglePay();

        /// <summary>
        /// Abre la plataforma de pago Apple Pay
        /// </summary>
        Task AbrirApplePay();
    }
}
