using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Contract for the splash screen data, fetched remotely or read from the local copy.
    /// </summary>
    public interface ISplashscreenManager
    {
        /// <summary>
        /// Obtiene la información del splashscreen en una respuesta
        /// </summary>
        Task<GetSplashScreenResponse> GetSplashScreen(int? versionDeseada = null);

        /// <summary>
        /// Obtiene un elemento de clase contract a raiz de la informacion guardada tanto en fichero local)
        /// </summary>
        GetSplashScreenResponse GetSplashScreenLocal();
    }
}
