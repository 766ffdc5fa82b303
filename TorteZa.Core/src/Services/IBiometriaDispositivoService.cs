using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// The biometric kind the device offers; NoSoportada means biometrics cannot be used.
    /// </summary>
    public enum TipoAutenticacionSoportada
    {
        NoSoportada,
        Huella,
        ReconocimientoFacial,
        Otro
    }

    public interface IBiometriaDispositivoService
    {
        /// <summary>
        /// Comprueba si de pueden usar huella/cara para autenticar
        /// </summary>
        Task<bool> AutenticacionDisponible();

        /// <summary>
        /// Pregunta por que tipo de autenticación esta soportada en el dispositivo.
        /// </summary>
        Task<TipoAutenticacionSoportada> TipoAutenticacionDisponible();


        /// <summary>
        /// LLama a la autenticación biométrica disponible en el dispositivo
        /// </summary>
        Task<bool> Autenticar();
    }
}
